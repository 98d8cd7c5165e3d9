/*
 * Describes feature usage in a named pool over a time window: who created the pool and when, where
 * the usage period starts and ends, the usage details for each feature, and a status and error
 * detail.
 */
using System;
namespace com.hp.autopassn.core.ls.web.service.bean
{
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true), System.ComponentModel.DesignerCategoryAttribute("code"), System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.32990"), System.Serializable]
	public class PoolFeatureUsage
	{
		
		/// <summary>
		/// Only the usage details and the error detail get instances here. Pool name, creator,
		/// times and status start null, and XmlSerializer leaves null elements out until they are
		/// set.
		/// </summary>
		public PoolFeatureUsage()
		{
			this.errorDetailField = new ErrorDetail();
			this.featureUsageDetailsField = new FeatureUsageDetails();
		}
		
		private string poolNameField;
		
		private string poolCreatedByField;
		
		/// <summary>
		/// The creation and usage times are held as strings. Nothing here parses or checks them, so
		/// whatever format a caller sets passes through unchanged.
		/// </summary>
		private string poolCreationTimeField;
		
		/// <summary>
		/// Start and end are stored independently of each other, so keeping them in order is left
		/// to whoever fills them.
		/// </summary>
		private string usageStartTimeUTCInSecondsField;
		
		private string usageEndTimeUTCInSecondsField;
		
		private FeatureUsageDetails featureUsageDetailsField;
		
		private Status statusField;
		
		private ErrorDetail errorDetailField;
		
		/// <summary>
		/// Form Unqualified on each element means children are written without a namespace prefix,
		/// matching the empty namespace given on the root.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string poolName
		{
			get
			{
				return this.poolNameField;
			}
			set
			{
				this.poolNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string poolCreatedBy
		{
			get
			{
				return this.poolCreatedByField;
			}
			set
			{
				this.poolCreatedByField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string poolCreationTime
		{
			get
			{
				return this.poolCreationTimeField;
			}
			set
			{
				this.poolCreationTimeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string usageStartTimeUTCInSeconds
		{
			get
			{
				return this.usageStartTimeUTCInSecondsField;
			}
			set
			{
				this.usageStartTimeUTCInSecondsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string usageEndTimeUTCInSeconds
		{
			get
			{
				return this.usageEndTimeUTCInSecondsField;
			}
			set
			{
				this.usageEndTimeUTCInSecondsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public FeatureUsageDetails featureUsageDetails
		{
			get
			{
				return this.featureUsageDetailsField;
			}
			set
			{
				this.featureUsageDetailsField = value;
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
