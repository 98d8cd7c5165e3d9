/*
 * Root object of the server's XML reply. It carries an integer code, a message, a version
 * attribute and a wrapped list of server Tenant entries. Each tenant holds Actions, and each
 * Action holds Licenses, so one serializer call writes or reads the whole tree. XmlInclude
 * registers Action and Tenant with the serializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopass.common.sm.ta.schema.server
{
    [XmlInclude(typeof(Action))]
    [XmlInclude(typeof(Tenant))]
    [XmlRoot]
    [XmlType("Response")]
    public class Response
    {
        protected int responseCode;
        protected string responseMessage;
        protected List<Tenant> tenants;
        protected string autopassVersion;

        /// <summary>
        /// ResponseCode is an int, so it is always written, and it is written as 0 when never set.
        /// </summary>
        [XmlElement("ResponseCode")]
        public int ResponseCode
        {
            get
            {
                return responseCode;
            }

            set
            {
                this.responseCode = value;
            }
        }

        [XmlElement("ResponseMessage")]
        public string ResponseMessage
        {
            get
            {
                return responseMessage;
            }

            set
            {
                this.responseMessage = value;
            }
        }

        /// <summary>
        /// Serialized as a Tenants element with one Tenant child per entry. Because the getter
        /// never returns null, an unset list produces an empty Tenants element rather than no
        /// element.
        /// </summary>
        [XmlArrayItem(ElementName = "Tenant")]
        [XmlArray(ElementName = "Tenants")]
        public List<Tenant> Tenants
        {
            get
            {
                if (tenants == null)
                {
                    tenants = new List<Tenant>();
                }
                return tenants;
            }

            set
            {
                this.tenants = value;
            }
        }

        /// <summary>
        /// Written as an attribute on the root element, and a null value leaves the attribute out.
        /// </summary>
        [XmlAttribute(AttributeName = "AutopassVersion")]
        public string AutopassVersion
        {
            get
            {
                return autopassVersion;
            }

            set
            {
                autopassVersion = value;
            }
        }
    }
}
