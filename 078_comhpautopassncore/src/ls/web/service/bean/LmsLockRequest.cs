/*
 * Request body for an LMS lock call: it names a product by its unique id and carries a list of
 * key/value client properties.
 */
using System;
using System.Collections.Generic;
namespace com.hp.autopassn.core.ls.web.service.bean
{
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false), System.ComponentModel.DesignerCategoryAttribute("code"), System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990"), System.Serializable]
	public class LmsLockRequest
	{
		
		public LmsLockRequest()
		{
			this.clientPropertiesField = new System.Collections.Generic.List<clientPropertyType>();
		}
		
		private string productUniqueIdField;
		
		private System.Collections.Generic.List<clientPropertyType> clientPropertiesField;
		
		public string productUniqueId
		{
			get
			{
				return this.productUniqueIdField;
			}
			set
			{
				this.productUniqueIdField = value;
			}
		}
		
		/// <summary>
		/// XmlArrayItem gives a clientProperties wrapper element with one property child per entry.
		/// The list is created in the constructor, so callers can add to it straight away.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("property", IsNullable = false)]
		public System.Collections.Generic.List<clientPropertyType> clientProperties
		{
			get
			{
				return this.clientPropertiesField;
			}
			set
			{
				this.clientPropertiesField = value;
			}
		}
	}
}
