namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// This enum governs what command line marker will be placed at the front of build options such as "-"
    /// </summary>
	public enum SwitchToken
	{
		/// <summary>
		/// None is the zero member, so by default no marker is prefixed to options.
		/// </summary>
		None,
		Slash,
		Dash
    }
}
