namespace QuabeVex.Modernization.IxsalioGen
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Destroy screen statement for closing c/s windows and ACUCBL_CLOSE_WINDOW_RESOURCE
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("Destroy Screen Statement (SOLBENOR)")]
    public class DestroyStatementType : StatementType, IImperativeStatement
    {
        private OperandType[] _operands;
        private AcceptDisplayWithClauseType[] _with;
        private bool _allControls;
        private bool _controlItem;
        private bool _control;
        private bool _operandsSpecified;
        private bool _withSpecified;
        private bool _allControlsSpecified;
        private bool _controlItemSpecified;
        private bool _controlSpecified;

        /// <summary>
        /// This method gets the handle ID for the Data item
        /// </summary>
        public String GetWindowHandleID()
        {
            String windowHandleId = null;

            if (OperandsSpecified)
            {
                foreach (DataOperandType dataOperand in Operands.OfType<DataOperandType>())
                {
                    if (dataOperand.Access == AccessTypeEnumType.SOURCE)
                    {
                        IDataDeclaration dataDef = dataOperand.FindDefinition();
                        if (dataDef != null && dataDef is HandleDataItemType)
                        {
                            windowHandleId = ((HandleDataItemType)dataDef).CID;
                            break;
                        }
                    }
                }
            }
            return windowHandleId;
        }

        public DestroyStatementType()
        {
            _allControls = false;
            _controlItem = false;
            _control = false;
        }

        [System.Xml.Serialization.XmlElementAttribute("Operands", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public OperandType[] Operands
        {
            get { return _operands; }
            set { _operands = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("With", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public AcceptDisplayWithClauseType[] With
        {
            get { return _with; }
            set { _with = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AllControls
        {
            get { return _allControls; }
            set { _allControls = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ControlItem
        {
            get { return _controlItem; }
            set { _controlItem = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Control
        {
            get { return _control; }
            set { _control = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandsSpecified
        {
            get { return _operandsSpecified; }
            set { _operandsSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithSpecified
        {
            get { return _withSpecified; }
            set { _withSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllControlsSpecified
        {
            get { return _allControlsSpecified; }
            set { _allControlsSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlItemSpecified
        {
            get { return _controlItemSpecified; }
            set { _controlItemSpecified = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlSpecified
        {
            get { return _controlSpecified; }
            set { _controlSpecified = value; }
        }
    }
}
