using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using com.quabevex.commonide.ea.rules;

namespace com.quabevex.commonide.@internal.ea.rules
{
    /// <remarks>
    /// [lexeme]Folder[/lexeme] is the element name inside xml.
    /// </remarks>
    [XmlType("FOLDER")]
    public class RulesetNode : AbstractRuleHierarchyNode, IRulesetNode
    {
        private Boolean _favorite = false;
        private Boolean _enabled = true;

        /// <remarks>
        /// [lexeme]System[/lexeme] is actually a data field with values like
        /// "True"
        /// "False"
        /// 
        /// Remember to make sure the data file's system attribute do exist 
        /// to prevent the backing field is null.
        /// </remarks>
        [XmlAttribute("System")]
        public String _systemBackingField;

        /// <summary>
        /// Setting this to include both criterion element and folder
        /// element so that we will not get the unrecognized element
        /// errors on a sub element with folder as its parent element 
        /// during deserialization.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("CRITERION", Type = typeof(RuleNode))]
        [XmlElement("FOLDER", Type = typeof(RulesetNode))]
        public ParentedList _children;

        /// <summary>
        /// The XmlSerializer needs this public parameterless constructor, and _children is created
        /// here so the serializer and AddChild always have a list owned by this node.
        /// </summary>
        public RulesetNode() 
        {
            _children = new ParentedList(this);
        }

        /// <summary>
        /// Ignored by XML because _children already carries the CRITERION and FOLDER elements;
        /// serializing this copy too would write every child twice.
        /// </summary>
        [XmlIgnore]
        public override IList<IRuleHierarchyNode> Children
        {
            get
            {
                // we have to return a new Generic List different from _children, 
                // because _children is a ParentedList extending from Generic.List.
                IList<IRuleHierarchyNode> result = new List<IRuleHierarchyNode>();
                // Each call builds a fresh snapshot, so adding to or removing from the returned
                // list never changes this node's children; use AddChild and RemoveChild instead.
                foreach (IRuleHierarchyNode node in _children)
                {
                    result.Add(node);
                }
                return result;
            }
        }

        /// <summary>
        /// Yields only the direct CRITERION children, in document order; nested folders are not
        /// descended into.
        /// </summary>
        public IEnumerable<IRuleNode> Rules()
        {
            foreach (IRuleHierarchyNode rule in Children)
            {
                if (rule is IRuleNode)
                {
                    yield return (IRuleNode)rule;
                }
            }
        }

        /// <summary>
        /// Yields only the direct FOLDER children; criteria are skipped and the walk does not
        /// recurse.
        /// </summary>
        public IEnumerable<IRulesetNode> Rulesets()
        {
            foreach (IRuleHierarchyNode ruleset in Children)
            {
                if (ruleset is IRulesetNode)
                {
                    yield return (IRulesetNode)ruleset;
                }
            }
        }

        public override void AddChild(AbstractRuleHierarchyNode child)
        {
            child.Parent = this;
            _children.Add(child);
        }
        
        /// <summary>
        /// The parent is cleared even when the child was not in the list, because List.Remove just
        /// returns false in that case.
        /// </summary>
        public override void RemoveChild(AbstractRuleHierarchyNode child)
        {
            child.Parent = null;
            _children.Remove(child);
        }

        /// <summary>
        /// The match is case-sensitive, so "true" or "TRUE" reads as false, and a missing System
        /// attribute leaves the field null and makes this throw.
        /// </summary>
        public virtual Boolean System => _systemBackingField.Equals("True");

        protected override bool InternalAccept(IRuleHierarchyNodeVisitor visitor)
        {
            return visitor.VisitRuleset(this);
        }

        protected override void InternalEndAccept(IRuleHierarchyNodeVisitor visitor)
        {
            visitor.EndVisitRuleset(this);
        }

        [XmlIgnore]
        public virtual Boolean Favorite
        {
            get { return _favorite; }
            set { _favorite = value; }
        }

        [XmlIgnore]
        public virtual Boolean Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
    }
}
