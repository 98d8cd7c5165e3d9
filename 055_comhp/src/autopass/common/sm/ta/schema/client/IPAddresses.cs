/*
 * Holds a list of IP address strings; the getter swaps a null list for a new empty one, so reading
 * IP never yields null.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace com.hp.autopass.common.sm.ta.schema.client
{
	public class IPAddresses
	{
		protected List<String> ip;
		
		/// <summary>
		/// Gets the IPAddress list
		/// </summary>
		public List<string> IP {
			get {
				if (ip == null) {
					ip = new List<string>();
				}
				return ip;
			}
			set { ip = value; }
		}
	}
}
