/*
 * XML shape of a tenant in the server reply. Id is an attribute, and the name, customer, service
 * and package identifiers are child elements. An Actions wrapper lists Action entries. Response
 * collects these objects under its Tenants element, and each Action carries its own Licenses.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopass.common.sm.ta.schema.server
{
    [XmlType("Tenant"), XmlInclude(typeof(Action))]
    public class Tenant
    {
        protected string m_Id;
        protected string m_tenantName;
        protected string m_serviceId;
        protected string m_packageId;
        protected string m_customerId;
        protected string m_customerName;
        /// <summary>
        /// Actions creates this list on first read, so callers and the serializer see an empty list
        /// rather than null.
        /// </summary>
        protected List<Action> m_actions;

        /// <summary>
        /// Id is the only attribute. The other string properties become child elements and are left
        /// out when null.
        /// </summary>
        [XmlAttribute(AttributeName = "Id")]
        public string Id
        {
            get
            {
                return m_Id;
            }

            set
            {
                m_Id = value;
            }
        }

        [XmlElement("TenantName")]
        public string TenantName
        {
            get
            {
                return m_tenantName;
            }

            set
            {
                m_tenantName = value;
            }
        }

        /// <summary>
        /// No Order values are set, so XmlSerializer writes elements in the order it reflects the
        /// properties. In practice that is this declaration order, which puts CustomerId and
        /// CustomerName before ServiceId and PackageId.
        /// </summary>
        [XmlElement("CustomerId")]
        public string CustomerId
        {
            get
            {
                return m_customerId;
            }

            set
            {
                m_customerId = value;
            }
        }

        [XmlElement("CustomerName")]
        public string CustomerName
        {
            get
            {
                return m_customerName;
            }

            set
            {
                m_customerName = value;
            }
        }

        [XmlElement("ServiceId")]
        public string ServiceId
        {
            get
            {
                return m_serviceId;
            }

            set
            {
                m_serviceId = value;
            }
        }

        [XmlElement("PackageId")]
        public string PackageId
        {
            get
            {
                return m_packageId;
            }

            set
            {
                m_packageId = value;
            }
        }

        /// <summary>
        /// Each Action is written as an Action child inside an Actions wrapper. Since the getter
        /// returns a non-null list, the deserializer can append parsed items to it.
        /// </summary>
        [XmlArrayItem(ElementName = "Action")]
        [XmlArray(ElementName = "Actions")]
        public List<Action> Actions
        {
            get
            {
                if (m_actions == null)
                {
                    m_actions = new List<Action>();
                }
                return m_actions;
            }

            set
            {
                m_actions = value;
            }
        }
    }
}
