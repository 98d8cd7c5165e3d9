/*
 * One key/value pair sent as a client property. Both parts are plain strings kept exactly as
 * given, so duplicate keys or null values pass through unchanged.
 */
using System;
namespace com.hp.autopassn.core.ls.web.service.bean
{
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true), System.ComponentModel.DesignerCategoryAttribute("code"), System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990"), System.Serializable]
	public class clientPropertyType
	{
		private string keyField;
		
		private string valueField;
		
		public string key
		{
			get
			{
				return this.keyField;
			}
			set
			{
				this.keyField = value;
			}
		}
		
		public string value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
}
