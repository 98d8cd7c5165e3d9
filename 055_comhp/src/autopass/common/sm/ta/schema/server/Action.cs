/*
 * XML shape for one server-side action. Name is written as an attribute and Licenses as a child
 * element, and XmlInclude registers Licenses with the serializer.
 */
using System;
using System.Xml.Serialization;

namespace com.hp.autopass.common.sm.ta.schema.server
{
    [ XmlType("Action") , XmlInclude(typeof(Licenses)) ]
    public class Action
    {
        private string m_name;
        private Licenses m_licenses;

        [XmlAttribute(AttributeName="Name")]
        public string Name
        {
            get
            {
                return m_name;
            }

            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// This getter does not create a default, so a null Licenses is left out when serialized.
        /// </summary>
        [XmlElement("Licenses")]
        public Licenses Licenses
        {
            get
            {
                return m_licenses;
            }

            set
            {
                m_licenses = value;
            }
        }
    }
}
