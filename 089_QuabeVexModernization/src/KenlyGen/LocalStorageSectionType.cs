using System;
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
    [Description("Local Storage Section")]
    public class LocalStorageSectionType : ReservedSectionType, IDataSectionType
    {
        private DataItemType[] _dataItems;
        private bool _dataItemsSpecified;

        public override bool HasDataItems
        {
            get { return DataItemsSpecified && DataItems.Any(); }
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
