namespace com.quabevex.commonide.ea {
	
	/// <summary>
	/// The source languages the rules apply to.
	/// </summary>
	public enum ProgramLanguage : int {
		/// <summary>
		/// Values are explicit; changing them changes any stored numeric language value.
		/// </summary>
		LANG_COBOL = 1,
		LANG_PLI = 2,
		LANG_ASM = 3,
		/// <summary>
		/// UNKNOWN is negative so it can never equal a real language value.
		/// </summary>
		UNKNOWN = -1,
	}
}// com.quabevex.commonide.ea
