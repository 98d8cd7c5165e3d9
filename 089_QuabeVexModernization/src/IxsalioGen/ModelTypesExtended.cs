using System;

namespace QuabeVex.Modernization.IxsalioGen
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    public class ThruValueType : CobolObjectType
    {
        private OperandType _lower;
        private OperandType _upper;
        private bool _lowerSpecified;
        private bool _upperSpecified;

        public override string ToCobolText()
        {
            var condition = "VALUE IS " + Lower.ToCobolText();
            if (UpperSpecified)
                condition += " THRU " + Upper.ToCobolText();
            return condition;
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public OperandType Lower
        {
            get { return _lower; }
            set { _lower = value; }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public OperandType Upper
        {
            get { return _upper; }
            set { _upper = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool LowerSpecified
        {
            get { return _lowerSpecified; }
            set { _lowerSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool UpperSpecified
        {
            get { return _upperSpecified; }
            set { _upperSpecified = value; }
        }

        public ThruValueType()
        {
        }
    }

    [System.Serializable]
    [System.ComponentModel.Description("Base class for named user defined items such as Sections and Paragraphs in the procedure division")]
    [System.Xml.Serialization.XmlInclude(typeof(ProcedureType))]
    [System.Xml.Serialization.XmlInclude(typeof(SectionType))]
    [System.Xml.Serialization.XmlInclude(typeof(ParagraphType))]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    public abstract class NamedLabelType : CobolObjectType
    {
        private string _name;
        private bool _nameSpecified;

        [System.Xml.Serialization.XmlIgnore]
        public virtual string FullName
        {
            get { return Name; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool NameSpecified
        {
            get { return _nameSpecified; }
            set { _nameSpecified = value; }
        }

        protected NamedLabelType() : base()
        {
        }
    }
}
