/*
 * Carries a list of LicenseForToken objects back from a license service call, with a status and an
 * error detail, in a shape the XmlSerializer reads and writes.
 */
using System;
using System.Collections.Generic;
namespace com.hp.autopassn.core.ls.web.service.bean
{
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false), System.ComponentModel.DesignerCategoryAttribute("code"), System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990"), System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true), System.Serializable]
	public class LicenseListResponse
	{
		private System.Collections.Generic.List<LicenseForToken> licenseField;
		private Status statusField;
		private ErrorDetail errorDetailField;
		
		/// <summary>
		/// The parameterless constructor lets XmlSerializer create the object. It starts the
		/// license list and the error detail non-null, while status stays null until it is
		/// assigned.
		/// </summary>
		public LicenseListResponse()
		{
			this.errorDetailField = new ErrorDetail();
			this.licenseField = new System.Collections.Generic.List<LicenseForToken>();
		}
		
		/// <summary>
		/// XmlElement rather than XmlArray on the list means each entry is written as its own
		/// licenses element directly under the root, with no wrapping element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("licenses", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.Collections.Generic.List<LicenseForToken> license
		{
			get
			{
				return this.licenseField;
			}
			set
			{
				this.licenseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Status status
		{
			get
			{
				return this.statusField;
			}
			set
			{
				this.statusField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ErrorDetail errorDetail
		{
			get
			{
				return this.errorDetailField;
			}
			set
			{
				this.errorDetailField = value;
			}
		}
	}
}
