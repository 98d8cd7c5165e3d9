using System.Linq;

namespace QuabeVex.Modernization.KenlyGen {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DescriptionAttribute("Perform Statement")]
    public class PerformStatementType : StatementType, IImperativeStatement {
        
        private OperandType threadInField;
        
        private ProcedureReferenceType startField;
        
        private ProcedureReferenceType endField;
        
        private OperandType timesField;
        
        private ConditionType untilField;
        
        private VaryingType[] varyingField;
        
        private ThroughType[] throughField;
        
        private ThroughType[] throughDictField;
        
        private ThroughType[] usingField;
        
        private StatementType[] statementsField;
        
        private PerformTypeEnumType performTypeField;
        
        private bool performTypeFieldSpecified;
        
        private bool inLineField;
        
        private bool testAfterField;

        private bool threadField;
        
        private bool threadInSpecifiedField;
        
        private bool startSpecifiedField;
        
        private bool endSpecifiedField;
        
        private bool timesSpecifiedField;
        
        private bool untilSpecifiedField;
        
        private bool varyingSpecifiedField;
        
        private bool throughSpecifiedField;
        
        private bool throughDictSpecifiedField;
        
        private bool usingSpecifiedField;
        
        private bool statementsSpecifiedField;
        
        private bool inLineSpecifiedField;
        
        private bool testAfterSpecifiedField;
        
        private bool threadSpecifiedField;

        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts)
        {
            base.GatherStatements(stmts);
            if (this.StatementsSpecified)
            {
                foreach (var stmt in this.Statements)
                {
                    stmt.GatherStatements(stmts);
                }
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (this.Statements != null && this.Statements.Contains(currentStmt))
            {
                int pos = System.Array.IndexOf(this.Statements, currentStmt);
                if ((-1 < pos) && (pos < this.Statements.Length - 1))
                {
                    stmts = this.Statements.Skip(pos + 1);
                }
            }

            return stmts;

        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            if (this.Statements != null && this.Statements.Contains(currentStmt))
            {
                int pos = System.Array.IndexOf(this.Statements, currentStmt);
                if (0 < pos)
                {
                    stmts = this.Statements.Take(pos).Reverse();
                }
            }

            return stmts;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.ISet<ProcedureType> PerformedProcedures { get; protected set; }

        internal void InitializePerformedProcedures(CobolComponent kenlyGen)
        {
            this.PerformedProcedures = new System.Collections.Generic.HashSet<ProcedureType>();
            
            PerformedProcedures = new System.Collections.Generic.HashSet<ProcedureType>();
            if (this.StartSpecified)
            {
                ProcedureType startProc = this.Start.Procedure();
                if (startProc != null)
                {
                    PerformedProcedures.Add(startProc);
                    if (this.EndSpecified)
                    {
                        ProcedureType endProc = this.End.Procedure();
                        if (endProc != null)
                        {
                            ProcedureType procedure = kenlyGen.FindNextConstructAfter<ProcedureType>(startProc);
                            PerformedProcedures.Add(endProc);
                            while ((procedure != null) && (procedure.Line < endProc.Line))
                            {
                                PerformedProcedures.Add(procedure);
                                procedure = kenlyGen.FindNextConstructAfter<ProcedureType>(procedure);
                            }
                        }
                    }
                }
            }
        }

        public PerformStatementType() {
            this.inLineField = false;
            this.testAfterField = false;
            this.threadField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType ThreadIn {
            get {
                return this.threadInField;
            }
            set {
                this.threadInField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ProcedureReferenceType Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public ProcedureReferenceType End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public OperandType Times {
            get {
                return this.timesField;
            }
            set {
                this.timesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public ConditionType Until {
            get {
                return this.untilField;
            }
            set {
                this.untilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Varying", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public VaryingType[] Varying {
            get {
                return this.varyingField;
            }
            set {
                this.varyingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Through", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public ThroughType[] Through {
            get {
                return this.throughField;
            }
            set {
                this.throughField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ThroughDict", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public ThroughType[] ThroughDict {
            get {
                return this.throughDictField;
            }
            set {
                this.throughDictField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Using", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public ThroughType[] Using {
            get {
                return this.usingField;
            }
            set {
                this.usingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Statements", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public StatementType[] Statements {
            get {
                return this.statementsField;
            }
            set {
                this.statementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PerformTypeEnumType PerformType {
            get {
                return this.performTypeField;
            }
            set {
                this.performTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PerformTypeSpecified {
            get {
                return this.performTypeFieldSpecified;
            }
            set {
                this.performTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool InLine {
            get {
                return this.inLineField;
            }
            set {
                this.inLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TestAfter {
            get {
                return this.testAfterField;
            }
            set {
                this.testAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Thread {
            get {
                return this.threadField;
            }
            set {
                this.threadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThreadInSpecified {
            get {
                return this.threadInSpecifiedField;
            }
            set {
                this.threadInSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified {
            get {
                return this.startSpecifiedField;
            }
            set {
                this.startSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSpecified {
            get {
                return this.endSpecifiedField;
            }
            set {
                this.endSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimesSpecified {
            get {
                return this.timesSpecifiedField;
            }
            set {
                this.timesSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UntilSpecified {
            get {
                return this.untilSpecifiedField;
            }
            set {
                this.untilSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VaryingSpecified {
            get {
                return this.varyingSpecifiedField;
            }
            set {
                this.varyingSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThroughSpecified {
            get {
                return this.throughSpecifiedField;
            }
            set {
                this.throughSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThroughDictSpecified {
            get {
                return this.throughDictSpecifiedField;
            }
            set {
                this.throughDictSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsingSpecified {
            get {
                return this.usingSpecifiedField;
            }
            set {
                this.usingSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatementsSpecified {
            get {
                return this.statementsSpecifiedField;
            }
            set {
                this.statementsSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InLineSpecified {
            get {
                return this.inLineSpecifiedField;
            }
            set {
                this.inLineSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestAfterSpecified {
            get {
                return this.testAfterSpecifiedField;
            }
            set {
                this.testAfterSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThreadSpecified {
            get {
                return this.threadSpecifiedField;
            }
            set {
                this.threadSpecifiedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class VaryingType : CobolObjectType {
        
        private OperandType loopVarField;
        
        private OperandType fromField;
        
        private OperandType byField;
        
        private ConditionType untilField;
        
        private bool loopVarSpecifiedField;
        
        private bool fromSpecifiedField;
        
        private bool bySpecifiedField;
        
        private bool untilSpecifiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType LoopVar {
            get {
                return this.loopVarField;
            }
            set {
                this.loopVarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType From {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType By {
            get {
                return this.byField;
            }
            set {
                this.byField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ConditionType Until {
            get {
                return this.untilField;
            }
            set {
                this.untilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoopVarSpecified {
            get {
                return this.loopVarSpecifiedField;
            }
            set {
                this.loopVarSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSpecified {
            get {
                return this.fromSpecifiedField;
            }
            set {
                this.fromSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BySpecified {
            get {
                return this.bySpecifiedField;
            }
            set {
                this.bySpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UntilSpecified {
            get {
                return this.untilSpecifiedField;
            }
            set {
                this.untilSpecifiedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class RaiseStatementType : StatementType, IImperativeStatement {
        
        private OperandType exceptionField;
        
        private bool exceptionSpecifiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExceptionSpecified {
            get {
                return this.exceptionSpecifiedField;
            }
            set {
                this.exceptionSpecifiedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class ReadCollectionStatementType : StatementType, IImperativeStatement {
        
        private OperandType collectionField;
        
        private OperandType intoField;
        
        private OperandType keyField;
        
        private StatementBlockType invalidKeyField;
        
        private StatementBlockType notInvalidKeyField;
        
        private bool collectionSpecifiedField;
        
        private bool intoSpecifiedField;
        
        private bool keySpecifiedField;
        
        private bool invalidKeySpecifiedField;
        
        private bool notInvalidKeySpecifiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Collection {
            get {
                return this.collectionField;
            }
            set {
                this.collectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Into {
            get {
                return this.intoField;
            }
            set {
                this.intoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public OperandType Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType InvalidKey {
            get {
                return this.invalidKeyField;
            }
            set {
                this.invalidKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType NotInvalidKey {
            get {
                return this.notInvalidKeyField;
            }
            set {
                this.notInvalidKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollectionSpecified {
            get {
                return this.collectionSpecifiedField;
            }
            set {
                this.collectionSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntoSpecified {
            get {
                return this.intoSpecifiedField;
            }
            set {
                this.intoSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeySpecified {
            get {
                return this.keySpecifiedField;
            }
            set {
                this.keySpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvalidKeySpecified {
            get {
                return this.invalidKeySpecifiedField;
            }
            set {
                this.invalidKeySpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotInvalidKeySpecified {
            get {
                return this.notInvalidKeySpecifiedField;
            }
            set {
                this.notInvalidKeySpecifiedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DescriptionAttribute("Read Statement")]
    public class ReadStatementType : StatementType, IImperativeStatement, IConditionalStatement {
        
        private FileOperandType fileField;
        
        private OperandType intoField;
        
        private ReadKeyType keyField;
        
        private StatementBlockType invalidKeyField;
        
        private StatementBlockType notInvalidKeyField;
        
        private StatementBlockType atEndField;
        
        private StatementBlockType notAtEndField;
        
        private LockModeEnumType lockModeField;
        
        private bool lockModeFieldSpecified;
        
        private ReadTypeEnumType readTypeField;
        
        private bool readTypeFieldSpecified;
        
        private bool fileSpecifiedField;
        
        private bool intoSpecifiedField;
        
        private bool keySpecifiedField;
        
        private bool invalidKeySpecifiedField;
        
        private bool notInvalidKeySpecifiedField;
        
        private bool atEndSpecifiedField;
        
        private bool notAtEndSpecifiedField;
        
        public override void GatherStatements(System.Collections.Generic.IList<StatementType> stmts)
        {
            base.GatherStatements(stmts);
            if (this.InvalidKeySpecified)
            {
                this.InvalidKey.GatherStatements(stmts);
            }
            if (this.NotInvalidKeySpecified)
            {
                this.NotInvalidKey.GatherStatements(stmts);
            }
            if (this.AtEndSpecified)
            {
                this.AtEnd.GatherStatements(stmts);
            }
            if (this.NotAtEndSpecified)
            {
                this.NotAtEnd.GatherStatements(stmts);
            }
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;
            
            if (this.InvalidKeySpecified)
            {
                stmts = this.InvalidKey.FindStatementsAfter(currentStmt);
            }
            
            if (stmts == null && this.NotInvalidKeySpecified)
            {
                stmts = this.NotInvalidKey.FindStatementsAfter(currentStmt);
            }

            if (stmts == null && this.AtEndSpecified)
            {
                stmts = this.AtEnd.FindStatementsAfter(currentStmt);
            }
            
            if (stmts == null && this.NotAtEndSpecified)
            {
                stmts = this.NotAtEnd.FindStatementsAfter(currentStmt);
            }

            return stmts;
        }

        public System.Collections.Generic.IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            System.Collections.Generic.IEnumerable<StatementType> stmts = null;

            if (this.InvalidKeySpecified)
            {
                stmts = this.InvalidKey.FindStatementsBefore(currentStmt);
            }

            if (stmts == null && this.NotInvalidKeySpecified)
            {
                stmts = this.NotInvalidKey.FindStatementsBefore(currentStmt);
            }

            if (stmts == null && this.AtEndSpecified)
            {
                stmts = this.AtEnd.FindStatementsBefore(currentStmt);
            }

            if (stmts == null && this.NotAtEndSpecified)
            {
                stmts = this.NotAtEnd.FindStatementsBefore(currentStmt);
            }

            return stmts;
        }

        public bool IsaLastStatement(StatementType stmt)
        {
            bool isLast = false;
            if (this.InvalidKeySpecified)
            {
                isLast = this.InvalidKey.IsaLastStatement(stmt);
            }

            if (!isLast && this.NotInvalidKeySpecified)
            {
                isLast = this.NotInvalidKey.IsaLastStatement(stmt);
            }
            if (!isLast && this.AtEndSpecified)
            {
                isLast = this.AtEnd.IsaLastStatement(stmt);
            }

            if (!isLast && this.NotAtEndSpecified)
            {
                isLast = this.NotAtEnd.IsaLastStatement(stmt);
            }

            return isLast;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOperandType File {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Into {
            get {
                return this.intoField;
            }
            set {
                this.intoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public ReadKeyType Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType InvalidKey {
            get {
                return this.invalidKeyField;
            }
            set {
                this.invalidKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType NotInvalidKey {
            get {
                return this.notInvalidKeyField;
            }
            set {
                this.notInvalidKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public StatementBlockType AtEnd {
            get {
                return this.atEndField;
            }
            set {
                this.atEndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public StatementBlockType NotAtEnd {
            get {
                return this.notAtEndField;
            }
            set {
                this.notAtEndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LockModeEnumType LockMode {
            get {
                return this.lockModeField;
            }
            set {
                this.lockModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockModeSpecified {
            get {
                return this.lockModeFieldSpecified;
            }
            set {
                this.lockModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ReadTypeEnumType ReadType {
            get {
                return this.readTypeField;
            }
            set {
                this.readTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReadTypeSpecified {
            get {
                return this.readTypeFieldSpecified;
            }
            set {
                this.readTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSpecified {
            get {
                return this.fileSpecifiedField;
            }
            set {
                this.fileSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntoSpecified {
            get {
                return this.intoSpecifiedField;
            }
            set {
                this.intoSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeySpecified {
            get {
                return this.keySpecifiedField;
            }
            set {
                this.keySpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvalidKeySpecified {
            get {
                return this.invalidKeySpecifiedField;
            }
            set {
                this.invalidKeySpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotInvalidKeySpecified {
            get {
                return this.notInvalidKeySpecifiedField;
            }
            set {
                this.notInvalidKeySpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AtEndSpecified {
            get {
                return this.atEndSpecifiedField;
            }
            set {
                this.atEndSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotAtEndSpecified {
            get {
                return this.notAtEndSpecifiedField;
            }
            set {
                this.notAtEndSpecifiedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class ReadKeyType : ClauseType {
        
        private OperandType keyOperandField;
        
        private string keyIDField;

        private bool keyOperandSpecifiedField;
        
        private bool keyIDSpecifiedField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType KeyOperand {
            get {
                return this.keyOperandField;
            }
            set {
                this.keyOperandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string KeyID {
            get {
                return this.keyIDField;
            }
            set {
                this.keyIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyOperandSpecified {
            get {
                return this.keyOperandSpecifiedField;
            }
            set {
                this.keyOperandSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyIDSpecified {
            get {
                return this.keyIDSpecifiedField;
            }
            set {
                this.keyIDSpecifiedField = value;
            }
        }
    }
}
