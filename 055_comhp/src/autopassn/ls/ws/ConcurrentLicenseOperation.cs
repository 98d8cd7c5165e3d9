using System.Xml.Serialization;

namespace com.hp.autopassn.ls.ws
{
	
	/// <remarks></remarks>
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	public enum ConcurrentLicenseOperation
	{
		
		/// <remarks/>
		INCREMENT,
		
		/// <remarks/>
		DECREMENT,
	}
}
