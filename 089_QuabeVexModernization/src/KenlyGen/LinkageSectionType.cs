using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.KenlyGen
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [Description("Linkage Section")]
    public class LinkageSectionType : ReservedSectionType, IDataSectionType
    {
        private DataItemType[] _dataItems;
        private bool _dataItemsSpecified;

        public override bool HasDataItems
        {
            get { return DataItemsSpecified && DataItems.Any(); }
        }

        public IEnumerable<DataItemType> NonOverlappingReferencibleItems()
        {
            foreach (var el in DataItems.Where(d =>
                !(d is Level78DataItemType)
                && (!d.GlobalSpecified || !d.Global)
                && !d.RedefinesSpecified
                && !d.RenamesSpecified))
            {
                if (el.ReferenciblyNamed())
                {
                    yield return el;
                    continue;
                }
                if (!(el is GroupDataItemType))
                    continue;
                foreach (var child in ((GroupDataItemType)el).NonOverlappingReferencibleItems())
                {
                    yield return child;
                }
            }
        }

        [XmlElement("DataItems", Form = XmlSchemaForm.Unqualified, Order = 0)]
        public DataItemType[] DataItems
        {
            get { return _dataItems; }
            set { _dataItems = value; }
        }

        [XmlIgnore]
        public bool DataItemsSpecified
        {
            get { return _dataItemsSpecified; }
            set { _dataItemsSpecified = value; }
        }
    }
}
