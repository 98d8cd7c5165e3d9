using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using QuabeVex.Modernization.IxsalioGen;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.Modernization.IxsalioGen
{
    [Description("Level 88 item declaration")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    public class ConditionNameType : CobolItemType
    {
        private ThruValueType[] _values;
        private OperandType _falseValue;
        private int _dataNameLine;
        private int _dataNameColumn;
        private bool _valuesSpecified;
        private bool _falseValueSpecified;
        private bool _dataNameLineSpecified;
        private bool _dataNameColumnSpecified;

        public override string ToCobolText()
        {
            return DataItemType.ToCobolText("88", Name, string.Join(" ", DeclProperties()));
		}

        public override IEnumerable<string> DeclProperties()
        {
            return Values.Select(x => x.ToCobolText()).ToList();
        }

        public ConditionNameType()
        {
            _dataNameLine = 0;
            _dataNameColumn = 0;
        }

        [XmlElement("Values", Form = XmlSchemaForm.Unqualified, Order = 0)]
        public ThruValueType[] Values
        {
            get => _values;
            set => _values = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public OperandType FalseValue
        {
            get => _falseValue;
            set => _falseValue = value;
        }

        [XmlAttribute]
        [DefaultValue(0)]
        public int DataNameLine
        {
            get => _dataNameLine;
            set => _dataNameLine = value;
        }

        [XmlAttribute]
        [DefaultValue(0)]
        public int DataNameColumn
        {
            get => _dataNameColumn;
            set => _dataNameColumn = value;
        }

        [XmlIgnore]
        public bool ValuesSpecified
        {
            get => _valuesSpecified;
            set => _valuesSpecified = value;
        }

        [XmlIgnore]
        public bool FalseValueSpecified
        {
            get => _falseValueSpecified;
            set => _falseValueSpecified = value;
        }

        [XmlIgnore]
        public bool DataNameLineSpecified
        {
            get => _dataNameLineSpecified;
            set => _dataNameLineSpecified = value;
        }

        [XmlIgnore]
        public bool DataNameColumnSpecified
        {
            get => _dataNameColumnSpecified;
            set => _dataNameColumnSpecified = value;
        }
    }
}
