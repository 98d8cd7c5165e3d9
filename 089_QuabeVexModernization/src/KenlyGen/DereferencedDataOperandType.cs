using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom;

namespace QuabeVex.Modernization.KenlyGen
{
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	[System.ComponentModel.DescriptionAttribute("Representation of DATA(refmod-expression)")]
	public class DereferencedDataOperandType : OperandType {

        internal override CodeExpression ToCodeDomExpr()
        {
            throw new NotImplementedException("ToCodeDom() has not implemented implemented yet for type " + this.GetType().ToString());
        }

        public override bool ValueVaries()
        {
            throw new NotImplementedException();
        }
    }
}
