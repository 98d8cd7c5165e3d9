using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using QuabeVex.Modernization.IxsalioGen;

namespace QuabeVex.Modernization.IxsalioGen
{
    [Description("Group data item declaration")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    public class GroupDataItemType : AlphanumericDataItemType
    {
        private HashSet<ISet<DataItemType>> _cliques;
        private DataItemType[] _subItems;
        private bool _variableLength;
        private bool _subItemsSpecified;
        private bool _variableLengthSpecified;

        public override long MinLength()
        {
            long l = 0;

            if (SubItems.Any(subItem => subItem.RedefinesSpecified))
                l = RedefinesCliques()
                    .Sum(clique => clique.First().MinLength());
            else
                l = SubItems.Sum(subItem => subItem.MinLength());

            if (OccursSpecified) l *= Occurs.MinTableCellsCount();

            return l;
        }

        public override System.CodeDom.CodeObject ToCodeDom()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " +
                                              GetType());
        }

        public override string PictureClausePicture()
        {
            return "";
        }

        public override IEnumerable<DataItemType> LeafDataItemTypes()
        {
            if (SubItemsSpecified)
                foreach (var v in SubItems)
                    foreach (var v1 in v.LeafDataItemTypes())
                        yield return v1;
            else
                yield return this;
        }

        public IEnumerable<DataItemType> Descendants()
        {
            if (SubItemsSpecified)
                foreach (var subItem in SubItems)
                {
                    yield return subItem;

                    if (subItem is GroupDataItemType subGroupItem)
                        foreach (var v in subGroupItem.Descendants())
                            yield return v;
                }
        }

        public IEnumerable<DataItemType> DescendantsAt(int atOffset)
        {
            if (SubItemsSpecified)
                foreach (var subItem in SubItems.Where(x => x.ContainsMemoryPoint(atOffset)))
                {
                    yield return subItem;

                    if (subItem is GroupDataItemType subGroupItem)
                        foreach (var v in subGroupItem.DescendantsAt(atOffset))
                            yield return v;

                    break;
                }
            else
                yield return this;
        }

        public IEnumerable<DataItemType> NonOverlappingReferencibleItems()
        {
            foreach (var d in SubItems.Where(d =>
                                                 d is not Level78DataItemType && (!d.GlobalSpecified || !d.Global) &&
                                                 !d.RedefinesSpecified && !d.RenamesSpecified))
                if (d.ReferenciblyNamed())
                    yield return d;
                else if (d is GroupDataItemType d1)
                    foreach (var v in d1.NonOverlappingReferencibleItems())
                        yield return v;
        }

        public ISet<ISet<DataItemType>> RedefinesCliques()
        {
            if (_cliques == null)
            {
                _cliques = new HashSet<ISet<DataItemType>>();

                if (SubItemsSpecified)
                    foreach (var i in SubItems)
                    {
                        ISet<DataItemType> cl;

                        if (i.RedefinesSpecified)
                        {
                            var cidRef = i.Redefines;

                            cl = _cliques.FirstOrDefault(s => s.Any(i => i.CID == cidRef));

                            if (cl == null)
                            {
                                cl = new HashSet<DataItemType>();

                                _cliques.Add(cl);
                            }
                        }
                        else
                        {
                            cl = new HashSet<DataItemType>();

                            _cliques.Add(cl);
                        }

                        cl.Add(i);
                    }
            }

            return _cliques;
        }

        public GroupDataItemType()
        {
            _variableLength = false;
        }

        [XmlElement("SubItems", Form = XmlSchemaForm.Unqualified, Order = 0)]
        public DataItemType[] SubItems
        {
            get => _subItems;
            set => _subItems = value;
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool VariableLength
        {
            get => _variableLength;
            set => _variableLength = value;
        }

        [XmlIgnore]
        public bool SubItemsSpecified
        {
            get => _subItemsSpecified;
            set => _subItemsSpecified = value;
        }

        [XmlIgnore]
        public bool VariableLengthSpecified
        {
            get => _variableLengthSpecified;
            set => _variableLengthSpecified = value;
        }
    }
}
