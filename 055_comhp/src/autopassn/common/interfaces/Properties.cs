/*
 * Abstract serializable bag of named properties: a nested abstract Property pairs a name with an
 * array of string values, and getProperty exposes an array of them. XmlInclude registers
 * PropertiesImpl and PropertyImpl, so XmlSerializer can handle members typed as the abstract
 * classes. The class also defines shared string key constants, mostly under the client.,
 * autopassn. and redundant. prefixes.
 */
using System.Xml.Serialization;
using com.hp.autopassn.common.impl;


namespace com.hp.autopassn.common.interfaces
{
    [XmlType("Properties", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(PropertiesImpl))]
    [XmlInclude(typeof(PropertyImpl))]
    public abstract class Properties
    {
        /// <summary>
        /// Because these are const, the C# compiler copies their values into every assembly that
        /// uses them, so a changed value takes effect in a caller only after that caller is
        /// rebuilt.
        /// </summary>
        public const string HOST_NAME = "client.hostname";
        public const string IP_ADDREESS = "client.ipaddress";
        public const string OS = "client.os";
        public const string DEVICE_ID = "client.device.id";
        public const string CLIENT_ID = "client.unique.id";
        public const string MAC_ADDRESS = "client.mac.address";
        public const string USER_NAME_WITH_DOMAIN = "client.user.name.with.domain";
        public const string USER_CONTEXT = "autopassn.user.context";
        public const string IP_VERSION = "autopassn.client.ip.ipv6";

        public const string DB_PORT = "redundant.db.port";
        public const string PROTOCAL_TYPE = "redundant.protocal.type";
        public const string PROTOCAL_PORT = "redundant.protocal.port";
        public const string SAVE = "redundant.save";
        public const string APPLICATION_NAME = "client.application.name";
        public const string FEATURE_DETAILS = "autopassn.feature.details";
        public const string CONSUMPTION_DURATION_IN_MILLISECONDS = "client.consumption.duration.milliseconds";
        public const string ATTRIBUTE_ID = "client.attribute.id";
        public const string UNIQUE_INSTANCE_ID = "client.unique.instance.id";
        public const string CONSUMPTION_START_TIME_IN_MILLISECONDS = "client.consumption.start.time.milliseconds";
        public const string IGNORE_PD_FILE_CONCURRENT_EXPIRY_TIME =  "ignore.pd.file.concurrent.expiry.time";
        public const string NAMED_USER_ID = "client.named.user.id";

        public Properties()
        {
        }

        /// <summary>
        /// A Property has a Name and a string array Value, so one name can hold several values.
        /// </summary>
        [XmlType("Property", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract class Property
        {
            [XmlElement("Name", Namespace = "com.hp.autopassn.common.interfaces")]
            public abstract string Name { get; set; }

            [XmlElement("Value", Namespace = "com.hp.autopassn.common.interfaces")]
            public abstract string[] Value { get; set; }

            public Property()
            {
            }
        }

        /// <summary>
        /// Named like a method but declared as a property. It is serialized as a Property wrapper
        /// with one Property element per entry.
        /// </summary>
        [XmlArray(ElementName = "Property", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "Property", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract Property[] getProperty { get; set; }
    } 
    
}
