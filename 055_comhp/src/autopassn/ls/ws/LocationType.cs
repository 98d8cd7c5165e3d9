using System.Xml.Serialization;

namespace com.hp.autopassn.ls.ws
{	
	/// <remarks></remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
	public enum LocationType {
		
		/// <remarks/>
		COUNTRY,
		
		/// <remarks/>
		REGION,
		
		/// <remarks/>
		CONTINENT,
		
		/// <remarks/>
		OTHER,
	}
}
