using System;
using System.Xml.Serialization;
using com.quabevex.commonide.ea.rules;
using System.Collections.Generic;

namespace com.quabevex.commonide.@internal.ea.rules
{
    /// <remarks>
    /// [lexeme]Criterion[/lexeme] is the element name inside xml
    /// </remarks>
    [XmlType("CRITERION")]
    public class RuleNode : AbstractRuleHierarchyNode, IRuleNode
    {
        private Boolean _favorite = false;
        private Boolean _enabled = true;

        /// <summary>
        /// Raw xml of the criterion element, cached on first access.
        /// </summary>
        [XmlIgnore]
        private String _criterionXml;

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

        /// <remarks>
        /// This _bulk is used to collect remaining elements other than above known from data file
        /// which will be set internally by xml deserialization mechanism
        /// </remarks>
        [XmlAnyElement]
        public Object[] _bulk = null;

        [XmlIgnore]
        private readonly ParentedList _children;

        public RuleNode()
        {
            // _children is not serialized here, so any children of a criterion exist only in
            // memory and are lost on a save and reload.
            _children = new ParentedList(this);
        }

        [XmlIgnore]
        public override IList<IRuleHierarchyNode> Children
        {
            get
            {
                // we have to return a new Generic List different from _children, 
                // because _children is a ParentedList extending from Generic.List.
                IList<IRuleHierarchyNode> result = new List<IRuleHierarchyNode>();
                foreach (IRuleHierarchyNode node in _children)
                {
                    result.Add(node);
                }
                return result;
            }
        }
    
        public override void AddChild(AbstractRuleHierarchyNode child)
        {
            child.Parent = this;
            _children.Add(child);
        }

        public override void RemoveChild(AbstractRuleHierarchyNode child)
        {
            child.Parent = null;
            _children.Remove(child);
        }

        /// <summary>
        /// The match is case-sensitive, so "true" reads as false, and a missing System attribute
        /// leaves the field null and makes this throw.
        /// </summary>
        public virtual Boolean System => _systemBackingField.Equals("True");

        /// <summary>
        /// Raw xml of this criterion, lazily loaded on first access.
        /// </summary>
        [XmlIgnore]
        public virtual String CriterionXml
        {
            get
            {
                // The raw XML is built once and kept, so later edits to this node do not show in
                // CriterionXml.
                if (_criterionXml == null)
                {
                    _criterionXml = XmlSerializationUtil.GetRawXml(this);
                }
                return _criterionXml;
            }
        }

        protected override bool InternalAccept(IRuleHierarchyNodeVisitor visitor)
        {
            return visitor.VisitRule(this);
        }

        protected override void InternalEndAccept(IRuleHierarchyNodeVisitor visitor)
        {
            visitor.EndVisitRule(this);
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
