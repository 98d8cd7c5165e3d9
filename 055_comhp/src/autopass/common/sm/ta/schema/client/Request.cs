/*
 * XML-serializable request holding a tenant list, a SystemInfo, a client string and a version
 * string; the Order values fix the element sequence as Tenants, SystemInfo, Client, then
 * AutopassVersion.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace com.hp.autopass.common.sm.ta.schema.client
{
	public class Request
	{

		private List<Tenant> tenantsField;

		private SystemInfo systemInfoField;
		
		private string clientField;
		
		private string autopassVersionField;

		/// <summary>
		/// Tenants and SystemInfo start non-null so callers can fill them directly, while Client
		/// and AutopassVersion stay null until set.
		/// </summary>
		public Request()
		{
			systemInfoField = new SystemInfo();
			tenantsField = new List<Tenant>();			
		}
		
		/// <summary>
		/// Gets the list of the tenants
		/// </summary>
		[System.Xml.Serialization.XmlArray(Order=0)]
		[System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
		public System.Collections.Generic.List<Tenant> Tenants {
			get { return tenantsField; }
			set { tenantsField = value; }
		}
		
		/// <summary>
		/// Gets the SystemInfo
		/// </summary>
		[System.Xml.Serialization.XmlElement(Order=1)]
		public SystemInfo SystemInfo {
			get { return systemInfoField; }
			set { systemInfoField = value; }
		}
		
		/// <summary>
		/// Gets the client
		/// </summary>
		[System.Xml.Serialization.XmlElement(Order=2)]
		public string Client {
			get { return clientField; }
			set { clientField = value; }
		}
		
		/// <summary>
		/// Gets the Autopass version
		/// </summary>
		[System.Xml.Serialization.XmlElement(Order=3)]
		public string AutopassVersion {
			get { return autopassVersionField; }
			set { autopassVersionField = value; }
		}

	}

}
