namespace com.quabevex.commonide.ea.rules {
	
	/// <summary>
	/// A visitor whose visit methods are resolved based on the type of the instance.
	/// </summary>
	public interface IRuleHierarchyNodeVisitor {
		
		/// <summary>
		/// Is triggered when visiting the 'root' node of a 'rule stucture' hierarchy
		/// </summary>
		/// <param name="node">root node</param>
		/// <returns>True if this node should visit its child nodes, false if not.</returns>
		bool VisitRoot(IRootNode node);
		
		/// <summary>
		/// Is triggered when visiting the 'language' node of a 'rule stucture' hierarchy
		/// </summary>
		/// <param name="node">language node</param>
		/// <returns>True if this node should visit its child nodes, false if not.</returns>
		bool VisitLanguage(ILanguageNode node);
		
		/// <summary>
		/// Is triggered when visiting the 'rule set' node of a 'rule stucture' hierarchy
		/// </summary>
		/// <param name="node">rule set node</param>
		/// <returns>True if this node should visit its child nodes, false if not.</returns>
		bool VisitRuleset(IRulesetNode node);
		
		/// <summary>
		/// Is triggered when visiting the 'rule' node of a 'rule stucture' hierarchy
		/// </summary>
		/// <param name="node">rule node</param>
		/// <returns>True if this node should visit its child nodes, false if not.</returns>
		bool VisitRule(IRuleNode node);
		
		/// <summary>
		/// Performs any end of visit operation for this root.
		/// </summary>
		/// <param name="node">root node</param>
		void EndVisitRoot(IRootNode node);
		
		/// <summary>
		/// Performs any end of visit operation for this language node.
		/// </summary>
		/// <param name="node">language node</param>
		void EndVisitLanguage(ILanguageNode node);
		
		/// <summary>
		/// Performs any end of visit operation for this rule set node.
		/// </summary>
		/// <param name="node">rule set node</param>
		void EndVisitRuleset(IRulesetNode node);
		
		/// <summary>
		/// Performs any end of visit operation for this rule node.
		/// </summary>
		/// <param name="node">rule node</param>
		void EndVisitRule(IRuleNode node);
	}
}// com.quabevex.commonide.ea.rules
