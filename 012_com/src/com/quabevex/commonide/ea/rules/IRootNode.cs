namespace com.quabevex.commonide.ea.rules {
	using com.quabevex.commonide.ea;
	
	
	/// <summary>
	/// This interface block represents a root node of the rule hierarchy.
	/// This interface is a hierarchy rather than a leaf node. A hierarchy of nodes
	/// represents the entirity of a rule codebase.
	/// 
	/// Example:
	///  
	/// Rulelanguagename - 'ROOT' node - root installation directory containing X languages
	/// 	Language - e.g. a language identifer like 'COBOL' - containing 'Rulesets' and custom 'rules' directly
	/// 		Rulesets - this is a collection of rules encapsulated in a ruleset - 'Rulesets' node shouldn't be confused with this...
	/// 			Favorited? - this is a base node
	/// 			Rules - the objects we wish to operate on
	/// 
	/// </summary>
	public interface IRootNode : IRuleHierarchyNode {
		
		/// <summary>
		/// Gets the rule hierarchy for language.
		/// </summary>
		/// <param name="language">Source language.</param>
		IRuleHierarchyNode GetRuleHierarchyForLanguage(ProgramLanguage language);
	}
}// com.quabevex.commonide.ea.rules
