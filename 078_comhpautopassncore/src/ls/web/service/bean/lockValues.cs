/*
 * A standalone list of lock details. The constructor creates it empty, so entries can be added
 * straight away.
 */
using System;
using System.Collections.Generic;
namespace com.hp.autopassn.core.ls.web.service.bean
{
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true), System.ComponentModel.DesignerCategoryAttribute("code"), System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990"), System.Serializable]
	public class lockValues
	{
		
		public lockValues()
		{
			this.lockDetailField = new System.Collections.Generic.List<lockDetailType>();
		}
		
		private System.Collections.Generic.List<lockDetailType> lockDetailField;
		
		/// <summary>
		/// Unlike the lock property of LmsLockResponse, this list has no wrapper: each entry is a
		/// lockDetail element placed directly inside this one.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("lockDetail")]
		public System.Collections.Generic.List<lockDetailType> lockDetail
		{
			get
			{
				return this.lockDetailField;
			}
			set
			{
				this.lockDetailField = value;
			}
		}
	}
}
