#pragma warning disable 1591

using System.Linq;

namespace QuabeVex.Modernization.IxsalioGen {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.Description("A NOT condition")]
    public class NegatedConditionType : ConditionType {
        
        private ConditionType _condition;
        
        private bool _conditionSpecified;
        
        public override bool ValueVaries()
        {
            return ConditionSpecified && Condition.ValueVaries();
        }

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            return new System.CodeDom.CodeBinaryOperatorExpression
                {
                    Operator = System.CodeDom.CodeBinaryOperatorType.IdentityEquality,
                    Left = Condition.ToCodeDomExpr(),
                    Right = new global::System.CodeDom.CodePrimitiveExpression(false)
                };
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ConditionType Condition {
            get {
                return this._condition;
            }
            set {
                this._condition = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionSpecified {
            get {
                return this._conditionSpecified;
            }
            set {
                this._conditionSpecified = value;
            }
        }

        public NegatedConditionType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.Description("A condition name operand")]
    public class ConditionNameOperandType : ConditionType {

        private OperandType _condition;

        private bool _conditionSpecified;

        public override bool ValueVaries()
        {
            return ConditionSpecified && Condition.ValueVaries();
        }

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Condition {
            get {
                return this._condition;
            }
            set {
                this._condition = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionSpecified {
            get {
                return this._conditionSpecified;
            }
            set {
                this._conditionSpecified = value;
            }
        }

        public ConditionNameOperandType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.Description("A combined condition")]
    public class CompoundConditionType : ConditionType {

        private ConditionType _left;

        private ConditionType _right;

        private CompoundConditionEnumType _operator;

        private bool operatorFieldSpecified;

        private bool _leftSpecified;

        private bool _rightSpecified;

        public override bool ValueVaries()
        {
            if (LeftSpecified && Left.ValueVaries())
                return true;
            if (RightSpecified && Right.ValueVaries())
                return true;
            return false;
        }

        private global::System.CodeDom.CodeBinaryOperatorType CodeDomOperator() {
            return Operator == CompoundConditionEnumType.OR
                ? System.CodeDom.CodeBinaryOperatorType.BooleanOr
                : System.CodeDom.CodeBinaryOperatorType.BooleanAnd;
        }

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            return new System.CodeDom.CodeBinaryOperatorExpression {
                Operator = CodeDomOperator(),
                Left = Left.ToCodeDomExpr(),
                Right = Right.ToCodeDomExpr()
            };
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ConditionType Left {
            get {
                return this._left;
            }
            set {
                this._left = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ConditionType Right {
            get {
                return this._right;
            }
            set {
                this._right = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CompoundConditionEnumType Operator {
            get {
                return this._operator;
            }
            set {
                this._operator = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperatorSpecified {
            get {
                return this.operatorFieldSpecified;
            }
            set {
                this.operatorFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeftSpecified {
            get {
                return this._leftSpecified;
            }
            set {
                this._leftSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RightSpecified {
            get {
                return this._rightSpecified;
            }
            set {
                this._rightSpecified = value;
            }
        }

        public CompoundConditionType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class ContainsConditionType : ConditionType {

        private OperandType _subject;

        private OperandType _object;

        private bool _subjectSpecified;

        private bool _objectSpecified;

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }

        public override bool ValueVaries()
        {
            throw new System.NotImplementedException();
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Subject {
            get {
                return this._subject;
            }
            set {
                this._subject = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Object {
            get {
                return this._object;
            }
            set {
                this._object = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return this._subjectSpecified;
            }
            set {
                this._subjectSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectSpecified {
            get {
                return this._objectSpecified;
            }
            set {
                this._objectSpecified = value;
            }
        }

        public ContainsConditionType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.Description("A class condition")]
    public class ClassConditionType : ConditionType {

        private OperandType _subject;

        private DataOperandType _userClass;

        private ClassConditionEnumType _allowedCharacters;

        private bool _subjectSpecified;

        private bool _userClassSpecified;

        private bool _allowedCharactersSpecified;

        public override bool ValueVaries()
        {
            return true;
        }

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }

        public ClassConditionType() {
            this._allowedCharacters = ClassConditionEnumType.UserDefined;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Subject {
            get {
                return this._subject;
            }
            set {
                this._subject = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public DataOperandType UserClass {
            get {
                return this._userClass;
            }
            set {
                this._userClass = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ClassConditionEnumType.UserDefined)]
        public ClassConditionEnumType AllowedCharacters {
            get {
                return this._allowedCharacters;
            }
            set {
                this._allowedCharacters = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return this._subjectSpecified;
            }
            set {
                this._subjectSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserClassSpecified {
            get {
                return this._userClassSpecified;
            }
            set {
                this._userClassSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowedCharactersSpecified {
            get {
                return this._allowedCharactersSpecified;
            }
            set {
                this._allowedCharactersSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.Description("An instance of condition")]
    public class InstanceConditionType : ConditionType {

        private OperandType _subject;

        private bool _subjectSpecified;

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }
        public override bool ValueVaries()
        {
            return SubjectSpecified && Subject.ValueVaries();
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Subject {
            get {
                return this._subject;
            }
            set {
                this._subject = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return this._subjectSpecified;
            }
            set {
                this._subjectSpecified = value;
            }
        }

        public InstanceConditionType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.Description("A sign condition")]
    public class SignConditionType : ConditionType
    {
        private OperandType _subject;

        private SignConditionEnumType _signTest;

        private bool signTestFieldSpecified;

        private bool _subjectSpecified;

        public override bool ValueVaries()
        {
            return true;
        }

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Subject {
            get {
                return this._subject;
            }
            set {
                this._subject = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignConditionEnumType SignTest {
            get {
                return this._signTest;
            }
            set {
                this._signTest = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignTestSpecified {
            get {
                return this.signTestFieldSpecified;
            }
            set {
                this.signTestFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectSpecified {
            get {
                return this._subjectSpecified;
            }
            set {
                this._subjectSpecified = value;
            }
        }

        public SignConditionType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.Description("A concatenation expression")]
    public class ConcatExpressionType : OperandType
    {
        private OperandType[] _concatOperand;

        private bool _concatOperandSpecified;

        public override bool ValueVaries()
        {
            return ConcatOperand.Any(o => o.ValueVaries());
        }

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }

        [System.Xml.Serialization.XmlElementAttribute("ConcatOperand", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType[] ConcatOperand {
            get {
                return this._concatOperand;
            }
            set {
                this._concatOperand = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConcatOperandSpecified {
            get {
                return this._concatOperandSpecified;
            }
            set {
                this._concatOperandSpecified = value;
            }
        }

        public ConcatExpressionType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.Description("An operand list for a Procedure Division Accept or Display Statement")]
    public class AcceptDisplayOperandsType : CobolObjectType
    {
        private OperandType _operand;

        private AcceptDisplayWithClauseType[] _with;

        private bool _operandSpecified;

        private bool _withSpecified;

        public System.Collections.Generic.IEnumerable<AcceptDisplayWithClauseType> ADisIncompatibles() {
            System.Collections.Generic.IEnumerable<AcceptDisplayWithClauseType> result = System.Linq.Enumerable.Empty<AcceptDisplayWithClauseType>();

            if (WithSpecified)
                result = With.Where(x => (x.WithType == AcceptDisplayWithEnumType.Color ||
                x.WithType == AcceptDisplayWithEnumType.OutputLeft ||
                x.WithType == AcceptDisplayWithEnumType.OutputCentered ||
                x.WithType == AcceptDisplayWithEnumType.OutputRight ||
                x.WithType == AcceptDisplayWithEnumType.UNDERLINE ||
                (x.WithType ==
                    AcceptDisplayWithEnumType.BackgroundColor && !(x.WithOperandSpecified &&
                    x.WithOperand is IStaticValueOperandType)) ||
                (x.WithType == AcceptDisplayWithEnumType.ForegroundColor && !(x.WithOperandSpecified &&
                  x.WithOperand is IStaticValueOperandType)) ||
                x.WithType == AcceptDisplayWithEnumType.UPPER || x.WithType == AcceptDisplayWithEnumType.LOWER ||
                x.WithType == AcceptDisplayWithEnumType.CONVERT || x.WithType == AcceptDisplayWithEnumType.UPDATE ||
                x.WithType == AcceptDisplayWithEnumType.ScrollDown || x.WithType == AcceptDisplayWithEnumType.ScrollUp ||
                x.WithType == AcceptDisplayWithEnumType.Exception || x.WithType == AcceptDisplayWithEnumType.Cursor ||
                x.WithType == AcceptDisplayWithEnumType.BackgroundLoLite ||
                x.WithType == AcceptDisplayWithEnumType.BackgroundHiLite || x.WithType == AcceptDisplayWithEnumType.SAME ||
                x.WithType == AcceptDisplayWithEnumType.NoAdvancing));

            return result;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("With", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public AcceptDisplayWithClauseType[] With {
            get {
                return this._with;
            }
            set {
                this._with = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified {
            get {
                return this._operandSpecified;
            }
            set {
                this._operandSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithSpecified {
            get {
                return this._withSpecified;
            }
            set {
                this._withSpecified = value;
            }
        }

        public AcceptDisplayOperandsType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class JsonConvertType : OperandType {

        private OperandType _name;

        private OperandType[] _using;

        private bool _nameSpecified;

        private bool _usingSpecified;

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException();
        }

        public override bool ValueVaries()
        {
            throw new System.NotImplementedException();
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Using", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType[] Using {
            get {
                return this._using;
            }
            set {
                this._using = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified {
            get {
                return this._nameSpecified;
            }
            set {
                this._nameSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsingSpecified {
            get {
                return this._usingSpecified;
            }
            set {
                this._usingSpecified = value;
            }
        }

        public JsonConvertType() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class JXmlSuppressType : OperandType {

        private OperandType _suppressName;

        private SuppressCategoryOperandType _category;

        private bool _whenZero;

        private bool _whenSpace;

        private bool _whenLowValue;

        private bool _whenHighValue;

        private bool _suppressNameSpecified;

        private bool _categorySpecified;

        private bool _whenZeroSpecified;

        private bool _whenSpaceSpecified;

        private bool _whenLowValueSpecified;

        private bool _whenHighValueSpecified;

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException();
        }

        public override bool ValueVaries()
        {
            throw new System.NotImplementedException();
        }

        public JXmlSuppressType() {
            this._whenZero = false;
            this._whenSpace = false;
            this._whenLowValue = false;
            this._whenHighValue = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType SuppressName {
            get {
                return this._suppressName;
            }
            set {
                this._suppressName = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public SuppressCategoryOperandType Category {
            get {
                return this._category;
            }
            set {
                this._category = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool WhenZero {
            get {
                return this._whenZero;
            }
            set {
                this._whenZero = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool WhenSpace {
            get {
                return this._whenSpace;
            }
            set {
                this._whenSpace = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool WhenLowValue {
            get {
                return this._whenLowValue;
            }
            set {
                this._whenLowValue = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool WhenHighValue {
            get {
                return this._whenHighValue;
            }
            set {
                this._whenHighValue = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuppressNameSpecified {
            get {
                return this._suppressNameSpecified;
            }
            set {
                this._suppressNameSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified {
            get {
                return this._categorySpecified;
            }
            set {
                this._categorySpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WhenZeroSpecified {
            get {
                return this._whenZeroSpecified;
            }
            set {
                this._whenZeroSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WhenSpaceSpecified {
            get {
                return this._whenSpaceSpecified;
            }
            set {
                this._whenSpaceSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WhenLowValueSpecified {
            get {
                return this._whenLowValueSpecified;
            }
            set {
                this._whenLowValueSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WhenHighValueSpecified {
            get {
                return this._whenHighValueSpecified;
            }
            set {
                this._whenHighValueSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class SuppressCategoryOperandType : OperandType
    {
        private SuppressCategoryEnumType _category;

        private bool categoryFieldSpecified;

        internal override global::System.CodeDom.CodeExpression ToCodeDomExpr() {
            throw new System.NotImplementedException();
        }

        public override bool ValueVaries()
        {
            throw new System.NotImplementedException();
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SuppressCategoryEnumType Category {
            get {
                return this._category;
            }
            set {
                this._category = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified {
            get {
                return this.categoryFieldSpecified;
            }
            set {
                this.categoryFieldSpecified = value;
            }
        }

        public SuppressCategoryOperandType() {
        }
    }
}

#pragma warning restore 1591
