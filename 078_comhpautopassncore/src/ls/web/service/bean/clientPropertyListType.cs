/*
 * Holds a list of key/value client properties as a standalone element. The constructor creates the
 * list empty.
 */
using System;
using System.Collections.Generic;
namespace com.hp.autopassn.core.ls.web.service.bean
{
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true), System.ComponentModel.DesignerCategoryAttribute("code"), System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990"), System.Serializable]
	public class clientPropertyListType
	{
		
		public clientPropertyListType()
		{
			this.propertyField = new System.Collections.Generic.List<clientPropertyType>();
		}
		
		private System.Collections.Generic.List<clientPropertyType> propertyField;
		
		/// <summary>
		/// XmlElement writes each entry as a property element directly inside this one, unlike
		/// LmsLockRequest, which wraps the same items in a clientProperties element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("property")]
		public System.Collections.Generic.List<clientPropertyType> property
		{
			get
			{
				return this.propertyField;
			}
			set
			{
				this.propertyField = value;
			}
		}
	}
}
