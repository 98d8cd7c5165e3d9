namespace com.quabevex.commonide.@internal.ea.rules.user {
	
	using com.quabevex.commonide.ea.rules;
	
	/// <summary>
	/// Collects only the direct children of one language: top-level rulesets and rules outside any
	/// ruleset.
	/// </summary>
	public class SaverRuleHierarchyNodeVisitor : RuleHierarchyNodeVisitor {
		
		/// <summary>
		/// Identifier of the language we're looking for.
		/// </summary>
		private string _languageName;
		
		/// <summary>
		/// Rules which are not defined in any rule set.
		/// </summary>
		public System.Collections.Generic.IList<IRuleNode> RulesWithNoParentRuleset;
		
		/// <summary>
		/// Root rule sets (those with no parent rule set)
		/// </summary>
		public System.Collections.Generic.IList<IRulesetNode> RootRulesets;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="languageName">Identifier of the language we're looking for.</param>
		public SaverRuleHierarchyNodeVisitor(string languageName) {
			RulesWithNoParentRuleset = null;
			
			_languageName = languageName;
			RootRulesets = new System.Collections.Generic.List<IRulesetNode>();
			RulesWithNoParentRuleset = new System.Collections.Generic.List<IRuleNode>();
		}
		
		public override bool VisitLanguage(ILanguageNode node) {
			bool result;
			if (node.Name == _languageName) {
				result = true;
			} else {
				result = false;
			}
			
			return result;
		}
		
		/// <summary>
		/// Returning false keeps nested rulesets and their rules out of both lists, so every
		/// ruleset added is a root.
		/// </summary>
		public override bool VisitRuleset(IRulesetNode node) {
			RootRulesets.Add(node);
			
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Reached only for rules directly under the language, because rulesets are never entered.
		/// </summary>
		public override bool VisitRule(IRuleNode node) {
			bool result = false;
			RulesWithNoParentRuleset.Add(node);
			return result;
		}
	} // SaverRuleHierarchyNodeVisitor
}// com.quabevex.commonide.@internal.ea.rules.user
