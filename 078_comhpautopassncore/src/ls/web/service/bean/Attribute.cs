/*
 * Serializes as an "item" element holding one "a" key and a "b" element per value string.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace com.hp.autopassn.core.ls.web.service.bean
{
	[Serializable]
	[XmlType("item")]
	public class Attribute
	{
		[XmlElement("a")]
		public String Key;
		[XmlElement("b")]
		public List<String> Value;
	}
}
