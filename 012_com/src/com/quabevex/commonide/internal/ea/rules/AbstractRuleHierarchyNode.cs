/*
 * Base for nodes of a rule tree read from XML: Name and Description are stored as attributes,
 * while Location, PreCanned and the parent link are runtime-only and must be set after loading.
 * Identifier builds the chain of names from the root down to this node, combines it with the
 * source location through RuleUtil, and caches the result on first read. Accept drives a visitor
 * through the tree, with each subclass supplying its children and its visit callbacks.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Symbol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.quabevex.commonide.ea.rules;

namespace com.quabevex.commonide.@internal.ea.rules
{
    [Settings(CurrentCharset = settingsCurrentCharset.ASCII,
        Symbol = settingsSymbol.DBCS,
        SourceFormat = settingsSourceFormat.COBOL
        )]
    public abstract class AbstractRuleHierarchyNode : IRuleHierarchyNode
    {
        [XmlAttribute("Name")]
        public virtual string Name { get; set; }

        [XmlAttribute("Description")]
        public virtual string Description { get; set; }

        [XmlIgnore]
        public virtual string Location { get; set; }

        [XmlIgnore]
        public virtual bool PreCanned { get; set; }

        [XmlIgnore]
        protected IRuleHierarchyNode _parent;

        [XmlIgnore]
        public virtual IRuleHierarchyNode Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        [XmlIgnore]
        public abstract IList<IRuleHierarchyNode> Children { get; }

        [XmlIgnore]
        private string _identifier;

        [XmlIgnore]
        public String Identifier
        {
            get
            {
                // Computed once and cached, so changes to Name, Parent, Location or PreCanned
                // after the first read are not reflected; set them, for instance with
                // LocationSettingVisitor, before anything reads Identifier.
                if (_identifier == null)
                {
                    IList<String> paths = null;
                    IRuleHierarchyNode node = this;
                    paths = new List<String>();
                    while (node != null)
                    {
                        // Inserting at the front while climbing gives root-first order, e.g.
                        // [model, ruleset, rule] for a rule two levels down.
                        paths.Insert(0, node.Name);
                        node = node.Parent;
                    }

                    String location = null;
                    // Pre-canned nodes leave out the location, so their identifier is the name
                    // path alone and does not depend on which file they came from.
                    if (!PreCanned)
                    {
                        location = this.Location;
                    }
                    _identifier = RuleUtil.GetUniqueIdentifier(location, paths);
                }
                return _identifier;
            }
        }

        public abstract void AddChild(AbstractRuleHierarchyNode child);

        public abstract void RemoveChild(AbstractRuleHierarchyNode child);

        public void Accept(IRuleHierarchyNodeVisitor visitor)
        {
            // InternalAccept's result decides whether children are visited; InternalEndAccept runs
            // in either case, after any children.
            bool visitChildren = InternalAccept(visitor);
            if (visitChildren)
            {
                foreach (IRuleHierarchyNode child in Children)
                {
                    child.Accept(visitor);
                }
            }

            InternalEndAccept(visitor);
        }

        protected abstract bool InternalAccept(IRuleHierarchyNodeVisitor visitor);
        protected abstract void InternalEndAccept(IRuleHierarchyNodeVisitor visitor);
    }
}
