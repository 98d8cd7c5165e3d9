namespace com.quabevex.commonide.ea.rules {
	using com.quabevex.commonide.ea;
	
	/// <summary>
	/// This interface block represents a "base" node. These are represented as the leaf node on a
	/// a hierarchy of nodes representing the entirity of a rule codebase.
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
	public interface IBaseRuleNode : IRuleHierarchyNode {
		
		/// <summary>
		/// Gets and sets the 'favourite' state.
		/// 
		/// A rule can be flagged as a "Favourite" in the Common IDE pre-analysis rules page.
		/// This tells the users that this is a rule of interest.
		/// Nothing like a warning is displayed if a rule is flagged as Favourite,
		/// but the user can filter on favourite rules.
		/// </summary>
		/// <param name="value">true or false.</param>
		bool Favorite { get; set; }
		
		/// <summary>
		/// Setter to state if it's enabled or not.
		/// </summary>
		/// <param name="value">true or false.</param>
		bool Enabled { get; set; }
		
		/// <summary>
		/// Determines whether this node is a system node or not.
		/// </summary>
		bool System { get; }
	}
}// com.quabevex.commonide.ea.rules
