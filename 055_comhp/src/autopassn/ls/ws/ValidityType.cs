using System.Xml.Serialization;

namespace com.hp.autopassn.ls.ws
{
	[System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum ValidityType {
		
		/// <remarks/>
		INSTANT_ON,
		
		/// <remarks/>
		EVALUATION,
		
		/// <remarks/>
		TEMPORARY,
		
		/// <remarks/>
		PERMANENT,
		
		/// <remarks/>
		OTHER,
	}
    
}
