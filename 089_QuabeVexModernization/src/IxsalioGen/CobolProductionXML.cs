namespace QuabeVex.Modernization.IxsalioGen {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class GetSetMethodType : CobolObjectType {
        
        private SectionType[] sectionsField;

        private bool sectionsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sections", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SectionType[] Sections {
            get {
                return this.sectionsField;
            }
            set {
                this.sectionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SectionsSpecified {
            get {
                return this.sectionsFieldSpecified;
            }
            set {
                this.sectionsFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class DataDivisionExecBlockType : CobolObjectType {
        
        private ExecStatementType[] statementsField;

        private bool statementsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Statements", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ExecStatementType[] Statements {
            get {
                return this.statementsField;
            }
            set {
                this.statementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatementsSpecified {
            get {
                return this.statementsFieldSpecified;
            }
            set {
                this.statementsFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class PropertyProcedureType : DivisionType {
        
        private FunctionParameterType[] parametersField;

        private OperandType returningField;

        private GetSetMethodType[] setMethodField;

        private GetSetMethodType[] getMethodField;

        private bool inlineSignatureField=false;

        private bool parametersFieldSpecified;

        private bool returningFieldSpecified;

        private bool setMethodFieldSpecified;

        private bool getMethodFieldSpecified;

        private bool inlineSignatureFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Parameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FunctionParameterType[] Parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Returning {
            get {
                return this.returningField;
            }
            set {
                this.returningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SetMethod", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public GetSetMethodType[] SetMethod {
            get {
                return this.setMethodField;
            }
            set {
                this.setMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GetMethod", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public GetSetMethodType[] GetMethod {
            get {
                return this.getMethodField;
            }
            set {
                this.getMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool InlineSignature {
            get {
                return this.inlineSignatureField;
            }
            set {
                this.inlineSignatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParametersSpecified {
            get {
                return this.parametersFieldSpecified;
            }
            set {
                this.parametersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturningSpecified {
            get {
                return this.returningFieldSpecified;
            }
            set {
                this.returningFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SetMethodSpecified {
            get {
                return this.setMethodFieldSpecified;
            }
            set {
                this.setMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GetMethodSpecified {
            get {
                return this.getMethodFieldSpecified;
            }
            set {
                this.getMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InlineSignatureSpecified {
            get {
                return this.inlineSignatureFieldSpecified;
            }
            set {
                this.inlineSignatureFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ConstantDivisionType : DivisionType {
        
        private Level78DataItemType[] dataItemsField;

        private bool dataItemsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataItems", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public Level78DataItemType[] DataItems {
            get {
                return this.dataItemsField;
            }
            set {
                this.dataItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataItemsSpecified {
            get {
                return this.dataItemsFieldSpecified;
            }
            set {
                this.dataItemsFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CobolInterfaceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CobolAttributeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CobolEnumType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CobolDelegateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CobolValueTypeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CobolPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CobolIndexerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CobolClassType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public abstract class CobolTypeType : CobolModuleType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ReplacedLineType : CobolObjectType {
        
        private string indentationField;
        
        private string textField;

        private bool indentationFieldSpecified;

        private bool textFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Indentation {
            get {
                return this.indentationField;
            }
            set {
                this.indentationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndentationSpecified {
            get {
                return this.indentationFieldSpecified;
            }
            set {
                this.indentationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TextSpecified {
            get {
                return this.textFieldSpecified;
            }
            set {
                this.textFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ReplacedBlockType : CobolObjectType {
        
        private ReplacedLineType[] replacedLinesField;
        
        private string firstLineField;

        private string lastLineField;

        private string originalLinesField;

        private bool replacedLinesFieldSpecified;

        private bool firstLineFieldSpecified;

        private bool lastLineFieldSpecified;

        private bool originalLinesFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReplacedLines", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ReplacedLineType[] ReplacedLines {
            get {
                return this.replacedLinesField;
            }
            set {
                this.replacedLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string FirstLine {
            get {
                return this.firstLineField;
            }
            set {
                this.firstLineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string LastLine {
            get {
                return this.lastLineField;
            }
            set {
                this.lastLineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string OriginalLines {
            get {
                return this.originalLinesField;
            }
            set {
                this.originalLinesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplacedLinesSpecified {
            get {
                return this.replacedLinesFieldSpecified;
            }
            set {
                this.replacedLinesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstLineSpecified {
            get {
                return this.firstLineFieldSpecified;
            }
            set {
                this.firstLineFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastLineSpecified {
            get {
                return this.lastLineFieldSpecified;
            }
            set {
                this.lastLineFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginalLinesSpecified {
            get {
                return this.originalLinesFieldSpecified;
            }
            set {
                this.originalLinesFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class FileStatsType : CobolObjectType {
        
        private int blankLinesField;

        private bool blankLinesFieldSpecified;

        private int commentLinesField;

        private bool commentLinesFieldSpecified;

        private int copyLinesField;

        private bool copyLinesFieldSpecified;

        private int sourceLinesField;

        private bool sourceLinesFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BlankLines {
            get {
                return this.blankLinesField;
            }
            set {
                this.blankLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlankLinesSpecified {
            get {
                return this.blankLinesFieldSpecified;
            }
            set {
                this.blankLinesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CommentLines {
            get {
                return this.commentLinesField;
            }
            set {
                this.commentLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommentLinesSpecified {
            get {
                return this.commentLinesFieldSpecified;
            }
            set {
                this.commentLinesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CopyLines {
            get {
                return this.copyLinesField;
            }
            set {
                this.copyLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyLinesSpecified {
            get {
                return this.copyLinesFieldSpecified;
            }
            set {
                this.copyLinesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SourceLines {
            get {
                return this.sourceLinesField;
            }
            set {
                this.sourceLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceLinesSpecified {
            get {
                return this.sourceLinesFieldSpecified;
            }
            set {
                this.sourceLinesFieldSpecified = value;
            }
        }

        public void OutputStats(System.Text.StringBuilder stringBuilder) {
            if (this.SourceLinesSpecified) {
                stringBuilder.AppendLine("  SourceLines:        " + this.SourceLines.ToString());
            }
            if (this.CopyLinesSpecified) {
                stringBuilder.AppendLine("  CopyLines:          " + this.CopyLines.ToString());
            }
            if (this.CommentLinesSpecified) {
                stringBuilder.AppendLine("  CommentLines:       " + this.CommentLines.ToString());
            }
            if (this.BlankLinesSpecified) {
                stringBuilder.AppendLine("  BlankLines:         " + this.BlankLines.ToString());
            }
        }
    }
}
