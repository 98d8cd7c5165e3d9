using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Linq.Expressions;
using Detail = System.ComponentModel.DescriptionAttribute;
 
namespace QuabeVex.Modernization.KenlyGen
{ 
	#pragma warning disable 1591
	
	/// <summary>
	/// The operand FALSE
	/// </summary>
	[DescriptionAttribute("The operand FALSE")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public class FalseOperandType : OperandType, IStaticValueOperandType 
			{
		public override string ToCobolText ()
		{
			return "False";
		}
		
		public override CobolDataClassEnum CobolDataClass ()
		{
			return CobolDataClassEnum.Boolean;
		}
		
		public override CobolDataCategoryEnum CobolDataCategory ()
		{
			return CobolDataCategoryEnum.Boolean;
		}
		
		public bool GetStaticValue( out string val )
		{
			val = "False";
			return true;
		}
		
		public bool TryParse( out double val )
		{
			val = 0;
			return false;
		}
		
		public override bool ValueVaries ()
		{
			return false;
		}
		
		internal override System.CodeDom.CodeExpression ToCodeDomExpr()
		{
			return new System.CodeDom.CodePrimitiveExpression(false);
		}
		
	}
	
	/// <summary>
	/// The operand TRUE
	/// </summary>
	[DescriptionAttribute("The operand TRUE")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public class TrueOperandType : OperandType, IStaticValueOperandType 
			{
		public override string ToCobolText ()
		{
			return "True";
		}
		
		public override CobolDataClassEnum CobolDataClass ()
		{
			return CobolDataClassEnum.Boolean;
		}
		
		public override CobolDataCategoryEnum CobolDataCategory ()
		{
			return CobolDataCategoryEnum.Boolean;
		}
		
		public bool GetStaticValue( out string val )
		{
			val = "True";
			return true;
		}
		
		public bool TryParse( out double val )
		{
			val = 0;
			return false;
		}
		
		public override bool ValueVaries ()
		{
			return false;
		}
		
		internal override System.CodeDom.CodeExpression ToCodeDomExpr()
		{
			return new System.CodeDom.CodePrimitiveExpression(true);
		}
		
	}
	
	#pragma warning restore
} 
