using System.Xml.Serialization;

namespace com.hp.autopassn.ls.ws
{
	
	/// <remarks></remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
	public enum LockType {
		
		/// <remarks/>
		IP_ADDRESS,
		
		/// <remarks/>
		HOST_NAME,
		
		/// <remarks/>
		DEVICE_ID,
		
		/// <remarks/>
		CLOUD_ID,
		
		/// <remarks/>
		MAC_ADDRESS,
		
		/// <remarks/>
		OTHER,
	}
}
