namespace com.quabevex.commonide.@internal.ea.rules.user {
	/// <summary>
	/// Used to store user preferences. Tags will be added to
	/// a tree of nodes in an XML file. The tree structure is:
	/// Configuration
	///   +- Rules
	///       +- ProgramLanguage (COBOL, PL/I)
	///            +- Ruleset
	///                 +- Ruleset
	///                 +- Rule
	///                 +- Rule
	///            +- Rule
	///            +- Rule
	/// 
	/// </summary>
	public interface IEditedNode {
		
		/// <summary>
		/// A platform specific unique identifier for a 'edited' node
		/// </summary>
		string GetID();
	}
}// com.quabevex.commonide.@internal.ea.rules.user
