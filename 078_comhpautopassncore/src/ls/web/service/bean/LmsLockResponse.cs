/*
 * Response to an LMS lock call, holding the returned lock details and an error detail. The
 * constructor creates both, so a new object needs no null check.
 */
using System;
using System.Collections.Generic;
namespace com.hp.autopassn.core.ls.web.service.bean
{
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false), System.ComponentModel.DesignerCategoryAttribute("code"), System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990"), System.Serializable]
	public class LmsLockResponse
	{
		
		public LmsLockResponse()
		{
			this.errorDetailField = new ErrorDetail();
			this.lockField = new System.Collections.Generic.List<lockDetailType>();
		}
		
		private System.Collections.Generic.List<lockDetailType> lockField;
		
		private ErrorDetail errorDetailField;
		
		/// <summary>
		/// The @ prefix lets the C# keyword lock serve as the property name. It is written as a
		/// lock element that wraps one lockDetail child per entry.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("lockDetail", IsNullable = false)]
		public System.Collections.Generic.List<lockDetailType> @lock
		{
			get
			{
				return this.lockField;
			}
			set
			{
				this.lockField = value;
			}
		}
		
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
