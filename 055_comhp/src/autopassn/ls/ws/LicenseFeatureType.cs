using System.Xml.Serialization;

namespace com.hp.autopassn.ls.ws
{
    
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990")]
	public enum LicenseFeatureType
	{
		
		/// <remarks/>
		LICENSE_FEATURE,
		
		/// <remarks/>
		FLOATING,
		
		/// <remarks/>
		DEPENDENT_FEATURE,
		
		/// <remarks/>
		IMPLICIT_FEATURE,
		
		/// <remarks/>
		CUSTOM_METRIC,
		
		/// <remarks/>
		NON_LICENSABLE,
	}
}
