namespace com.draroro.autopass.pas.core.client.beans
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.SerializableAttribute]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990")] public enum Status {
		
		/// <remarks/>
		SUCCESS,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("PARTIAL SUCCESS")]
		PARTIALSUCCESS,
		
		/// <remarks/>
		FAIL,
	}
}
