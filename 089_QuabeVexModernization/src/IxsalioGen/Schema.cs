using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace QuabeVex.Modernization.IxsalioGen {
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("A subscripted operand")]
    public class SubscriptedOperandType : OperandType, IConstituentsOperandType {
        
        private DataOperandType _table;

        private OperandType[] _subscripts;

        private int _basis;

        private bool _tableSpecified;

        private bool _subscriptsSpecified;

        private bool _basisSpecified;

        public SubscriptedOperandType()
        {
            this._basis = 1;
        }

        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
#pragma warning disable CS0168
            IDataDeclaration datadecl = Table.FindDefinition();
#pragma warning restore CS0168
            yield return (datadecl);

            // Possibly None
            if (this.SubscriptsSpecified)
            {
                foreach (IDataDeclaration item in (from subscript in Subscripts.OfType<IConstituentsOperandType>()
                                                   from dataDecl in subscript.FindDataDeclarations()
                                                   select dataDecl))
                {
#pragma warning disable CS0168
                IDataDeclaration datadecl1 = item;
#pragma warning restore CS0168
                    yield return (datadecl1);
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DataOperandType Table {
            get {
                return this._table;
            }
            set {
                this._table = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Subscripts", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType[] Subscripts {
            get {
                return this._subscripts;
            }
            set {
                this._subscripts = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(1)]
        public int Basis {
            get {
                return this._basis;
            }
            set {
                this._basis = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableSpecified {
            get {
                return this._tableSpecified;
            }
            set {
                this._tableSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscriptsSpecified {
            get {
                return this._subscriptsSpecified;
            }
            set {
                this._subscriptsSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasisSpecified {
            get {
                return this._basisSpecified;
            }
            set {
                this._basisSpecified = value;
            }
        }


        public override CobolDataClassEnum CobolDataClass()
        {
#pragma warning disable CS0168
            IDataDeclaration dataDeclaration = Table.FindDefinition();
#pragma warning restore CS0168
            return dataDeclaration == null ? CobolDataClassEnum.Alphanumeric : dataDeclaration.CobolDataClass();
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
#pragma warning disable CS0168
            IDataDeclaration dataDeclaration = Table.FindDefinition();
#pragma warning restore CS0168
            return dataDeclaration == null ? CobolDataCategoryEnum.Alphanumeric : dataDeclaration.CobolDataCategory();
        }

        public override int CobolDataSize()
        {
            return Table.CobolDataSize();
        }

        public override bool ValueVaries()
        {
            bool result = false;
            if (TableSpecified && Table.ValueVaries())
                result = true;
            else if(SubscriptsSpecified)
                result = Subscripts.Any(x => x.ValueVaries());

            return result;
        }

        public override string ToCobolText()
        {
            var ary = Subscripts.Select(x => x.ToCobolText()).ToList();
            var indices = string.Join(", ", ary.ToArray());
            return Table.ToCobolText() + "(" + indices + ")"; 
        }
        
        internal override CodeExpression ToCodeDomExpr()
        {
            var expr = new CodeArrayIndexerExpression();

            expr.TargetObject = Table.ToCodeDomExpr();
              
            foreach (var subscript in Subscripts)
	        {
                expr.Indices.Add(subscript.ToCodeDomExpr());
	        } 

            return expr;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("A HANDLE OF OF operand")]
    public class HandleOfOperandType : OperandType, IConstituentsOperandType {
        
        private OperandType _operand;

        private bool _operandSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified {
            get {
                return this._operandSpecified;
            }
            set {
                this._operandSpecified = value;
            }
        }

        public override string ToCobolText()
        {
#pragma warning disable CS0168
            string oText = Operand.ToCobolText();
#pragma warning restore CS0168
            return "HANDLE OF " + oText;
        }

        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Pointer;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.Pointer;
        }

        public override int CobolDataSize()
        {
            return 9;
        }

        public override bool ValueVaries()
        {
            return OperandSpecified && Operand.ValueVaries();
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            CodeExpression expr;
            if (!OperandSpecified)
                expr = new CodePrimitiveExpression("INVALID_DATAOPERAND_TYPE_" + (Operand == null ? "HANDLE OF " : ToCobolText()));
            else
            {
                expr = Operand.ToCodeDomExpr();
                expr = new CodeBinaryOperatorExpression { Left = new CodeSnippetExpression("HANDLE"), Right = expr };
            }
            return expr;

        }
        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            throw new NotImplementedException();
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("A ADDRESS OF OF operand")]
    public class AddressOperandType : OperandType, IConstituentsOperandType {
        
        private OperandType _operand;

        private bool _operandSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified {
            get {
                return this._operandSpecified;
            }
            set {
                this._operandSpecified = value;
            }
        }

        public override string ToCobolText()
        {
#pragma warning disable CS0168
            string oText = Operand.ToCobolText();
#pragma warning restore CS0168
            return "ADDRESS OF " + oText;
        }

        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Pointer;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.Pointer;
        }

        public override int CobolDataSize()
        {
            return 9;
        }

        public override bool ValueVaries()
        {
            return OperandSpecified && Operand.ValueVaries();
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            CodeExpression expr;
            if (!OperandSpecified)
                expr = new CodePrimitiveExpression("INVALID_DATAOPERAND_TYPE_" + (Operand == null ? "ADDRESS OF " : ToCobolText()));
            else
            {
                expr = Operand.ToCodeDomExpr();
                expr = new CodeBinaryOperatorExpression { Left = new CodeSnippetExpression("ADDRESS"), Right = expr };
            }
            return expr;

        }
        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            throw new NotImplementedException();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("A RECORD-POSITION OF operand")]
    public class RecordPositionOperandType : OperandType, IConstituentsOperandType {
        
        private OperandType _operand;

        private bool _operandSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified {
            get {
                return this._operandSpecified;
            }
            set {
                this._operandSpecified = value;
            }
        }

        public override string ToCobolText()
        {
#pragma warning disable CS0168
            string oText = Operand.ToCobolText();
#pragma warning restore CS0168
            return "RECORD-POSITION OF " + oText;
        }

        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Numeric;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.Numeric;
        }

        public override int CobolDataSize()
        {
            return 9;
        }

        public override bool ValueVaries()
        {
            return OperandSpecified && Operand.ValueVaries();
        }
        internal override CodeExpression ToCodeDomExpr()

        {
            CodeExpression expr;
            if (!OperandSpecified)
                expr = new CodePrimitiveExpression("INVALID_DATAOPERAND_TYPE_" + (Operand == null ? "RECORD-POSITION OF " : ToCobolText()));
            else
            {
                expr = Operand.ToCodeDomExpr();
                expr = new CodeBinaryOperatorExpression { Left = new CodeSnippetExpression("RECORD-POSITION"), Right = expr };
            }
            return expr;

        }
        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            throw new NotImplementedException();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class QueryOrderByType : OperandType {
        
        private OperandType _order;

        private bool _descending;

        private bool _orderSpecified;

        private bool _descendingSpecified;

        public QueryOrderByType()
        {
            this._descending = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Order {
            get {
                return this._order;
            }
            set {
                this._order = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(false)]
        public bool Descending {
            get {
                return this._descending;
            }
            set {
                this._descending = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderSpecified {
            get {
                return this._orderSpecified;
            }
            set {
                this._orderSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescendingSpecified {
            get {
                return this._descendingSpecified;
            }
            set {
                this._descendingSpecified = value;
            }
        }
        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }

        public override bool ValueVaries()
        {
            throw new NotImplementedException();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class QueryOperandType : OperandType {
        
        private QuerySelectType _select;

        private OperandType _from;

        private QueryJoinedType _joined;

        private OperandType _where;

        private OperandType _returning;

        private QueryOrderByType[] _orderBy;

        private OperandType _groupBy;

        private bool _selectSpecified;

        private bool _fromSpecified;

        private bool _joinedSpecified;

        private bool _whereSpecified;

        private bool _returningSpecified;

        private bool _orderBySpecified;

        private bool _groupBySpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public QuerySelectType Select {
            get {
                return this._select;
            }
            set {
                this._select = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType From {
            get {
                return this._from;
            }
            set {
                this._from = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public QueryJoinedType Joined {
            get {
                return this._joined;
            }
            set {
                this._joined = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public OperandType Where {
            get {
                return this._where;
            }
            set {
                this._where = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public OperandType Returning {
            get {
                return this._returning;
            }
            set {
                this._returning = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrderBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public QueryOrderByType[] OrderBy {
            get {
                return this._orderBy;
            }
            set {
                this._orderBy = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public OperandType GroupBy {
            get {
                return this._groupBy;
            }
            set {
                this._groupBy = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelectSpecified {
            get {
                return this._selectSpecified;
            }
            set {
                this._selectSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSpecified {
            get {
                return this._fromSpecified;
            }
            set {
                this._fromSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JoinedSpecified {
            get {
                return this._joinedSpecified;
            }
            set {
                this._joinedSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WhereSpecified {
            get {
                return this._whereSpecified;
            }
            set {
                this._whereSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturningSpecified {
            get {
                return this._returningSpecified;
            }
            set {
                this._returningSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderBySpecified {
            get {
                return this._orderBySpecified;
            }
            set {
                this._orderBySpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupBySpecified {
            get {
                return this._groupBySpecified;
            }
            set {
                this._groupBySpecified = value;
            }
        }
        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }

        public override bool ValueVaries()
        {
            throw new NotImplementedException();
        }
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("A unary expression")]
    public class UnaryExpressionType : OperandType, IConstituentsOperandType {
        
        private OperandType _left;

        private UnaryExpressionEnumType _operator;

        private bool operatorFieldSpecified;

        private bool _leftSpecified;

        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            if (LeftSpecified && (Left is IConstituentsOperandType))
            {
                foreach (var data in (Left as IConstituentsOperandType).FindDataDeclarations())
                {
                    yield return data;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Left {
            get {
                return this._left;
            }
            set {
                this._left = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UnaryExpressionEnumType Operator {
            get {
                return this._operator;
            }
            set {
                this._operator = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperatorSpecified {
            get {
                return this.operatorFieldSpecified;
            }
            set {
                this.operatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeftSpecified {
            get {
                return this._leftSpecified;
            }
            set {
                this._leftSpecified = value;
            }
        }


        public override CobolDataClassEnum CobolDataClass()
            {
                switch (Operator)
                {
                    case UnaryExpressionEnumType.PLUS:
                    case UnaryExpressionEnumType.MINUS:
                        return CobolDataClassEnum.Numeric;

                    default:
                        return CobolDataClassEnum.Boolean;
                }
            }

            public override CobolDataCategoryEnum CobolDataCategory()
            {
                switch (Operator)
                {
                    case UnaryExpressionEnumType.PLUS:
                    case UnaryExpressionEnumType.MINUS:
                        return CobolDataCategoryEnum.Numeric;

                    default:
                        return CobolDataCategoryEnum.Boolean;
                }
            }

            public override string ToCobolText()
            {
                StringBuilder sb = new StringBuilder("(");
                sb.Append(OperatorToCobolText());
                sb.Append(" ");
                sb.Append(Left.ToCobolText());
                sb.Append(")");
                return sb.ToString();
            }

            public string OperatorToCobolText()
            {
                switch (Operator)
                {
                    
                    case UnaryExpressionEnumType.MINUS:
                        return "-";

                    case UnaryExpressionEnumType.NOT:
                        return "NOT";

                    case UnaryExpressionEnumType.PLUS:
                        return "+";

                    default:
                        return "";
                }
            }

            internal override CodeExpression ToCodeDomExpr()
            {

                CodeBinaryOperatorExpression expr = new CodeBinaryOperatorExpression();
                expr.Operator = CodeDomOperator();
                expr.Right = Left.ToCodeDomExpr();
                if (Operator == UnaryExpressionEnumType.NOT)
                {
                    expr.Left = new CodePrimitiveExpression(false);
                }
                else
                {
                    expr.Left = new CodePrimitiveExpression(0);
                }
                  return expr;
            }

            private CodeBinaryOperatorType CodeDomOperator() 
            {
                switch (Operator)
                {
                    
                    case UnaryExpressionEnumType.PLUS:
                        return CodeBinaryOperatorType.Add;

                    case UnaryExpressionEnumType.MINUS:
                        return CodeBinaryOperatorType.Subtract;

                    case UnaryExpressionEnumType.NOT:
                        return CodeBinaryOperatorType.IdentityEquality;

                    default:
                        return CodeBinaryOperatorType.Add;
                }
            }
            public override bool ValueVaries()
            {
                return LeftSpecified && Left.ValueVaries();
            }

            public override bool HasIndexName()
            {
                return Left.HasIndexName();
            }

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("A binary expression")]
    public class BinaryExpressionType : OperandType, IConstituentsOperandType {
        
        private OperandType _left;

        private OperandType _right;

        private BinaryExpressionEnumType _operator;

        private bool operatorFieldSpecified;

        private bool _leftSpecified;

        private bool _rightSpecified;

        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            if (LeftSpecified && (Left is IConstituentsOperandType))
            {
                foreach (var data in (Left as IConstituentsOperandType).FindDataDeclarations())
                {
                    yield return data;
                }
            }
            if (RightSpecified && (Right is IConstituentsOperandType))
            {
                foreach (var data in (Right as IConstituentsOperandType).FindDataDeclarations())
                {
                    yield return data;
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Left {
            get {
                return this._left;
            }
            set {
                this._left = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType Right {
            get {
                return this._right;
            }
            set {
                this._right = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BinaryExpressionEnumType Operator {
            get {
                return this._operator;
            }
            set {
                this._operator = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperatorSpecified {
            get {
                return this.operatorFieldSpecified;
            }
            set {
                this.operatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeftSpecified {
            get {
                return this._leftSpecified;
            }
            set {
                this._leftSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RightSpecified {
            get {
                return this._rightSpecified;
            }
            set {
                this._rightSpecified = value;
            }
        }

        public override CobolDataClassEnum CobolDataClass()
            {
                switch (Operator)
                {
                    case BinaryExpressionEnumType.PLUS:
                    case BinaryExpressionEnumType.MINUS:
                    case BinaryExpressionEnumType.MULTIPLY:
                    case BinaryExpressionEnumType.DIVIDE:
                    case BinaryExpressionEnumType.EXPONENT:
                        return CobolDataClassEnum.Numeric;

                    default:
                        return CobolDataClassEnum.Boolean;
                }
            }

            public override CobolDataCategoryEnum CobolDataCategory()
            {
                switch (Operator)
                {
                    case BinaryExpressionEnumType.PLUS:
                    case BinaryExpressionEnumType.MINUS:
                    case BinaryExpressionEnumType.MULTIPLY:
                    case BinaryExpressionEnumType.DIVIDE:
                    case BinaryExpressionEnumType.EXPONENT:
                        return CobolDataCategoryEnum.Numeric;

                    default:
                        return CobolDataCategoryEnum.Boolean;
                }
            }

            public override string ToCobolText()
            {
                StringBuilder sb = new StringBuilder("(");
                sb.Append(Left.ToCobolText());
                sb.Append(" ");
                sb.Append(OperatorToCobolText());
                sb.Append(" ");
                sb.Append(Right.ToCobolText());
                sb.Append(")");
                return sb.ToString();
            }

            public string OperatorToCobolText()
            {
                switch (Operator)
                {
                    
                    case BinaryExpressionEnumType.MINUS:
                        return "-";

                    case BinaryExpressionEnumType.PLUS:
                        return "+";

                    case BinaryExpressionEnumType.MULTIPLY:
                        return "*";

                    case BinaryExpressionEnumType.DIVIDE:
                        return "/";

                    case BinaryExpressionEnumType.EXPONENT:
                        return "**";

                    case BinaryExpressionEnumType.AND:
                        return "AND";

                    case BinaryExpressionEnumType.OR:
                        return "OR";

                    default:
                        return "XOR";
                }
            }

            internal override CodeExpression ToCodeDomExpr()
            {
                if (Operator == BinaryExpressionEnumType.EXPONENT)
                    return new CodeMethodInvokeExpression(new CodeTypeReferenceExpression(typeof(Math)), "Pow", Left.ToCodeDomExpr(), Right.ToCodeDomExpr());
                // Expression is a brute conglomeration of left and right
                return new CodeBinaryOperatorExpression {Operator = CodeDomOperator(), Left = Left.ToCodeDomExpr(), Right = Right.ToCodeDomExpr()};
            }

            private CodeBinaryOperatorType CodeDomOperator()
            {
                switch (Operator)
                {
                    case BinaryExpressionEnumType.PLUS:
                        return CodeBinaryOperatorType.Add;

                    case BinaryExpressionEnumType.MINUS:
                        return CodeBinaryOperatorType.Subtract;

                    case BinaryExpressionEnumType.MULTIPLY:
                        return CodeBinaryOperatorType.Multiply;

                    case BinaryExpressionEnumType.DIVIDE:
                        return CodeBinaryOperatorType.Divide;

                    case BinaryExpressionEnumType.AND:
                        return CodeBinaryOperatorType.BooleanAnd;

                    case BinaryExpressionEnumType.OR:
                        return CodeBinaryOperatorType.BooleanOr;

                    default:
                        return CodeBinaryOperatorType.Add;
                }
            }
            
            public override bool ValueVaries()
            {
                if (LeftSpecified && Left.ValueVaries())
                    return true;
                else if (RightSpecified && Right.ValueVaries())
                    return true;
                else
                    return false;
            }

            public override bool HasIndexName()
            {
                return (Left.HasIndexName() || Right.HasIndexName());
            }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("A TYPE OF operand")]
    public class TypeOfOperandType : OperandType, IConstituentsOperandType {
        
        private OperandType _operand;

        private bool _operandSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Operand {
            get {
                return this._operand;
            }
            set {
                this._operand = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified {
            get {
                return this._operandSpecified;
            }
            set {
                this._operandSpecified = value;
            }
        }

        public override bool ValueVaries()
        {
            return OperandSpecified && Operand.ValueVaries();
        }

        internal override CodeExpression ToCodeDomExpr()
        {
            return new CodeTypeOfExpression();
        }

        public IEnumerable<IDataDeclaration> FindDataDeclarations()
        {
            throw new NotImplementedException();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("A category in a replacing clause")]
    public class ReplacingCategoryOperandType : OperandType {
        
        private InitializeCategoryEnumType _category;

        private bool categoryFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public InitializeCategoryEnumType Category {
            get {
                return this._category;
            }
            set {
                this._category = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified {
            get {
                return this.categoryFieldSpecified;
            }
            set {
                this.categoryFieldSpecified = value;
            }
        }

        public override bool ValueVaries()
        {
            return false;
        }
        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Description("A property operand")]
    public class PropertyOperandType : OperandType {

        private OperandType _object;

        private string _name;

        private bool _objectSpecified;

        private bool _nameSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public OperandType Object
        {
            get
            {
                return this._object;
            }
            set
            {
                this._object = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectSpecified
        {
            get
            {
                return this._objectSpecified;
            }
            set
            {
                this._objectSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified
        {
            get
            {
                return this._nameSpecified;
            }
            set
            {
                this._nameSpecified = value;
            }
        }

        public override bool ValueVaries()
        {
            return true;
        }
        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + GetType());
        }
    }
}
