namespace QuabeVex.COBOL.BuildTasks
{
	/// <summary>
	/// The output assembly type
	/// </summary>
	public enum OutputType
	{
		Library,
		WinExe,
		Exe,
		IntGnt,
		Lbr,
        /// <summary>
        /// Any is last, with value 5; inserting before it renumbers it.
        /// </summary>
        Any,
        Module,
        ManagedLibrary
    }
}
