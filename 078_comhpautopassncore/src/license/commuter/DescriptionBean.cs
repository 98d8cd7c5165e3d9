/*
 * Defines the serializable node of the license file: a description name stored as an XML attribute
 * plus its list of unique-id entries, each carrying license strings, which CommuterTextDataSource
 * reads, merges and writes back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.license.commuter
{
    [System.Xml.Serialization.XmlType("DescriptionBean")]
    [System.Xml.Serialization.XmlInclude(typeof(UniqueIdBean))]
    public class DescriptionBean
    {
        private String description = string.Empty;

        private List<UniqueIdBean> uIds = new List<UniqueIdBean>();

        [XmlAttribute("description")]
        public String Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        [XmlElement(ElementName = "uIds")]
        public List<UniqueIdBean> UIds
        {
            get { return this.uIds; }
            set { this.uIds = value; }
        }
    }
}
