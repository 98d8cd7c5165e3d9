/*
 * Root node of the rule tree, serialized as the MODEL element. One list field holds both rulesets
 * and rules in document order, and AddChild and RemoveChild keep each child's Parent in step with
 * that list. Visits are routed to the visitor's language callbacks.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Symbol;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuabeVex.Util.String;
using com.quabevex.commonide.ea.rules;

namespace com.quabevex.commonide.@internal.ea.rules
{

    [XmlType("MODEL")]
    [Settings(CurrentCharset = settingsCurrentCharset.ASCII,
        Symbol = settingsSymbol.DBCS,
        SourceFormat = settingsSourceFormat.COBOL
        )]
    public class LanguageNode : AbstractRuleHierarchyNode, ILanguageNode
    {
        /// <summary>
        /// Public so XmlSerializer can fill it; each child element is read as a RulesetNode or
        /// RuleNode as declared by the two attributes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [XmlElement(typeof(RulesetNode))]
        [XmlElement(typeof(RuleNode))]
        public ParentedList _children;

        public LanguageNode()
            : base()
        {
            _children = new ParentedList(this);
        }

        [XmlIgnore]
        public override IList<IRuleHierarchyNode> Children
        {
            get
            {
                // Copies into a new list on every call, so Accept iterates a snapshot and changing
                // the returned list does not change the node.
                var roots = new List<IRuleHierarchyNode>();
                foreach (var ruleset in _children)
                {
                    roots.Add(ruleset);
                }
                return roots;
            }
        }

        public override void AddChild(AbstractRuleHierarchyNode child)
        {
            // Parent is set before the add, so the child already points here once it is in the
            // list.
            child.Parent = this;
            _children.Add(child);
        }

        public override void RemoveChild(AbstractRuleHierarchyNode child)
        {
            child.Parent = null;
            _children.Remove(child);
        }
      
        protected override bool InternalAccept(IRuleHierarchyNodeVisitor visitor)
        {
            // The visitor's result is passed straight back; Accept visits the children only when
            // it is true.
            var stop = visitor.VisitLanguage(this);
            return stop;
        }

        protected override void InternalEndAccept(IRuleHierarchyNodeVisitor visitor)
        {
            visitor.EndVisitLanguage(this);
        }  
    }
}
