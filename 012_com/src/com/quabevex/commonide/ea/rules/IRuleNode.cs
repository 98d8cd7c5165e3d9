namespace com.quabevex.commonide.ea.rules {
	
	/// <summary>
	/// A rule node of the rule hierarchy.
	/// </summary>
	public interface IRuleNode : IBaseRuleNode {
		
		/// <summary>
		/// A platform independent guaranted balanced xml node which will form the criteria.
		/// The root element will be RuleCriteria
		/// </summary>
		string CriterionXml { get; }
	}
}// com.quabevex.commonide.ea.rules
