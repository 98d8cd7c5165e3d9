/*
 * Collects each language node that a rule hierarchy traversal reaches into a public list, without
 * descending into any language's rulesets or rules.
 */
namespace com.quabevex.commonide.@internal.ea.rules.user {
	
	using com.quabevex.commonide.ea.rules;
	
	public class GetAllLanguageNodesVisitor : RuleHierarchyNodeVisitor {
		
		/// <summary>
		/// Programming language nodes
		/// </summary>
		public System.Collections.Generic.IList<ILanguageNode> LanguagesList;
		
		public GetAllLanguageNodesVisitor() {
			LanguagesList = new System.Collections.Generic.List<ILanguageNode>();
		}
		
		public override bool VisitLanguage(ILanguageNode node) {
			// Returning false tells the traversal not to visit the rulesets and rules under each
			// language.
			bool result = false;
			LanguagesList.Add(node);
			return result;
		}
	} // GetAllLanguageNodesVisitor
}// com.quabevex.commonide.@internal.ea.rules.user
