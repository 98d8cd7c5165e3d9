/*
 * Declares the licence attributes as abstract properties, along with named numbers for licence
 * types (101, 201, 301) and server protocols (HTTP 0, HTTPS 1). The XmlInclude lets an
 * XmlSerializer built for ServerLicense write and read ServerLicenseImpl objects, recording the
 * concrete type in the XML. Each property carries its own XmlElement name in the
 * com.hp.autopassn.common.interfaces namespace. ServerLicenseImpl repeats the same names on its
 * overrides for every property except ServerPort.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;

using com.hp.autopassn.common.impl;

namespace com.hp.autopassn.common.interfaces
{
    /// <summary>
    /// This class holds license information in general.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(ServerLicenseImpl))]
    [System.Xml.Serialization.XmlType("ServerLicense", Namespace = "com.hp.autopassn.common.interfaces")]
    public abstract class ServerLicense
    {
        /// <summary>
        /// Concurrent License
        /// </summary>
        public const Int32 CONCURRENT_LICENSE = 101;

        /// <summary>
        /// Commuter License
        /// </summary>
        public const Int32 COMMUTER_LICENSE = 201;

        /// <summary>
        /// Remote Commuter License
        /// </summary>
        public const Int32 REMOTE_COMMUTER_LICENSE = 301;

        /// <summary>
        /// http
        /// </summary>
        public const Int32 HTTP = 0;

        /// <summary>
        /// https
        /// </summary>
        public const Int32 HTTPS = 1;


        /// <summary>
        /// The constants above give names to 101, 201 and 301, but this abstract declaration sets
        /// no range on the value.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LicenseType", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int LicenseType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("FeatureID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int FeatureID
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("EncryptionType", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int EncryptionType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("FeatureVersion", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string FeatureVersion
        {
            get;
            set;
        }


        [System.Xml.Serialization.XmlElement("FeatureDescription", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string FeatureDescription
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("ProductNumber", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string ProductNumber
        {
            get;
            set;
        }


        [System.Xml.Serialization.XmlElement("LTU", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int LTU
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("Capacity", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int Capacity
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("LicenseStartDate", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract long LicenseStartDate
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("LicenseExpiryPeriod", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract long LicenseExpiryPeriod
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("IPAddress", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string IPAddress
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("HostID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string HostID
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("DeviceID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string DeviceID
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("MacAdd", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string MacAdd
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("UserName", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string UserName
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("Annotation", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string Annotation
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("LicenseCreatedTime", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract long LicenseCreatedTime
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("LockedType", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int LockedType
        {
            get;
            set;
        }

        /// <summary>
        /// In ServerLicenseImpl this string alone decides whether two licences are equal.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RawLicense", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string RawLicense
        {
            get;
            set;
        }

        /// <summary>
        /// The element name ErrorMesage is part of the XML format, so it must stay spelt as it is
        /// on both this declaration and the override.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ErrorMesage", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string ErrorMesage
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("ServerHostName", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string ServerHostName
        {
            get;
            set;
        }

        /// <summary>
        /// This is the only property whose override in ServerLicenseImpl names no XML element of
        /// its own.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ServerPort", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int ServerPort
        {
            get;
            set;
        }

        /// <summary>
        /// The named values are the HTTP (0) and HTTPS (1) constants above.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ServerProtocol", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int ServerProtocol
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("LicenseID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string LicenseID
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("Context", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string Context
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("ClientUniqueId", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string ClientUniqueId
        {
            get;
            set;
        }

        /// <summary>
        /// UOM
        /// </summary>
        [System.Xml.Serialization.XmlElement("UOM", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract String UOM
        {
            get;
            set;
        }

        /// <summary>
        /// Attribute
        /// </summary>
        [System.Xml.Serialization.XmlElement("Attribute1", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract String Attribute1
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("Attribute2", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract String Attribute2
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("Attribute3", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract String Attribute3
        {
            get;
            set;
        }

        /// <summary>
        /// ClockExpiryEnabled
        /// </summary>
        [System.Xml.Serialization.XmlElement("ClockExpiryEnabled", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract bool ClockExpiryEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// ElapsedTimeInSeconds
        /// </summary>
        [System.Xml.Serialization.XmlElement("ElapsedTimeInSeconds", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract long ElapsedTimeInSeconds
        {
            get;
            set;
        }

        /// <summary>
        /// Declared abstract without the override keyword, so it hides Object.ToString with a new
        /// method that every concrete subclass must implement; ServerLicenseImpl's override fills
        /// this declaration.
        /// </summary>
        public abstract string ToString();
    }
}
