/*
 * Holds one licence's attributes in private fields behind the properties that ServerLicense
 * declares, plus three of its own (ProductBundle, ClusterInfo, RedundantServerHostName), so
 * XmlSerializer can write and read a licence as elements in the com.hp.autopassn.common.interfaces
 * namespace. Each property reads and writes its own field with no checks or conversion, so any
 * value, null or negative included, is stored as given. Equals treats two licences as the same
 * when their exact types match and their RawLicense strings are equal. The hashCode method hashes
 * that raw string, or the feature ID and version when the string is null. ToString joins a fixed
 * set of fields into one string with no separators.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;

using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    /// <summary>
    /// The type name and namespace given here are what XmlSerializer records as the concrete type
    /// when a ServerLicense reference holds this class, so renaming them changes the XML that
    /// readers must accept.
    /// </summary>
    [System.Xml.Serialization.XmlType("ServerLicenseImpl", Namespace = "com.hp.autopassn.common.interfaces")]
    public class ServerLicenseImpl : ServerLicense
    {
        /// <summary>
        /// Numeric fields start at -1, and m_capacity at 0. A licence built by either constructor,
        /// or deserialized from XML that lacks the matching element, reports these defaults until a
        /// setter assigns a value.
        /// </summary>
        private int m_licenseType = -1;
        private int m_featureID = -1;
        private int m_encryptionType = -1;
        private String m_featureVersion = null;
        private String m_featureDescription = null;
        private String m_productNumber = null;
        private int m_ltu = -1;
        private int m_capacity = 0;
        private long m_licenseStartDate = -1;
        private long m_licenseExpiryPeriod = -1;
        private String m_ipAddress = null;
        private String m_hostID = null;
        private String m_deviceID = null;
        private String m_macAdd = null;
        private String m_productBundle = null;
        private String m_clusterInfo = null;
        private String m_annotation = null;
        private long m_licenseCreatedTime = -1;
        private int m_lockedType = -1;
        private String m_rawLicense = null;
        private String m_errorMesage = null;
        private String m_serverHostName = null;
        private String redundantServerHostName = null;
        private int m_serverPort = -1;
        /// <summary>
        /// Starts at the HTTP constant (0) inherited from ServerLicense, so a licence whose
        /// protocol is never set reports HTTP, not HTTPS (1).
        /// </summary>
        private int m_serverProtocol = HTTP;
        private String m_userName = null;
        private String m_context = null;
        private String m_licenseID = null;
        private String clientUniqueId = null;
        private String m_UOM = null;
        private String m_Attribute1 = null;
        private String m_Attribute2 = null;
        private String m_Attribute3 = null;
        private Dictionary<String, String> properties = null;
        /// <summary>
        /// Clock expiry starts enabled and the elapsed time at 0, unlike the -1 defaults of the
        /// other numeric fields.
        /// </summary>
        private bool enable_clock_expiry = true;
        private long elapsedServerTimeInSeconds = 0;


        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It creates the object through
        /// it and then assigns each property found in the XML.
        /// </summary>
        public ServerLicenseImpl()
        {
            
        }

        /// <summary>
        /// Stores the licence string exactly as given, null included. Nothing is parsed from it, so
        /// FeatureID, LicenseType and every other field keep their defaults until set separately.
        /// </summary>
        public ServerLicenseImpl(String argRawLicense)
        {
           this.m_rawLicense = argRawLicense;
        }

        [System.Xml.Serialization.XmlElement("Context", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String Context
        {
            get
            {
                return this.m_context;
            }
            set
            {
                this.m_context = value;
            }
        }

        [System.Xml.Serialization.XmlElement("LicenseID", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String LicenseID
        {
            get
            {
                return this.m_licenseID;
            }
            set
            {
                this.m_licenseID = value;
            }
        }

        /// <summary>
        /// The setter accepts any int, so nothing here limits the value to ServerLicense's named
        /// types 101, 201 and 301.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LicenseType", Namespace = "com.hp.autopassn.common.interfaces")]
        public override int LicenseType
        {
            get
            {
                return this.m_licenseType;
            }
            set
            {
                this.m_licenseType = value;
            }
        }

        [System.Xml.Serialization.XmlElement("FeatureID", Namespace = "com.hp.autopassn.common.interfaces")]
        public override int FeatureID
        {
            get
            {
                return this.m_featureID;
            }
            set
            {
                this.m_featureID = value;
            }
        }

        [System.Xml.Serialization.XmlElement("EncryptionType", Namespace = "com.hp.autopassn.common.interfaces")]
        public override int EncryptionType
        {
            get
            {
                return this.m_encryptionType;
            }
            set
            {
                this.m_encryptionType = value;
            }
        }

        [System.Xml.Serialization.XmlElement("FeatureVersion", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String FeatureVersion
        {
            get
            {
                return this.m_featureVersion;
            }
            set
            {
                this.m_featureVersion = value;
            }
        }

        [System.Xml.Serialization.XmlElement("FeatureDescription", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String FeatureDescription
        {
            get
            {
                return this.m_featureDescription;
            }
            set
            {
                this.m_featureDescription = value;
            }
        }

        [System.Xml.Serialization.XmlElement("ProductNumber", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String ProductNumber
        {
            get
            {
                return this.m_productNumber;
            }
            set
            {
                this.m_productNumber = value;
            }
        }

        /// <summary>
        /// LTU takes no part in Equals or ToString. Two licences with different LTU but the same
        /// raw string therefore compare equal.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LTU", Namespace = "com.hp.autopassn.common.interfaces")]
        public override int LTU
        {
            get
            {
                return this.m_ltu;
            }
            set
            {
                this.m_ltu = value;
            }
        }

        [System.Xml.Serialization.XmlElement("Capacity", Namespace = "com.hp.autopassn.common.interfaces")]
        public override int Capacity
        {
            get
            {
                return this.m_capacity;
            }
            set
            {
                this.m_capacity = value;
            }
        }

        [System.Xml.Serialization.XmlElement("LicenseStartDate", Namespace = "com.hp.autopassn.common.interfaces")]
        public override long LicenseStartDate
        {
            get
            {
                return this.m_licenseStartDate;
            }
            set
            {
                this.m_licenseStartDate = value;
            }
        }

        [System.Xml.Serialization.XmlElement("LicenseExpiryPeriod", Namespace = "com.hp.autopassn.common.interfaces")]
        public override long LicenseExpiryPeriod
        {
            get
            {
                return this.m_licenseExpiryPeriod;
            }
            set
            {
                this.m_licenseExpiryPeriod = value;
            }
        }

        [System.Xml.Serialization.XmlElement("IPAddress", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String IPAddress
        {
            get
            {
                return this.m_ipAddress;
            }
            set
            {
                this.m_ipAddress = value;
            }
        }

        [System.Xml.Serialization.XmlElement("HostID", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String HostID
        {
            get
            {
                return this.m_hostID;
            }
            set
            {
                this.m_hostID = value;
            }
        }

        [System.Xml.Serialization.XmlElement("DeviceID", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String DeviceID
        {
            get
            {
                return this.m_deviceID;
            }
            set
            {
                this.m_deviceID = value;
            }
        }

        [System.Xml.Serialization.XmlElement("MacAdd", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String MacAdd
        {
            get
            {
                return this.m_macAdd;
            }
            set
            {
                this.m_macAdd = value;
            }
        }

        /// <summary>
        /// Not declared on ServerLicense, so it is reachable only through a ServerLicenseImpl
        /// reference. XmlSerializer still writes it as an element whenever this class is
        /// serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ProductBundle", Namespace = "com.hp.autopassn.common.interfaces")]
        public String ProductBundle
        {
            get
            {
                return this.m_productBundle;
            }
            set
            {
                this.m_productBundle = value;
            }
        }

        /// <summary>
        /// Like ProductBundle, this exists only on this class and not on the abstract
        /// ServerLicense.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ClusterInfo", Namespace = "com.hp.autopassn.common.interfaces")]
        public String ClusterInfo
        {
            get
            {
                return this.m_clusterInfo;
            }
            set
            {
                this.m_clusterInfo = value;
            }
        }

        [System.Xml.Serialization.XmlElement("Annotation", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String Annotation
        {
            get
            {
                return this.m_annotation;
            }
            set
            {
                this.m_annotation = value;
            }
        }

        [System.Xml.Serialization.XmlElement("LicenseCreatedTime", Namespace = "com.hp.autopassn.common.interfaces")]
        public override long LicenseCreatedTime
        {
            get
            {
                return this.m_licenseCreatedTime;
            }
            set
            {
                this.m_licenseCreatedTime = value;
            }
        }

        [System.Xml.Serialization.XmlElement("LockedType", Namespace = "com.hp.autopassn.common.interfaces")]
        public override int LockedType
        {
            get
            {
                return this.m_lockedType;
            }
            set
            {
                this.m_lockedType = value;
            }
        }

        /// <summary>
        /// This string alone decides Equals, and it feeds hashCode when it is not null. Changing it
        /// on a licence already held in a list changes which entries List.Contains finds equal to
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RawLicense", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String RawLicense
        {
            get
            {
                return this.m_rawLicense;
            }
            set
            {
                this.m_rawLicense = value;
            }
        }

        /// <summary>
        /// The element name is written as ErrorMesage, spelt exactly as here, so both sides of the
        /// XML exchange must use that same name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ErrorMesage", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String ErrorMesage
        {
            get
            {
                return this.m_errorMesage;
            }
            set
            {
                this.m_errorMesage = value;
            }
        }

        [System.Xml.Serialization.XmlElement("ServerHostName", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String ServerHostName
        {
            get
            {
                return this.m_serverHostName;
            }
            set
            {
                this.m_serverHostName = value;
            }
        }

        [System.Xml.Serialization.XmlElement("UserName", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String UserName
        {
            get
            {
                return this.m_userName;
            }
            set
            {
                this.m_userName = value;
            }
        }

        [System.Xml.Serialization.XmlElement("ClientUniqueId", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String ClientUniqueId
        {
            get
            {
                return this.clientUniqueId;
            }
            set
            {
                this.clientUniqueId = value;
            }
        }

        /// <summary>
        /// Exists only on this class, with a field that lacks the m_ prefix the other fields use.
        /// XmlSerializer writes it under the element name given here.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RedundantServerHostName", Namespace = "com.hp.autopassn.common.interfaces")]
        public String RedundantServerHostName
        {
            get
            {
                return this.redundantServerHostName;
            }
            set
            {
                this.redundantServerHostName = value;
            }
        }

        /// <summary>
        /// Appends twelve fields with nothing between them: ints and longs as decimal text, null
        /// strings as nothing. Example: FeatureID 5, FeatureVersion "2.0" and every other field at
        /// its default give "5" + "2.0" + "0" + "-1" + "-1" + "-1" = "52.00-1-1-1", which cannot be
        /// split back into fields. LicenseType, LTU and RawLicense are not included.
        /// </summary>
        public override String ToString()
        {
            StringBuilder newsb = new StringBuilder();
            newsb.Append(this.m_featureID);
            newsb.Append(this.m_featureVersion);
            newsb.Append(this.m_featureDescription);
            newsb.Append(this.m_productNumber);
            newsb.Append(this.m_capacity);
            newsb.Append(this.m_licenseStartDate);
            newsb.Append(this.m_licenseCreatedTime);
            newsb.Append(this.m_ipAddress);
            newsb.Append(this.m_hostID);
            newsb.Append(this.m_userName);
            newsb.Append(this.m_annotation);
            newsb.Append(this.m_licenseExpiryPeriod);

            return newsb.ToString();
        }

        /// <summary>
        /// Starts at -1, so a licence with no port assigned reports -1 rather than a port number.
        /// </summary>
        public override int ServerPort
        {
            get
            {
                return this.m_serverPort;
            }
            set
            {
                this.m_serverPort = value;
            }
        }

        //////////////////////////////////////////////////////////////////
        // Equals() and hashCOde() methods should be implemented as LTU 
        // are associated per license. Also this is required, as 					
        // this is used for FeatureLicenses.Contains()
        //  in class FeatureLicense												
        //////////////////////////////////////////////////////////////////
        public override bool Equals(Object argServerLicenseObject)
        {
            // Return false in case of NULL, in precise FALSE in case 
            // comparable object is alien to ServerLicense object
            // in either case.

            bool retval = true;

            // A null argument is never equal.
            if (argServerLicenseObject == null)
            {
                retval = false;
            }
            else if (!this.GetType().Equals(argServerLicenseObject.GetType()))
            {
                // The exact runtime types must match. A subclass of ServerLicenseImpl, or any
                // other ServerLicense subclass, is never equal to this one, even with the same raw
                // licence.
                retval = false;
            }
            // Compare ServerLicense objects based on rawlicense only
            // Any other comparison will render it as unique object, of the same license type.
            else if (argServerLicenseObject is ServerLicense)
            {
                // Uses the static String.Equals, so the comparison is ordinal and case-sensitive,
                // and two licences whose RawLicense is null are equal. This branch is always
                // reached when the argument is non-null and of the same type, because such an
                // object is a ServerLicense.
                retval = String.Equals(((ServerLicense)argServerLicenseObject).RawLicense, this.RawLicense);
            }

            return retval;
        }

        /// <summary>
        /// The setter stores any int; only 0 and 1 have names, HTTP and HTTPS, on ServerLicense.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ServerProtocol", Namespace = "com.hp.autopassn.common.interfaces")]
        public override int ServerProtocol
        {
            get
            {
                return this.m_serverProtocol;
            }
            set
            {
                this.m_serverProtocol = value;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// This is not an override of GetHashCode, so only code that calls hashCode by name gets
        /// this value.
        /// </summary>
        public int hashCode()
        {
            int hashcode = 0;

            // There can be only one license with the same license
            // string.
            if (this.m_rawLicense != null)
            {
                // Uses the raw licence string's hash when one is set, matching Equals, which
                // compares only that string.
                hashcode = this.m_rawLicense.GetHashCode();
            }
            // This is to counter null license string. That is when 
            // license is constructed as a core instance of all the 
            // attribute rather than the license file/ string.
            else
            {
                // When RawLicense is null, hashes the feature ID and version joined by a colon.
                // For FeatureID 12 and FeatureVersion "1.0" the hashed text is "12:1.0", and a
                // null version gives "12:".
                hashcode = (this.m_featureID + ":" + this.m_featureVersion).GetHashCode();
            }

            return hashcode;
        }

        [System.Xml.Serialization.XmlElement("UOM", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String UOM
        {
            get
            {
                return this.m_UOM;
            }
            set
            {
                this.m_UOM = value;
            }
        }

        [System.Xml.Serialization.XmlElement("Attribute1", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String Attribute1
        {
            get
            {
                return this.m_Attribute1;
            }
            set
            {
                this.m_Attribute1 = value;
            }
        }

        [System.Xml.Serialization.XmlElement("Attribute2", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String Attribute2
        {
            get
            {
                return this.m_Attribute2;
            }
            set
            {
                this.m_Attribute2 = value;
            }
        }

        [System.Xml.Serialization.XmlElement("Attribute3", Namespace = "com.hp.autopassn.common.interfaces")]
        public override String Attribute3
        {
            get
            {
                return this.m_Attribute3;
            }
            set
            {
                this.m_Attribute3 = value;
            }
        }

        /// <summary>
        /// ClockExpiryEnabled
        /// </summary>
        [System.Xml.Serialization.XmlElement("ClockExpiryEnabled", Namespace = "com.hp.autopassn.common.interfaces")]
        public override bool ClockExpiryEnabled
        {
            // Starts true, so a licence that is never given this value reports clock expiry as
            // enabled. That includes one read from XML without a ClockExpiryEnabled element.
            get
            {
                return this.enable_clock_expiry;
            }
            set
            {
                this.enable_clock_expiry = value;
            }
        }

        /// <summary>
        /// ElapsedServerTimeInSeconds
        /// </summary>
        [System.Xml.Serialization.XmlElement("ElapsedTimeInSeconds", Namespace = "com.hp.autopassn.common.interfaces")]
        public override long ElapsedTimeInSeconds
        {
            get
            {
                // The XML element is named ElapsedTimeInSeconds, while the backing field is
                // elapsedServerTimeInSeconds, which starts at 0.
                return this.elapsedServerTimeInSeconds;
            }
            set
            {
                this.elapsedServerTimeInSeconds = value;
            }
        }
    }
}
