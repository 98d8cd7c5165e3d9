/*
 * One lock entry: a lock type and the value it locks to.
 */
using System;
namespace com.hp.autopassn.core.ls.web.service.bean
{
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true), System.ComponentModel.DesignerCategoryAttribute("code"), System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990"), System.Serializable]
	public class lockDetailType
	{
		private lockType lockTypeField;
		
		private string valueField;
		
		/// <summary>
		/// lockType is written as an XML attribute and Value as the element's text. So one entry is
		/// a single element whose lockType attribute names the kind of lock and whose text is the
		/// value.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public lockType lockType
		{
			get
			{
				return this.lockTypeField;
			}
			set
			{
				this.lockTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value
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
