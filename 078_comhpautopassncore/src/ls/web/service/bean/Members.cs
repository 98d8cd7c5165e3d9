using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace com.hp.autopassn.core.ls.web.service.bean
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
	public class Members {

		public Members() {
			this.clientIDListField = new List<string>();
			this.hostListField = new List<string>();
			this.ipAddressListField = new List<string>();
			this.userNameListField = new System.Collections.Generic.List<string>();
		}
		
		private System.Collections.Generic.List<string> userNameListField;
		
		private System.Collections.Generic.List<string> ipAddressListField;
		
		private System.Collections.Generic.List<string> hostListField;
		
		private System.Collections.Generic.List<string> clientIDListField;

		[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("userName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public System.Collections.Generic.List<string> userNameList
		{
			get {
				return this.userNameListField;
			}
			set {
				this.userNameListField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("ipAddress", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public System.Collections.Generic.List<string> ipAddressList
		{
			get {
				return this.ipAddressListField;
			}
			set {
				this.ipAddressListField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("host", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public System.Collections.Generic.List<string> hostList
		{
			get {
				return this.hostListField;
			}
			set {
				this.hostListField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("clientID", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public System.Collections.Generic.List<string> clientIDList
		{
			get {
				return this.clientIDListField;
			}
			set {
				this.clientIDListField = value;
			}
		}
	}
}
