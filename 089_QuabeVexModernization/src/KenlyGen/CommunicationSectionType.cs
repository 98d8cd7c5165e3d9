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
    [Description("Communication Section")]
    public class CommunicationSectionType : ReservedSectionType 
    {
        private Level78DataItemType[] _dataItems;
        private CDType[] _cDs;
        private bool _dataItemsSpecified;
        private bool _cDsSpecified;

        public override bool HasDataItems
        {
            get { return DataItemsSpecified && DataItems.Any(); }
        }

        [XmlElement("DataItems", Form = XmlSchemaForm.Unqualified, Order = 0)]
        public Level78DataItemType[] DataItems
        {
            get { return _dataItems; }
            set { _dataItems = value; }
        }

        [XmlElement("CDs", Form = XmlSchemaForm.Unqualified, Order = 1)]
        public CDType[] CDs
        {
            get { return _cDs; }
            set { _cDs = value; }
        }

        [XmlIgnore]
        public bool DataItemsSpecified
        {
            get { return _dataItemsSpecified; }
            set { _dataItemsSpecified = value; }
        }

        [XmlIgnore]
        public bool CDsSpecified
        {
            get { return _cDsSpecified; }
            set { _cDsSpecified = value; }
        }
    }
}
