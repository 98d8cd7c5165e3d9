using System;
using System.CodeDom;
using System.ComponentModel;

namespace QuabeVex.Modernization.KenlyGen
{
	#region partial OperandType
	
  	/// <summary>
    /// Cobol operand
    /// </summary>
    [DescriptionAttribute("Cobol operand")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WhenCompiledOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnaryExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TypeOfOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeOfDayOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubscriptedOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SizeOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferenceModifiedOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordPositionOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryOrderByType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QueryOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableInitializerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableInitializerOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProgramAddressOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParenthesizedExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NullOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NamedLiteralOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReplacingCategoryOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnonDelegateOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiValueOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodGroupOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiteralOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LengthOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LengthAnOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JsonConvertType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuppressCategoryOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JXmlSuppressType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JXmlNameType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HandleOfOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FunctionOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FalseOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DereferenceOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DereferencedDataOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CurrentDateOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SignConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelationConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParenthesizedConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NegatedConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainsConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstanceConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConditionNameOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompoundConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClassConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConcatExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClassNameOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CDOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CastOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BinaryExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnyOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressArrayOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressOffsetOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressOperandType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public abstract class OperandType : CobolObjectType
    {
	    AccessTypeEnumType _access;
	    bool accessFieldSpecified;
	
		/// <remarks/> 
		[System.Xml.Serialization.XmlAttributeAttribute()] 
	    public AccessTypeEnumType Access {
	      get { return _access; }
	      set {
	        _access = value;
	      }
	    }
	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool AccessSpecified {
	      get { return accessFieldSpecified; }
	      set { accessFieldSpecified = value; }
	    }
	
		internal abstract CodeExpression ToCodeDomExpr ();
		
		public abstract bool ValueVaries();
		
		/// <summary>
		/// Attempt to make a text form of the cobol operand.
		/// </summary>
		/// <returns>throws unless overridden</returns>
		public override string ToCobolText ()
		{
			var ty = GetType();
			throw new Exception("ToCobolText has not been implemented for " + ty.ToString());
		}
		
		
		/// <summary>
		/// has this operand an index name
		/// </summary>
		public virtual bool HasIndexName ()
		{
			return false;
		}
		
		
		/// <summary>
		/// data class (used when evaluating the class of an Expression, etc.)
		/// </summary>
		public virtual CobolDataClassEnum CobolDataClass ()
		{
			return CobolDataClassEnum.Alphanumeric;
		}
		
		/// <summary>
		/// like data class, but when evaluating category of Expression, operands of class
		/// packed decimal actually are of Category Numeric (and maybe comp-3).
		/// </summary>
		public virtual CobolDataCategoryEnum CobolDataCategory ()
		{
			return CobolDataCategoryEnum.Alphanumeric;
		}

		/// <summary>
		/// for most data types, this is a misnomer as it's more the max size than the current.
		/// 
		/// This is mostly used to evaluate &quot;greater size&quot; for Call..Using argument conformance.
		/// </summary>
		public virtual int CobolDataSize ()
		{
			var ty = GetType();
			throw new Exception("CobolDataSize has not been implemented for " + ty.ToString());
		}
		
		public override CodeObject ToCodeDom()
		{
			return ToCodeDomExpr();
		}
		
		
		public StatementType FindParentStatementContainer()
		{
			StatementType parent = null;
			
			var aStatementContainer = FindContainingConstruct<CobolObjectType>(x => x is StatementType);
			if (aStatementContainer != null && aStatementContainer is StatementType)
				parent = (StatementType) aStatementContainer;
			
			return parent;
		}
    }
    
    #endregion
}
