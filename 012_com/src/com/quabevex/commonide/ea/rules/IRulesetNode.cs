namespace com.quabevex.commonide.ea.rules {
	
	using System.Collections.Generic;
	
	/// <summary>
	/// The IRulesetNode interface.
	/// </summary>
	public interface IRulesetNode : IBaseRuleNode {
		
		/// <summary>
		/// Returns an enumeration of all the pattern for which this rule has been defined.
		/// 
		/// Gets an enumerable list of Pattern objects that match the rules
		/// If no rules are defined, an empty list is returned
		/// </summary>
		IEnumerable<IRuleNode> Rules();
		
		/// <summary>
		/// Gets an enumerable list of RulesetNode objects that are child elements.
		/// If no rulesets are defined, an empty list is returned
		/// </summary>
		IEnumerable<IRulesetNode> Rulesets();
	}
}// com.quabevex.commonide.ea.rules
