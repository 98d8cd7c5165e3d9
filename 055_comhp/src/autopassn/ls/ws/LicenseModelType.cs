using System.Xml.Serialization;

namespace com.hp.autopassn.ls.ws
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum LicenseModelType
        {
		
		/// <remarks/>
		SEAT,
		
		/// <remarks/>
		FLOATING,
		
		/// <remarks/>
		CONSUMABLE,
		
		/// <remarks/>
		VUD,

        /// <remarks/>
		LOCAL_CONCURRENT,
		
		/// <remarks/>
		SUBSCRIPTION,

        /// <remarks/>
		ON_OFF,
		
		/// <remarks/>
		NON_LICENSABLE,

        /// <remarks/>
		VUH,

        /// <remarks/>
		FLOATING_CONSUMPTION
	}
}
