#pragma warning disable 1591

namespace QuabeVex.Modernization.KenlyGen {
    using System.Collections.Generic;
    using System.Linq;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public partial class CobolFileReserveType : ClauseType {
        
        private bool _reserveArea;
        
        private string _areaCount;
        
        private bool _reserveAreaSpecified;
        
        private bool _areaCountSpecified;
        
        public CobolFileReserveType() {
            this._reserveArea = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ReserveArea {
            get {
                return this._reserveArea;
            }
            set {
                this._reserveArea = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string AreaCount {
            get {
                return this._areaCount;
            }
            set {
                this._areaCount = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReserveAreaSpecified {
            get {
                return this._reserveAreaSpecified;
            }
            set {
                this._reserveAreaSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AreaCountSpecified {
            get {
                return this._areaCountSpecified;
            }
            set {
                this._areaCountSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public partial class SortMergeFileType : CobolFileType {
        
        private CobolFilePaddingType _padding;
        
        private bool _paddingSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CobolFilePaddingType Padding {
            get {
                return this._padding;
            }
            set {
                this._padding = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaddingSpecified {
            get {
                return this._paddingSpecified;
            }
            set {
                this._paddingSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public partial class RelativeFileType : CobolFileType {
        
        private CobolFileReserveType _reserve;
        
        private DataOperandType _relativeKey;
        
        private bool _reserveSpecified;
        
        private bool _relativeKeySpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CobolFileReserveType Reserve {
            get {
                return this._reserve;
            }
            set {
                this._reserve = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public DataOperandType RelativeKey {
            get {
                return this._relativeKey;
            }
            set {
                this._relativeKey = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReserveSpecified {
            get {
                return this._reserveSpecified;
            }
            set {
                this._reserveSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelativeKeySpecified {
            get {
                return this._relativeKeySpecified;
            }
            set {
                this._relativeKeySpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public partial class RecordSequentialFileType : CobolFileType {
        
        private CobolFileReserveType _reserve;
        
        private CobolFilePaddingType _padding;
        
        private bool _reserveSpecified;
        
        private bool _paddingSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CobolFileReserveType Reserve {
            get {
                return this._reserve;
            }
            set {
                this._reserve = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public CobolFilePaddingType Padding {
            get {
                return this._padding;
            }
            set {
                this._padding = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReserveSpecified {
            get {
                return this._reserveSpecified;
            }
            set {
                this._reserveSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaddingSpecified {
            get {
                return this._paddingSpecified;
            }
            set {
                this._paddingSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public partial class LineSequentialFileType : CobolFileType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Cobol indexed file")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public partial class IndexedFileType : CobolFileType {
        
        private CobolFileCollatingType _collatingSequence;
        
        private CobolFileReserveType _reserve;
        
        private IndexedKeyType _recordKey;
        
        private IndexedKeyType[] _alternateKeys;
        
        private bool _compression;
        
        private bool _encryption;
        
        private bool _collatingSequenceSpecified;
        
        private bool _reserveSpecified;
        
        private bool _recordKeySpecified;
        
        private bool _alternateKeysSpecified;
        
        private bool _compressionSpecified;
        
        private bool _encryptionSpecified;
        
        public IndexedFileType() {
            this._compression = false;
            this._encryption = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CobolFileCollatingType CollatingSequence {
            get {
                return this._collatingSequence;
            }
            set {
                this._collatingSequence = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public CobolFileReserveType Reserve {
            get {
                return this._reserve;
            }
            set {
                this._reserve = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public IndexedKeyType RecordKey {
            get {
                return this._recordKey;
            }
            set {
                this._recordKey = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlternateKeys", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public IndexedKeyType[] AlternateKeys {
            get {
                return this._alternateKeys;
            }
            set {
                this._alternateKeys = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Compression {
            get {
                return this._compression;
            }
            set {
                this._compression = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Encryption {
            get {
                return this._encryption;
            }
            set {
                this._encryption = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollatingSequenceSpecified {
            get {
                return this._collatingSequenceSpecified;
            }
            set {
                this._collatingSequenceSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReserveSpecified {
            get {
                return this._reserveSpecified;
            }
            set {
                this._reserveSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecordKeySpecified {
            get {
                return this._recordKeySpecified;
            }
            set {
                this._recordKeySpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlternateKeysSpecified {
            get {
                return this._alternateKeysSpecified;
            }
            set {
                this._alternateKeysSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompressionSpecified {
            get {
                return this._compressionSpecified;
            }
            set {
                this._compressionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncryptionSpecified {
            get {
                return this._encryptionSpecified;
            }
            set {
                this._encryptionSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Cobol indexed file key")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public partial class IndexedKeyType : CobolObjectType, IDataDeclaration {
        
        private DataOperandType[] _components;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public List<IReferencingObjectType> References { get; private set; }

        private string _cID;
        
        private string _splitKeyName;
        
        private bool _duplicatesAllowed;
        
        private string _suppress;
        
        private bool _componentsSpecified;
        
        private bool _cIDSpecified;
        
        private bool _splitKeyNameSpecified;
        
        private bool _duplicatesAllowedSpecified;
        
        private bool _suppressSpecified;

        
        internal override void Initialize(ASTMObjectType parent, CobolComponent kenlyGen, CobolStructType containingStruct) {
            base.Initialize(parent, kenlyGen, containingStruct);
            if (this.CIDSpecified) {
                if (!containingStruct.DataItemDictionary.ContainsKey(this.CID)) {
                    containingStruct.DataItemDictionary.Add(this.CID, this);
                    if (containingStruct.UndefinedReferences.ContainsKey(this.CID)) {
                        this.References = containingStruct.UndefinedReferences[this.CID].ToList();
                        containingStruct.UndefinedReferences.Remove(this.CID);
                    } else {
                        this.References = new List<IReferencingObjectType>();
                    }
                } else {
                    Common.OutputPane.Write("ERROR: DataItemDictionary Add: ID " + this.CID + " : COBOL item is already in dictionary." + System.Environment.NewLine, this.CID);
                }
            }
            if (this.SplitKeyNameSpecified) {
                IList<CobolObjectType> dataNameItems;
                if (containingStruct.DataName2DataItems.ContainsKey(this.SplitKeyName)) {
                    dataNameItems = containingStruct.DataName2DataItems[this.SplitKeyName];
                } else {
                    dataNameItems = new List<CobolObjectType>();
                    containingStruct.DataName2DataItems.Add(this.SplitKeyName, dataNameItems);
                }
                dataNameItems.Add(this);
            }
        }

        public bool ReferenciblyNamed() {
            return this.SplitKeyNameSpecified && this.SplitKeyName != null && this.SplitKeyName != "FILLER" && this.SplitKeyName != "";
        }

        public CobolDataClassEnum CobolDataClass() {
            return CobolDataClassEnum.Index;
        }

        public CobolDataCategoryEnum CobolDataCategory() {
            return CobolDataCategoryEnum.Index;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get { return this.SplitKeyName; }
            set { this.SplitKeyName = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified {
            get { return this.SplitKeyNameSpecified; }
            set { this.SplitKeyNameSpecified = value; }
        }

        public override string ToCobolText() {
            return this.Name;
        }

        public IEnumerable<string> DeclProperties() {
            return Enumerable.Empty<string>();
        }

        public IndexedKeyType() {
            this._duplicatesAllowed = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Components", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DataOperandType[] Components {
            get {
                return this._components;
            }
            set {
                this._components = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string CID {
            get {
                return this._cID;
            }
            set {
                this._cID = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SplitKeyName {
            get {
                return this._splitKeyName;
            }
            set {
                this._splitKeyName = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DuplicatesAllowed {
            get {
                return this._duplicatesAllowed;
            }
            set {
                this._duplicatesAllowed = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Suppress {
            get {
                return this._suppress;
            }
            set {
                this._suppress = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComponentsSpecified {
            get {
                return this._componentsSpecified;
            }
            set {
                this._componentsSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIDSpecified {
            get {
                return this._cIDSpecified;
            }
            set {
                this._cIDSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SplitKeyNameSpecified {
            get {
                return this._splitKeyNameSpecified;
            }
            set {
                this._splitKeyNameSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DuplicatesAllowedSpecified {
            get {
                return this._duplicatesAllowedSpecified;
            }
            set {
                this._duplicatesAllowedSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuppressSpecified {
            get {
                return this._suppressSpecified;
            }
            set {
                this._suppressSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public partial class CobolFileCollatingType : ClauseType, IReferencingObjectType {
        
        private string _cIDRef;
        
        private bool _cIDRefSpecified;
        
        /// <remarks/>
        public IDataDeclaration FindDefinition() {
            return CobolStructType.FindDefinition(this.CIDRef, this.MyModule().DataItemDictionary);
        }
        
        /// <remarks/>
        internal override void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType containingStruct) {
            base.Initialize(parent, cblComp, containingStruct);
            if (this.CIDRef != null) {
                InitializeReference(containingStruct);
            }
        }
        
        /// <remarks/>
        private void InitializeReference(CobolStructType module) {
            IDataDeclaration def = CobolStructType.FindDefinition(this.CIDRef, module.DataItemDictionary);
            if (def == null) {
                if (module.UndefinedReferences.ContainsKey(this.CIDRef)) {
                    module.UndefinedReferences[this.CIDRef].Add(this);
                } else {
                    module.UndefinedReferences.Add(this.CIDRef, new List<IReferencingObjectType>() { this });
                }
            } else if (def is AlphabetType) {
                ((AlphabetType)def).References.Add(this);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string CIDRef {
            get {
                return this._cIDRef;
            }
            set {
                this._cIDRef = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIDRefSpecified {
            get {
                return this._cIDRefSpecified;
            }
            set {
                this._cIDRefSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public partial class CobolFilePaddingType : ClauseType {
        
        private OperandType _paddingOperand;
        
        private string _paddingChar;
        
        private bool _paddingOperandSpecified;
        
        private bool _paddingCharSpecified;
        
        /// <remarks/>
        public OperandType RealPadding {
            get { return this._paddingOperand; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RealPaddingChar {
            get {
                if (this._paddingChar == ".") return null;
                return this._paddingChar;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RealPaddingCharSpecified {
            get { return this.PaddingCharSpecified && this._paddingChar!="."; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType PaddingOperand {
            get {
                return this._paddingOperand;
            }
            set {
                this._paddingOperand = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PaddingChar {
            get {
                return this._paddingChar;
            }
            set {
                this._paddingChar = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaddingOperandSpecified {
            get {
                return this._paddingOperandSpecified;
            }
            set {
                this._paddingOperandSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaddingCharSpecified {
            get {
                return this._paddingCharSpecified;
            }
            set {
                this._paddingCharSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    public partial class FontDefinitions {

        private IList<SolbenorFontDefinition> _fontDefs = null;
        private IDictionary<string, StatementType> _fontStatements = null;
        
        public int FontCount() {
            if (this._fontDefs == null) {
                return 0;
            }
            return this._fontDefs.Count();
        }

        internal void InitializeFontDefinitions(IProceduralCobolModule procModule, CobolComponent kenlyGen) {
            this._fontDefs = new List<SolbenorFontDefinition>();
            this._fontStatements = new Dictionary<string, StatementType>();
            if (procModule.ProcedureDivSpecified) {
                ExtractFonts(procModule.ProcedureDiv, kenlyGen);
            }
            if (procModule.DataDivSpecified) {
                ExtractFonts(procModule.DataDiv, kenlyGen);
            }
        }

        public IEnumerable<SolbenorFontDefinition> SolbenorFontDefinitionList {
            get { return this._fontDefs; }
        }
        public IDictionary<string, StatementType> FontStatementsDictionary {
            get { return this._fontStatements; }
        }

        internal void AddFontStatement(CobolComponent cblComp, StatementType stmt) {
            string statementKey = stmt.FindSourceFile(cblComp)?.ToString() + "." + stmt.Line.ToString() + "." + stmt.Column.ToString();
            if (!this._fontStatements.ContainsKey(statementKey)) {
                this._fontStatements.Add(statementKey, stmt);
            }
        }

        /// <remarks/>
        private void ExtractFonts(ProcedureDivisionType procDivision, CobolComponent cblComp) {
            foreach (StatementType statement in procDivision.EveryStatements) {
                if (statement is CallStatementType) {
                    var callStmt = (CallStatementType)statement;
                    var callTarget = callStmt.Name;
                    if (callStmt.NameSpecified && callTarget.ToCobolText() == "\"W$FONT\"") { 
                        ExtractWDollarFont(procDivision, cblComp, callStmt);
                    }
                } else if (statement is AcceptStatementType) {
                    var acceptFromObjStmt = (AcceptStatementType)statement;
                    this.ExtractAcceptedFont(acceptFromObjStmt, cblComp);
                }
            }
        }

        private void ExtractWDollarFont(ProcedureDivisionType procDivision, CobolComponent cblComp, CallStatementType callStmt) {
            //  syntax: CALL "W$FONT" USING WFONT-GET-FONT, font-handle, buffer
            // Looks for direct creation of a font with the WFONT-GET-FONT operation. Preceding INITIALIZE, SET and MOVE
            // statements that target the call's parameters are applied to the font definition and recorded as font statements.
            if (callStmt.Parameters[0].Parameter.ToCobolText() == "WFONT-GET-FONT") {
                var solbenorFontDef = new SolbenorFontDefinition(callStmt.Parameters[1].Parameter, callStmt.Parameters[2].Parameter);
                // span back only within the enclosing container
                ASTMObjectType stmtContainer = callStmt.Parent;
                IEnumerable<StatementType> backSpan;
                if (stmtContainer is IConditionalStatement) {
                    backSpan = ((IConditionalStatement)stmtContainer).FindStatementsBefore(callStmt);
                } else {
                    int callStatementPos = procDivision.EveryStatements.IndexOf(callStmt);
                    backSpan = procDivision.EveryStatements.Take(callStatementPos);
                }
                foreach (StatementType prevStatement in backSpan) {
                    bool append = false;
                    if (prevStatement is InitializeStatementType) {
                        foreach (DataOperandType stmtOp in ((InitializeStatementType)prevStatement).Operands) {
                            if (solbenorFontDef.Initialize(stmtOp)) append = true;
                        }
                    } else if (prevStatement is SetConditionStatementType) {
                        foreach (SetConditionType setTarget in ((SetConditionStatementType)prevStatement).Targets) {
                            var setDataItem = (DataOperandType)setTarget.Target;
                            if (solbenorFontDef.Set(setDataItem, setTarget.TrueFalse)) append = true;
                        }
                    } else if (prevStatement is MoveStatementType) {
                        var moveStatement = (MoveStatementType)prevStatement;
                        foreach (var mTarget in moveStatement.Targets) {
                            if (mTarget is DataOperandType) {
                                var moveDataItem = (DataOperandType)mTarget;
                                if (solbenorFontDef.Move(moveStatement.Source, moveDataItem)) append = true;
                            }
                        }
                    }
                    if (append) {
                        AddFontStatement(cblComp, prevStatement);
                    }
                }
                this._fontDefs.Add(solbenorFontDef);
            }
        }

        private void ExtractAcceptedFont(AcceptStatementType acceptStmt, CobolComponent kenlyGen) {
            if (acceptStmt.From == AcceptFromEnumType.STANDARDOBJECT) {
                AcceptDisplayOperandsType opTarget = acceptStmt.Operands[0];
                var dataOp = (DataOperandType)opTarget.Operand;
                var dataItem =(DataItemType) dataOp.FindDefinition();
                if (dataItem is HandleDataItemType) {
                    var handleItem = (HandleDataItemType)dataItem;
                    if (handleItem.HandleType == HandleTypeEnumType.font && opTarget.With != null && opTarget.With.Count() == 1) {
                        var withArg = opTarget.With[0];
                        // with: font 'font_spec_string'
                        string fontString = "";
                        if (withArg.WithOperand is LiteralOperandType) {
                            ((LiteralOperandType)withArg.WithOperand).GetStaticValue(out fontString);
                        } else if (withArg.WithOperand is DataOperandType) {
                            IDataDeclaration def = ((DataOperandType)withArg.WithOperand).FindDefinition();
                            if (def is AlphanumericDataItemType) {
                                var adi = (AlphanumericDataItemType)def;
                                if (adi.ValueSpecified && adi.Value.Any() && adi.Value[0] is LiteralOperandType) {
                                    ((LiteralOperandType)adi.Value[0]).GetStaticValue(out fontString);
                                }
                            }
                        }
                        var fontDef = new SolbenorFontDefinition((DataItemType)handleItem, fontString);
                        this._fontDefs.Add(fontDef);
                        if (handleItem.ReferencedSpecified && handleItem.Referenced) {
                            ExtractStmtReferences(handleItem, kenlyGen);
                        }
                    }
                }
            }
        }

        private void ExtractFonts(DataDivisionType dataDivision, CobolComponent kenlyGen) {
            if (dataDivision.WorkingStorageSpecified && dataDivision.WorkingStorage.DataItemsSpecified) {
                foreach (DataItemType child in dataDivision.WorkingStorage.DataItems) {
                    if (child is HandleDataItemType) {
                        var handleItem = (HandleDataItemType)child;
                        if (handleItem.HandleType == HandleTypeEnumType.font) {
                            SolbenorFontDefinition fontDef = this._fontDefs.FirstOrDefault(x => x.HandleId == handleItem.CID);
                            // previous would be created via accept in procedure division
                            if (fontDef == null && handleItem.FontTypeSpecified) {
                                fontDef = new SolbenorFontDefinition((DataItemType)handleItem, handleItem.FontType);
                                this._fontDefs.Add(fontDef);
                                if (handleItem.ReferencedSpecified && handleItem.Referenced) {
                                    ExtractStmtReferences(handleItem, kenlyGen);
                                }
                            }
                        }
                    }
                }
            }
        }


        private void ExtractStmtReferences(HandleDataItemType handleItem, CobolComponent kenlyGen) {
            foreach (var parentStmt in handleItem.References.Select(
                                op => op.FindParentStatementContainer())) {
                if (parentStmt is MoveStatementType) {
                    var moveStmt = (MoveStatementType)parentStmt;
                    if (moveStmt.SourceSpecified && moveStmt.Source is DataOperandType
                            && ((DataOperandType)moveStmt.Source).CIDRef == handleItem.CID) {
                        AddFontStatement(kenlyGen, moveStmt);
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
