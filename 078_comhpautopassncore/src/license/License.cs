using System;
using System.IO;
using System.Collections.Generic;
using com.hp.autopassn.core.ls.web.service.bean;
using com.hp.autopassn.core.pdf.helper;
using Attribute = com.hp.autopassn.core.ls.web.service.bean.Attribute;
using com.hp.autopassn.common;
using com.hp.autopassn.common.util;
using com.hp.autopassn.util;
using com.hp.autopassn.services.crypto;
namespace com.hp.autopassn.core.license
{
	/// <summary>
	/// A licence of the licence file, the data store or the licence server: the fields of its
	/// licence string, the raw string itself and, once decrypted, its decrypted text. The fields are
	/// those of the web service's License; every date, count and capacity field defaults to
	/// -1 or 0, so callers can tell an unset value apart from a real one.
	/// </summary>
	[Serializable]
	public class License : ICloneable
	{
		/// <summary>Specifies the type of password granted by Vendor... (DEMO/PERM/TEMP) </summary>
		public const int IO_LICENSE = 0;
		
		/// <summary>Specifies type of password granted by Vendor... (DEMO/PERM/TEMP) </summary>
		public const int PERM_LICENSE = 1;
		
		/// <summary>Specifies type of password granted by Vendor... (DEMO/PERM/TEMP) </summary>
		public const int TEMP_LICENSE = 2;
		
		/// <summary>Specifies type of password granted by Vendor... (DEMO/PERM/TEMP) </summary>
		public const int EVAL_LICENSE = 3;
		
		/// <summary>Specifies type of password encrytion used... (OVKEY3/OVKEY4) </summary>
		public const int OVKEY3 = 3;
		
		/// <summary>Specifies type of password encrytion used... (OVKEY3/OVKEY4) </summary>
		public const int OVKEY4 = 4;
		
		/// <summary>Specifies that a license of type seat model </summary>
		public const int SEAT_LICENSE = 0;
		
		/// <summary>Specifies that a license of type floating model </summary>
		public const int FLOATING_LICENSE = 1;
		
		/// <summary>Specifies that a license of type consumable model </summary>
		public const int CONSUMABLE_LICENSE = 2;
		
		/// <summary>Specifies that this license should never expire ... </summary>
		public const long FOREVER = 900703;
		
		/// <summary>Specify a string representing the Feature version for which this license is allocated </summary>
		protected string strFeatureVersion = null;
		protected string strFeatureDescription;
		protected string strProductNumber;
		protected string strProductBundle;
		protected string strClusterInfo;
		protected string strAnnotation;
		protected string strErrorMesage;
		
		/// <summary>
		/// -1 marks password type, feature ID and encryption type as not yet set.
		/// </summary>
		protected int intPasswordType = - 1, intFeatureID = - 1, intEncryptionType = - 1;
		
		/// <summary>LTU represents the Licensed to use capacity for this password </summary>
		protected long intLTU = - 1;
		
		/// <summary>Capacity represents the maximum number of devices for which this password can be used. </summary>
		protected long m_capacity = 0;
		
		/// <summary> external start date for this license (represented in YYMMDD) </summary>
		protected long lngExtStartDate = - 1;
		
		
		/// <summary> external expiry date for this license (represented in YYMMDD) </summary>
		protected long lngExtExpDate = - 1;
		
		
		/// <summary> Represents the duration for which I/O passwords will be genrated per this license </summary>
		protected int intIODuration = - 1;
		
		/// <summary> Specifies whether an I/O start date is used </summary>
		protected bool bIOStartFlag = true;
		
		/// <summary> Start date for I/O password </summary>
		protected long lngIOStartDate = - 1;
		
		/// <summary> MAC address is used to uniquely identify the machine on the network
		/// licenses are locked by using MAC address and I/O password is based on this
		/// </summary>
		protected String m_deviceMacAdd = null;
		
		/// <summary> User Principal (CommonName) associated with the licence </summary>
		protected String m_userName = null;
		
		/// <summary> A signature applied to the OVKeygen License </summary>
		protected String m_signature = null;
		
		/// <summary> Creation time of this license </summary>
		protected long lngCreatedTime = - 1;
		/// <summary>
		/// Zero here means no actual capacity was given in the license.
		/// </summary>
		protected long m_actualCapacity = 0;
		
		/// <summary> the license model supported FLOATING/CONSUMABLE/SEAT </summary>
		protected int m_licenseModel = SEAT_LICENSE;
		
		protected String m_licenseID = null;
		
		/// <summary> Locked capacity of this license </summary>
		protected long m_lockedCapacity = 0;
		
		
		/// <returns> Gets the  Lookedcapacity for this License
		/// </returns>
		/// <param> the Finally Locked Capacity Within the Lic is fetched
		/// </param>
		[System.Xml.Serialization.XmlElement("m_lockedCapacity")]
		public virtual int LockedCapacity
		{
			// Casts the long field to int, so values above int.MaxValue wrap; use
			// LockedCapacityLong to keep the full range.
			get
			{
				return (int) m_lockedCapacity;
			}
			
			set
			{
				this.m_lockedCapacity = value;
			}
			
		}
		/// <summary> Gets the  Lookedcapacity for this License
		/// </summary>
		/// <returns> long Locked Capacity
		/// </returns>
		/// <param> the Finally Locked Capacity Within the Lic is fetched
		/// </param>
		public virtual long LockedCapacityLong
		{
			
			get
			{
				return m_lockedCapacity;
			}
			
			set
			{
				this.m_lockedCapacity = value;
			}
			
		}
		
		/// <summary> Licenses which have extd. param such as //lockedCapacity, licenseModel will have a special license objects.
		/// Enabler License will store licenseModel (license:enabler)
		/// CapacityLicense will store lockedCapacity (license:add-on:capacity)
		/// Then they will be saved inside this license object for future usage
		/// </summary>
		private EnablerLicense m_enablerLicense = new EnablerLicense();
		
		private CapacityLicense m_capacityLicense = new CapacityLicense();
		
		
		/// <returns> the enableer license object
		/// </returns>
		/// <param> the enablerLic
		/// </param>
		[System.Xml.Serialization.XmlElement("m_enablerLicense")]
		public virtual EnablerLicense EnablerLicense
		{
			get
			{
				return this.m_enablerLicense;
			}
			
			set
			{
				this.m_enablerLicense = value;
			}
			
		}
		
		/// <returns> the capacity license object
		/// </returns>
		/// <param> cname the capacityLicense
		/// </param>
		[System.Xml.Serialization.XmlElement("m_capacityLicense")]
		public virtual CapacityLicense CapacityLicense
		{
			get
			{
				return this.m_capacityLicense;
			}
			
			set
			{
				this.m_capacityLicense = value;
			}
			
		}
		
		
		protected bool isLicenseValid = false;
		
		/// <returns> Returns whether the data validation passed...
		/// </returns>
		/// <param> forcefully sets the flag
		/// </param>
		[System.Xml.Serialization.XmlElement("isValid")]
		public virtual bool isValid
		{
			get
			{
				return isLicenseValid;
			}
			
			set
			{
				this.isLicenseValid = value;
			}
		}
		
		/// <summary>The format of the licence string.</summary>
		public LicenseFormat licenseFormat = LicenseFormat.VERSION_TWO;
		
		/// <summary>Specifies the license model to which this license object is to be adhering to
		/// default value = SEAT
		/// </summary>
		/// <returns> the license Model
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_licenseModel")]
		public int LicenseModel
		{
			get
			{
				return m_licenseModel;
			}
			
			set
			{
				this.m_licenseModel = value;
			}
			
		}
		[System.Xml.Serialization.XmlElement("m_errorMesage")]
		public virtual string ErrorMessage
		{
			get
			{
				return strErrorMesage;
			}
			
			set
			{
				this.strErrorMesage = value;
			}
			
		}
		
		/// <returns> Provides the password type of this license object
		/// </returns>
		/// <param> the passwordType to be set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_passwordType")]
		public virtual int PasswordType
		{
			get
			{
				return intPasswordType;
			}
			
			set
			{
				this.intPasswordType = value;
			}
			
		}
		/// <returns> Provides the feature Id of this license object
		/// </returns>
		/// <param> the featureID to be set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_featureID")]
		public virtual int FeatureID
		{
			get
			{
				return intFeatureID;
			}
			
			set
			{
				this.intFeatureID = value;
			}
			
		}
		
		/// <returns> Provides the feature Version of this license object
		/// May be an empty string
		/// </returns>
		/// <param> the featureVersion to be set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_featureVersion")]
		public virtual string FeatureVersion
		{
			get
			{
				return strFeatureVersion;
			}
			
			set
			{
				this.strFeatureVersion = value;
			}
			
		}
		/// <returns> the productNumber
		/// </returns>
		/// <param> the productNumber to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_productNumber")]
		public virtual string ProductNumber
		{
			get
			{
				return strProductNumber;
			}
			
			set
			{
				this.strProductNumber = value;
			}
			
		}
		/// <returns> Provides the encryption type of this license object
		/// </returns>
		/// <param> the encryptionType to be set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_encryptionType")]
		public virtual int EncryptionType
		{
			get
			{
				return intEncryptionType;
			}
			
			set
			{
				this.intEncryptionType = value;
			}
			
		}
		
		/// <summary> Specifies description of feature
		/// </summary>
		/// <returns> description
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_featureDescription")]
		public virtual string FeatureDescription
		{
			get
			{
				return strFeatureDescription;
			}
			
			set
			{
				this.strFeatureDescription = value;
			}
			
		}
		/// <returns> Provides the LTU of this license object
		/// </returns>
		/// <param> the ltu to be set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_ltu")]
		public virtual int LTU
		{
			// Narrowing cast: an LTU beyond the int range comes back truncated. LTULong returns
			// the stored value unchanged.
			get
			{
				return (int) intLTU;
			}
			
			set
			{
				this.intLTU = value;
			}
			
		}
		public virtual long LTULong
		{
			
			get
			{
				return intLTU;
			}
			
			set
			{
				this.intLTU = value;
			}
			
		}
		
		/// <summary> Return 0 if all locally managed devices can unlock permanent password
		/// value and default = 0
		/// </summary>
		/// <returns> the capacity
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_capacity")]
		public virtual int Capacity
		{
			// Same narrowing as LTU: 3000000000 stored through CapacityLong reads back here as a
			// negative int.
			get
			{
				return (int) m_capacity;
			}
			
			set
			{
				this.m_capacity = value;
			}
			
		}
		public virtual long CapacityLong
		{
			
			get
			{
				return m_capacity;
			}
			
			set
			{
				this.m_capacity = value;
			}
			
		}
		
		/// <summary> Return 0 if actual capacity is not given in license for identifying the copies.
		/// </summary>
		/// <returns> the actual capacity
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_actualCapacity")]
		public virtual int ActualCapacity
		{
			get
			{
				return (int) m_actualCapacity;
			}
			
			set
			{
				this.m_actualCapacity = value;
			}
			
		}
		public virtual long ActualCapacityLong
		{
			
			get
			{
				return m_actualCapacity;
			}
			
			set
			{
				this.m_actualCapacity = value;
			}
			
		}
		
		/// <summary> Specify external expiry date
		/// Represents the date till which a permanent password will expire
		/// </summary>
		/// <returns> the passwordExpires
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_extExpDate")]
		public virtual long ExtExpiryDate
		{
			get
			{
				return lngExtExpDate;
			}
			
			set
			{
				this.lngExtExpDate = value;
			}
			
		}
		
		
		/// <summary> Specify external start date
		/// </summary>
		/// <returns> the start date
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_extStartDate")]
		public virtual long ExtStartDate
		{
			get
			{
				return lngExtStartDate;
			}
			
			set
			{
				this.lngExtStartDate = value;
			}
			
		}
		
		
		/// <summary> Specify the duration for temporary password
		/// Represents the number of days by which a temporary password will expire
		/// </summary>
		/// <returns> the ioDuration
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_ioDuration")]
		public virtual int IODuration
		{
			get
			{
				return intIODuration;
			}
			
			set
			{
				this.intIODuration = value;
			}
			
		}
		/// <returns> the ioStartDate
		/// </returns>
		/// <param> the ioStartDate to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_ioStartDate")]
		public virtual long IOStartDate
		{
			get
			{
				return lngIOStartDate;
			}
			
			set
			{
				this.lngIOStartDate = value;
			}
			
		}
		
		/// <returns> Returns the first IPAddress available.
		/// returns blank string if ip address is not available in a list.
		/// </returns>
		/// <param> the IPAddress to add to the IP List.
		/// </param>
		public virtual string IPAddress
		{
			
			get
			{
				// Returns an empty string, not null, when the list is empty or its first entry is
				// null, unlike HostID, DeviceID and CloudID.
				if (m_ipAddresses != null && m_ipAddresses.Count > 0)
				{
					if (m_ipAddresses[0] == null) return "";
					return m_ipAddresses[0];
				}
				return "";
			}
			
			set
			{
				// The setter appends to the list instead of replacing it, and ignores null or
				// blank input. Setting it twice leaves two entries, with the first still returned
				// by the getter.
				if (value != null && value.Trim().Length > 0)
				{
					m_ipAddresses.Add(value.ToString());
				}
			}
			
		}
		/// <summary>
		/// Initialised here so the appending setters never meet a null list. The IPAddresses setter
		/// replaces it with a filtered copy.
		/// </summary>
		protected List<string> m_ipAddresses = new List<string>();
		
		/// <summary> returns default (first value) if multiple strings are given
		/// please use HostIDs in case multiple values are given.
		/// </summary>
		/// <returns> HostId for this license.
		/// Returns null if vlaue is not set.
		/// </returns>
		/// <param> the HostId to be added in the license.
		/// </param>
		public virtual string HostID
		{
			get
			{
				if (m_hostIDs != null && m_hostIDs.Count > 0)
				{
					return m_hostIDs[0];
				}
				return null;
			}
			
			set
			{
				// Appends to the list and skips null or whitespace-only values; use HostIDs to
				// replace the whole list.
				if (value != null && value.Trim().Length > 0)
				{
					m_hostIDs.Add(value.ToString());
				}
			}
			
		}
		protected List<string> m_hostIDs = new List<string>();
		
		/// <returns> First value of DeviceIDs
		/// </returns>
		/// <param> adding DeviceID to the list.
		/// </param>
		public virtual string DeviceID
		{
			get
			{
				if (m_deviceIDs != null && m_deviceIDs.Count > 0)
				{
					return m_deviceIDs[0];
				}
				return null;
			}
			
			set
			{
				if (value != null && value.Trim().Length > 0)
				{
					m_deviceIDs.Add(value.ToString());
				}
			}
			
		}
		protected List<string> m_deviceIDs = new List<string>();
		
		/// <summary> Using first default value provided
		/// please use CloudIDs incase multiple values are requested.
		/// </summary>
		/// <returns> first Cloud ID in the list
		/// </returns>
		/// <param> Cloud ID to add to the list
		/// </param>
		public System.String CloudID
		{
			get
			{
				if (m_cloudIDs != null && m_cloudIDs.Count > 0)
				{
					return m_cloudIDs[0];
				}
				return null;
			}
			
			set
			{
				if (value != null && value.Trim().Length > 0)
				{
					m_cloudIDs.Add(value.ToString());
				}
			}
			
		}
		protected List<string> m_cloudIDs = new List<string>();
		
		/// <summary> gives set of mac addresses supported by this license</summary>
		/// <deprecated> Use CloudID instead which support alphanumeric IDs and is more flexible.
		/// </deprecated>
		[System.Xml.Serialization.XmlElement("m_macAdds")]
		public System.Collections.Generic.List<string> MacAdds
		{
			get
			{
				return m_macAdds;
			}
			
			set
			{
				// Builds a new list from the non-blank entries, so a null or empty input leaves an
				// empty list, never null. A null element inside the input throws on Trim.
				System.Collections.Generic.List<string> refinedMacLst = new System.Collections.Generic.List<string>();
				if (value != null && value.Count > 0)
				{
					foreach (System.String str in value)
					{
						if (str.Trim().Length > 0)
						{
							refinedMacLst.Add(str);
						}
					}
				}
				this.m_macAdds = refinedMacLst;
			}
			
		}
		protected List<string> m_macAdds = new System.Collections.Generic.List<string>();
		
		/// <summary> gives the first device mac address; falls back to the first cloud id if it is blank </summary>
		/// <returns> mac address
		/// </returns>
		/// <param> the mac address to be set on object
		/// </param>
		public virtual String MACAdd
		{
			get
			{
				if (m_macAdds != null && m_macAdds.Count > 0)
				{
					String macAdd = m_macAdds[0];
                    // If the first MAC entry is blank, the first cloud ID is returned instead. An
                    // empty MAC list returns null, even when cloud IDs exist.
                    if (macAdd == null || macAdd.Length == 0 || macAdd.Trim().Length <= 0)
                    {
                        // mac add not present. should check cloud ids.
                        if (m_cloudIDs != null && m_cloudIDs.Count > 0)
                        {
                            return m_cloudIDs[0];
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
					    return macAdd;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				// Appends like the other single-value setters, so the getter keeps returning the
				// first MAC added.
				if (value != null && value.Trim().Length > 0)
				{
					m_macAdds.Add(value);
				}
				
			}
			
		}
		
		/// <returns> the user name
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_userName")]
		public virtual string UserName
		{
			get
			{
				return m_userName;
			}
			
			set
			{
				this.m_userName = value;
			}
			
		}
		
		/// <summary> product bundle... will have seperators such as ^ or _ or - based on calling class</summary>
		/// <returns> the ProductBundle
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_productBundle")]
		public virtual string ProductBundle
		{
			get
			{
				return strProductBundle;
			}
			
			set
			{
				this.strProductBundle = value;
			}
			
		}
		
		/// <summary> Specify Cluster information...</summary>
		/// <returns> the clusterInfo
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_clusterInfo")]
		public virtual string ClusterInfo
		{
			get
			{
				return strClusterInfo;
			}
			
			set
			{
				this.strClusterInfo = value;
                // Only the first underscore-separated token is checked; "APSC_xyz" in any case
                // sets isApscGenerated. The flag is never cleared when a different value is set
                // later.
                SupportClass.Tokenizer st = new SupportClass.Tokenizer(strClusterInfo, "_");
				if (st.HasMoreTokens())
				{
					String cType = st.NextToken();
					
					if (cType.ToUpper().Equals("APSC".ToUpper()))
					{
						isApscGenerated = true;
					}
				}
			}
			
		}
		/// <summary> Specify Annotation</summary>
		/// <returns> the annotation
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_annotation")]
		public virtual string Annotation
		{
			get
			{
				return strAnnotation;
			}
			
			set
			{
				this.strAnnotation = value;
			}
			
		}
		
		/// <summary> CreatedTime</summary>
		/// <returns> the createdtime
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_createdTime")]
		public virtual long CreatedTime
		{
			get
			{
				return lngCreatedTime;
			}
			
			set
			{
				this.lngCreatedTime = value;
			}
			
		}
		
		/// <summary> signature for the super set of all given parameters...</summary>
		/// <returns> the signature
		/// </returns>
		/// <param> the signature
		/// </param>
		[System.Xml.Serialization.XmlElement("m_signature")]
		public String Signature
		{
			get
			{
				return m_signature;
			}
			
			set
			{
				this.m_signature = value;
			}
			
		}
		/// <returns> the lockedType
		/// </returns>
		/// <param> the lockedType to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_lockedType")]
		public virtual int LockedType
		{
			get
			{
				// An empty list makes the indexer throw, and that is turned into -1 here.
				try
				{
					return lockedType[0];
				}
				catch (System.Exception)
				{
					return - 1;
				}
			}
			
			set
			{
				// Appends rather than replaces, so the getter keeps reporting the first type ever
				// added.
				lockedType.Add(value);
			}
			
		}
		
		public virtual System.Collections.Generic.List<int> LockedTypeList
		{
			get
			{
				return lockedType;
			}
			
			set
			{
				this.lockedType = value;
			}
			
		}
		[System.Xml.Serialization.XmlElement("m_rawLicense")]
		public virtual string RawLicense
		{
			get
			{
				return m_rawLicense;
			}
			
			set
			{
				// Trims on store; a null value throws NullReferenceException.
				this.m_rawLicense = value.Trim();
			}
			
		}
		
		protected int intIODaysRemaining = - 1;

		/// <returns> num of Days remaining.
		/// </returns>
		/// <param> the number of days to be set to on the license.
		/// </param>
		[System.Xml.Serialization.XmlElement("m_ioDaysRemaining")]
		public virtual int IODaysRemaining
		{
			get
			{
				return intIODaysRemaining;
			}
			
			set
			{
				this.intIODaysRemaining = value;
			}
			
		}
		
		/// <returns> decrypted license
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_decryptedLicense")]
		public virtual string DecryptedLicense
		{
			// Read-only, so XmlSerializer does not restore it when deserializing.
			get{return decryptedLicense;}	
		}
		[System.Xml.Serialization.XmlElement("isDecrypted")]
		public bool isDecrypted = false;
        protected string decryptedLicense = null;
		protected string DataSourceType = null;
		
		[System.Xml.Serialization.XmlElement("m_dataSourceType")]
		public virtual string SetDataSourceType
		{
			
			// Write-only property; XmlSerializer needs a getter to write this element out.
			set
			{
				DataSourceType = value;
			}
			
		}
		/// <returns> io start flag.
		/// </returns>
		[System.Xml.Serialization.XmlElement("isIOStartFlag")]
		public virtual bool BIOStartFlag
		{
			get
			{
				return bIOStartFlag;
			}
			
			set
			{
				this.bIOStartFlag = value;
			}
			
		}
		/// <returns> the syncFlag
		/// </returns>
		/// <param> the syncFlag to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_syncFlag")]
		public virtual string SyncFlag
		{
			get
			{
				return syncFlag;
			}
			
			set
			{
				this.syncFlag = value;
			}
			
		}
		
		protected String syncFlag = Constants.LICENSE_DEFAULT;
		
		/// <returns> true if generated by apsc.
		/// </returns>
		[System.Xml.Serialization.XmlElement("isApscGenerated")]
		public bool IsApscGenerated
		{
			// No setter. The value changes only through the ClusterInfo and SystemName setters, so
			// it is not read back from XML.
			get
			{
				return isApscGenerated;
			}
			
		}
		
		/// <returns> APSC Licens ID
		/// </returns>
		[System.Xml.Serialization.XmlElement("m_licenseID")]
		public virtual String LicenseID
		{
			get
			{
				return m_licenseID;
			}
			
			set
			{
				this.m_licenseID = value;
			}
			
		}
		[System.Xml.Serialization.XmlElement("m_ipAddresses")]
		public System.Collections.Generic.List<string> IPAddresses
		{
			get
			{
				return m_ipAddresses;
			}
			
			set
			{
				// Same filtering as MacAdds: the stored list is never null, and it drops
				// whitespace-only entries.
				System.Collections.Generic.List<string> refinedLst = new System.Collections.Generic.List<string>();
				if (value != null && value.Count > 0)
				{
					foreach (System.String str in value)
					{
						if (str.Trim().Length > 0)
						{
							refinedLst.Add(str);
						}
					}
				}
				this.m_ipAddresses = refinedLst;
			}
			
		}
		
		/// <summary> Host id tag allows multiple values.
		/// </summary>
		/// <returns> collection of hostids
		/// </returns>
		/// <param> A lost of host_IDs
		/// </param>
		[System.Xml.Serialization.XmlElement("m_hostIDs")]
		public System.Collections.Generic.List<string> HostIDs
		{
			get
			{
				return m_hostIDs;
			}
			
			set
			{
				System.Collections.Generic.List<string> refinedLst = new System.Collections.Generic.List<string>();
				if (value != null && value.Count > 0)
				{
					foreach (System.String str in value)
					{
						if (str.Trim().Length > 0)
						{
							refinedLst.Add(str);
						}
					}
				}
				this.m_hostIDs = refinedLst;
			}
			
		}
		
		/// <returns> deviceIds
		/// </returns>
		/// <param> deviceIds
		/// </param>
		[System.Xml.Serialization.XmlElement("m_deviceIDs")]
		public System.Collections.Generic.List<string> DeviceIDs
		{
			get
			{
				return m_deviceIDs;
			}
			
			set
			{
				System.Collections.Generic.List<string> refinedLst = new System.Collections.Generic.List<string>();
				if (value != null && value.Count > 0)
				{
					foreach (System.String str in value)
					{
						if (str.Trim().Length > 0)
						{
							refinedLst.Add(str);
						}
					}
				}
				this.m_deviceIDs = refinedLst;
			}
			
		}
		
		/// <summary> Set of LMS generated licenses are:
		///LORD - Lock on registered device
		///LOVM - Lock on virtual machine
		///LOPC - Lock on physical device
		/// </summary>
		/// <returns> cloudIDs
		/// </returns>
		/// <param> the cloudIDs to set to the License
		/// </param>
		[System.Xml.Serialization.XmlElement("m_cloudIDs")]
		public System.Collections.Generic.List<string> CloudIDs
		{
			get
			{
				return m_cloudIDs;
			}
			
			set
			{
				System.Collections.Generic.List<string> refinedLst = new System.Collections.Generic.List<string>();
				if (value != null && value.Count > 0)
				{
					foreach (System.String str in value)
					{
						if (str.Trim().Length > 0)
						{
							refinedLst.Add(str);
						}
					}
				}
				this.m_cloudIDs = refinedLst;
			}
			
		}
		/// <summary> Secret key of the native cloud client browser.
		/// </summary>
		[System.Xml.Serialization.XmlElement("m_secretKey")]
		public string m_secretKey = null;
		/// <summary> Public key input stream.</summary>
		[System.Xml.Serialization.XmlElement("m_publicKInputStream")]
		public System.IO.Stream m_publicKInputStream = null;
		/// <summary>
		/// Becomes true when ClusterInfo starts with the token APSC or SystemName equals
		/// NON-PRODUCTION, ignoring case.
		/// </summary>
		private bool isApscGenerated = false;
		private int m_validfordays = - 1;
		[System.Xml.Serialization.XmlElement("cryptoType")]
		public int cryptoType = 0;
		
		/// <summary> Set Valid For Number of Days</summary>
		/// <param> the validfordays to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_validfordays")]
		public int Days
		{
			get
			{
				return m_validfordays;
			}
			
			set
			{
				this.m_validfordays = value;
			}
			
		}
		private int m_validformonths = - 1;
		
		/// <summary> Number of Months for Valid For Period</summary>
		/// <param> the validformonths to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_validformonths")]
		public int Months
		{
			get
			{
				return m_validformonths;
			}
			
			set
			{
				this.m_validformonths = value;
			}
			
		}
		private int m_validfoyears = - 1;
		
		/// <summary> Number of Years for Valid For Period</summary>
		/// <param> the validfoyears to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_validfoyears")]
		public int Years
		{
			get
			{
				return m_validfoyears;
			}
			
			set
			{
				this.m_validfoyears = value;
			}
			
		}
		private System.String m_uom = "";
		
		/// <summary> Unit of Measure</summary>
		/// <param> the uom to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_uom")]
		public System.String Uom
		{
			get
			{
				return m_uom;
			}
			
			set
			{
				this.m_uom = value;
			}
			
		}
		private System.String m_systemName = "";
		
		/// <summary> System Name</summary>
		/// <param> the systemName to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_systemName")]
		public System.String SystemName
		{
			get
			{
				return m_systemName;
			}
			
			set
			{
				this.m_systemName = value;
				// A null value throws here, after the field has already been assigned. The match
				// ignores case and only sets the flag, never clears it.
				if (value.ToUpper().Equals("NON-PRODUCTION"))
				{
					isApscGenerated = true;
				}
			}
			
		}
		private System.String m_purpose = "";
		
		/// <summary> Purpose for License Creation</summary>
		/// <param> the purpose to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_purpose")]
		public System.String Purpose
		{
			get
			{
				return m_purpose;
			}
			
			set
			{
				this.m_purpose = value;
			}
			
		}
		private System.String m_orderID = "";
		
		/// <summary> Order ID</summary>
		/// <param> the OrderID to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_orderID")]
		public System.String OrderID
		{
			get
			{
				return m_orderID;
			}
			
			set
			{
				this.m_orderID = value;
			}
			
		}
		private System.String m_SAID = "";
		
		/// <summary> SA ID</summary>
		/// <param name="SAID">the SAID to set</param>
		
		[System.Xml.Serialization.XmlElement("m_SAID")]
		public System.String SAID
		{
			get
			{
				return m_SAID;
			}
			
			set
			{
				this.m_SAID = value;
			}
		}
		
		//
		//countries, regions & continents
		//
		
		private System.Collections.Generic.List<System.String> m_countries = new System.Collections.Generic.List<System.String>();
		
		/// <param> the countries to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_countries")]
		public System.Collections.Generic.List<string> Countries
		{
			get
			{
				return m_countries;
			}
			
			set
			{
				// Stored as given, null included, unlike the ID list setters, which filter.
				this.m_countries = value;
			}
			
		}
		private System.Collections.Generic.List<System.String> m_regions = new System.Collections.Generic.List<System.String>();
		
		/// <param> the regions to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_regions")]
		public System.Collections.Generic.List<string> Regions
		{
			get
			{
				return m_regions;
			}
			
			set
			{
				this.m_regions = value;
			}
			
		}
		private System.Collections.Generic.List<System.String> m_continents = new System.Collections.Generic.List<System.String>();
		
		/// <param> the continents to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_continents")]
		public System.Collections.Generic.List<string> Continents
		{
			get
			{
				return m_continents;
			}
			
			set
			{
				this.m_continents = value;
			}
			
		}
		
		//
		// Machines
		//
		
		private System.Collections.Generic.List<System.String> m_machinesBlocked = new System.Collections.Generic.List<System.String>();
		
		/// <param> the machinesBlocked to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_machinesBlocked")]
		public System.Collections.Generic.List<string> MachinesBlocked
		{
			get
			{
				return m_machinesBlocked;
			}
			
			set
			{
				this.m_machinesBlocked = value;
			}
			
		}
		private System.Collections.Generic.List<System.String> m_machinesAllowed = new System.Collections.Generic.List<System.String>();
		
		/// <param> the machinesAllowed to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_machinesAllowed")]
		public System.Collections.Generic.List<string> MachinesAllowed
		{
			get
			{
				return m_machinesAllowed;
			}
			
			set
			{
				this.m_machinesAllowed = value;
			}
			
		}
		private System.Collections.Generic.List<System.String> m_supportedOS = new System.Collections.Generic.List<System.String>();
		
		/// <param> the supportedOS to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_supportedOS")]
		public System.Collections.Generic.List<string> SupportedOS
		{
			get
			{
				return m_supportedOS;
			}
			
			set
			{
				this.m_supportedOS = value;
			}
			
		}
		
		
		/// <summary> List of Overrides License</summary>
		private System.Collections.Generic.List<System.String> m_overridesLicenseList = new System.Collections.Generic.List<System.String>();
		
		/// <param> the overridesLicenseList to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_overridesLicenseList")]
		public System.Collections.Generic.List<string> OverridesLicenseList
		{
			get
			{
				return m_overridesLicenseList;
			}
			
			set
			{
				this.m_overridesLicenseList = value;
			}
			
		}
		private System.Collections.Generic.List<System.String> m_dependsOnLicenseList = new System.Collections.Generic.List<System.String>();
		
		/// <param> the dependsOnLicenseList to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_dependsOnLicenseList")]
		public System.Collections.Generic.List<string> DependsOnLicenseList
		{
			get
			{
				return m_dependsOnLicenseList;
			}
			
			set
			{
				this.m_dependsOnLicenseList = value;
			}
			
		}
		
		/// <summary>
		/// Starts as an empty array so the serializer writes an empty m_attibuteList element
		/// instead of leaving it out.
		/// </summary>
		private Dictionary<string, List<string>> m_attibuteList = new Dictionary<string, List<string>>();
		
		/// <param> the attibuteList to set
		/// </param>
		[System.Xml.Serialization.XmlIgnore]
		public Dictionary<string, List<string>> AttibuteList
		{
			get
			{
				return m_attibuteList;
			}
			
			set
			{
				this.m_attibuteList = value;
			}
			
		}
		private long m_gracePeriod = - 1;
		
		/// <param> the gracePeriod to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_gracePeriod")]
		public long GracePeriod
		{
			get
			{
				return m_gracePeriod;
			}
			
			set
			{
				this.m_gracePeriod = value;
			}
			
		}
		private long m_graceCapacity = - 1;
		
		/// <param> the graceCapacity to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_graceCapacity")]
		public long GraceCapacity
		{
			get
			{
				return m_graceCapacity;
			}
			
			set
			{
				this.m_graceCapacity = value;
			}
			
		}
		private System.String m_gracePeriodType = "";
		
		/// <param> the gracePeriodType to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_gracePeriodType")]
		public System.String GracePeriodType
		{
			get
			{
				return m_gracePeriodType;
			}
			
			set
			{
				this.m_gracePeriodType = value;
			}
			
		}
		private System.String m_graceCapacityType = "";
		
		/// <param> the graceCapacityType to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_graceCapacityType")]
		public System.String GraceCapacityType
		{
			get
			{
				return m_graceCapacityType;
			}
			
			set
			{
				this.m_graceCapacityType = value;
			}
			
		}
		private int m_subscriptionRenewalPeriod = - 1;
		
		/// <param> the subscriptionRenewalPeriod to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_subscriptionRenewalPeriod")]
		public int SubscriptionRenewalPeriod
		{
			get
			{
				return m_subscriptionRenewalPeriod;
			}
			
			set
			{
				this.m_subscriptionRenewalPeriod = value;
			}
			
		}
		private System.String m_subscriptionRenewalPeriodType = "";
		
		/// <param> the subscriptionRenewalPeriodType to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_subscriptionRenewalPeriodType")]
		public System.String SubscriptionRenewalPeriodType
		{
			get
			{
				return m_subscriptionRenewalPeriodType;
			}
			
			set
			{
				this.m_subscriptionRenewalPeriodType = value;
			}
			
		}
		
		/// <summary>============================================
		/// Format Version and License Version related Fields
		/// ============================================
		/// </summary>
		protected String m_productVersion = "";
		
		private System.String m_licenseVersion = "";
		[System.Xml.Serialization.XmlElement("m_productVersion")]
		public String ProductVersion
		{
			get
			{
				return m_productVersion;
			}
			
			set
			{
				this.m_productVersion = value;
			}
			
		}
		
		/// <summary>================================================
		///version of the license(v1.3/v2.0/v3.0..and so on)
		/// ================================================
		/// </summary>
		/// <returns> licenseVersion
		/// </returns>
		/// <param> the licenseVersion to set
		/// </param>
		[System.Xml.Serialization.XmlElement("m_licenseVersion")]
		public String LicenseVersion
		{
			get
			{
				return m_licenseVersion;
			}
			
			set
			{
				this.m_licenseVersion = value;
			}
			
		}
		/// <summary>
		/// Backs both LockedType, which appends and reads the first entry, and LockedTypeList,
		/// which replaces the whole list.
		/// </summary>
		private System.Collections.Generic.List<int> lockedType = new System.Collections.Generic.List<int>();

		
		/// <summary> Raw license.</summary>
		protected System.String m_rawLicense = null;
		
		/// <summary>Password type a trial (instant-on) feature's licence is handled under.</summary>
		public const int NON_IO = 100;

		public License()
		{
		}

		/// <summary>A copy of <c>argLicense</c>, its enabler and capacity licences copied too.</summary>
		public License(License argLicense)
		{
			copyFrom(argLicense);
			m_enablerLicense = new EnablerLicense(argLicense.m_enablerLicense);
			m_capacityLicense = new CapacityLicense(argLicense.m_capacityLicense);
		}

		/// <summary>A licence known by its licence string only, until it is decrypted.</summary>
		public License(string argRawLicense)
		{
			RawLicense = argRawLicense;
		}

		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>Whether this is an instant-on (trial) licence.</summary>
		public virtual bool IOLicense
		{
			get { return intPasswordType == IO_LICENSE; }
		}

		public virtual string getRawLicense()
		{
			return m_rawLicense;
		}

		public virtual void setRawLicense(string argRawLicense)
		{
			RawLicense = argRawLicense;
		}

		public virtual int getLicenseModel()
		{
			return m_licenseModel;
		}

		public virtual void setLicenseModel(int argLicenseModel)
		{
			m_licenseModel = argLicenseModel;
		}

		/// <summary>Whether the licence's expiry date lies before <c>argDate</c>; FOREVER never expires.</summary>
		public virtual bool hasExpired(DateTime argDate)
		{
			if (lngExtExpDate == FOREVER || lngExtExpDate < 0)
			{
				return false;
			}
			return AutopassNDate.GetSecondsFromEpoch(argDate) > lngExtExpDate;
		}

		/// <summary>
		/// Decrypts and verifies the raw licence string with the crypto library and takes over the
		/// fields it carries. A licence that does not verify throws the library's CryptoException.
		/// </summary>
		public virtual void decrypt()
		{
			License decrypted = HPCrypto.decryptLicense(m_rawLicense, cryptoType);
			string raw = m_rawLicense;
			copyFrom(decrypted);
			m_rawLicense = raw;
			isDecrypted = true;
		}

		public virtual void addCapacityLicense(License argLicense)
		{
			m_capacityLicense.LicenseList.Add(argLicense);
		}

		public virtual void addEnablerLicense(License argLicense)
		{
			m_enablerLicense.LicenseList.Add(argLicense);
		}

		public virtual void copyCapacityLicense(CapacityLicense argCapacityLicense)
		{
			m_capacityLicense = new CapacityLicense(argCapacityLicense);
		}

		public virtual void copyEnablerLicense(EnablerLicense argEnablerLicense)
		{
			m_enablerLicense = new EnablerLicense(argEnablerLicense);
		}

		/// <summary>The format of a licence the web service describes: OvKey4, HP licence (version two) or AP licence (version three).</summary>
		public static LicenseFormat toLicenseFormat(LicenseForToken.licenseFormat argFormat)
		{
			switch (argFormat)
			{
				case LicenseForToken.licenseFormat.OVKEY4: return LicenseFormat.licenseFormat_OvKey4;
				case LicenseForToken.licenseFormat.APLICENSE: return LicenseFormat.VERSION_THREE;
				default: return LicenseFormat.VERSION_TWO;
			}
		}

		/// <summary>Takes over every field of <c>argLicense</c> (lists are shared, as the setters do).</summary>
		private void copyFrom(License argLicense)
		{
			for (Type type = typeof(License); type != null && type != typeof(object); type = type.BaseType)
			{
				foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
				{
					field.SetValue(this, field.GetValue(argLicense));
				}
			}
		}

		/// <summary>The formats a licence string comes in.</summary>
		public enum LicenseFormat
		{
			VERSION_ONE,
			VERSION_TWO,
			VERSION_THREE,
			IPF_LICENSE,
			licenseFormat_OvKey3Password,
			licenseFormat_OvKey4,
			licenseFormat_perpetual
		}
	}
}
