namespace com.quabevex.commonide.ea.rules {
	/// <summary>
	/// The ILanguageNode interface: the node of one source language (e.g. 'COBOL') in the rule
	/// hierarchy, holding the language's rulesets and rules as its children.
	/// </summary>
	public interface ILanguageNode : IRuleHierarchyNode {
	}
}// com.quabevex.commonide.ea.rules
