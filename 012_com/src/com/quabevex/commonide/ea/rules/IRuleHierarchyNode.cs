namespace com.quabevex.commonide.ea.rules {
	using System.Collections.Generic;
	
	/// <summary>
	/// This interface block represents a node of the rule hierarchy.
	/// It forms the basis for all nodes of the rule hierarchy
	/// </summary>
	public interface IRuleHierarchyNode {
		
		/// <summary>
		/// Dispatch visitor operations for this extensible data structure.
		///
		/// Typically, the visit method on the root is called. In turn, the root makes an
		/// appropriate visit() call on its children with the method on a Context Sensitive
		/// Visitor completing the operation required for the current instance. Similarly, each
		/// of the child instances call the Context Sensitive Visitor for their particular type
		/// </summary>
		/// <param name="visitor">
		/// The visitor object that will traverse this data structure.
		/// </param>
		void Accept(IRuleHierarchyNodeVisitor visitor);
		
		/// <summary>
		/// Gets Name.
		/// Corresponds to the XML Element <Name>
		/// </summary>
		string Name {get; }
		
		/// <summary>
		/// Gets Description.
		/// Corresponds to the XML Element <Description>
		/// </summary>
		string Description {get; }
		
		/// <summary>
		/// Gets and sets Location.
		/// Corresponds to the XML Element <Location>
		/// </summary>
		string Location { get; set;}
		
		/// <summary>
		/// Gets and sets PreCanned.
		/// </summary>
		bool PreCanned {get; set;}
		
		/// <summary>
		/// Gets the parent node to a rule hierarchy node.
		/// </summary>
		IRuleHierarchyNode Parent {get; }
		
		/// <summary>
		/// Gets the child nodes to a rule hierarchy node.
		/// </summary>
		IList<IRuleHierarchyNode> Children {get; }
		
		/// <summary>
		/// Gets platform specific unique identifier:
		/// 
		/// e.g. RULESET-something/RULE-something in the case of the base node
		/// </summary>
		string Identifier {get; }
	}
}// com.quabevex.commonide.ea.rules
