/*
 * Holds one product definition's settings as mutable properties, most of them plain get/set pairs
 * over private fields with no checks, so lists are stored and returned by reference. Identity
 * comes only from getUniqueProductDefinitionKey, which joins PdfId, PdfCurrentVersion, ProductCode
 * and ProductCurrentVersionStr; both equals overloads compare those keys and nothing else. The IO
 * remaining-data map is filled through setIORemainingData and read back through
 * getIORemainingData. Some state has two accessors over one field, for example NodeType and
 * getNodeType/setNodeType both use m_nodeType. The lowercase equals does not override
 * Object.Equals or GetHashCode, so hash-based collections and == still compare references.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf.helper;

namespace com.hp.autopassn.core.pdf
{
	/// <summary>
	/// Holds the product Definition file information both .pd (populated) and .pdp (populated with transient fields and     
	/// and object like map, reservation information). </summary>
	/// <seealso cref= com.hp.autopassn.core.pdf.ProductDefinitionCacheFactory
	/// </seealso>
	public class ProductDefinition
	{
		/// <summary>
		/// Part of the unique key, where it is printed with the "0.0" pattern in the invariant
		/// culture, so 1.0f becomes "1.0" and 11.5f becomes "11.5"; versions that differ only past
		/// the first decimal, such as 1.0 and 1.04, give the same key text.
		/// </summary>
		private float m_pdfCurrentVersion;

		private int m_pdfId;

		private bool m_isPdfBundled;

		private bool m_isProductTypeOEM;

		private string m_productFamily;

		private string m_productFamilyVersion;

		private string m_productCode;

		private string m_productDescription;

		private string m_productCurrentVersionstr;

		private string m_productVersion;

		private List<string> m_platformsSupported;

		private string m_defaultLanguageCode;

		private string m_defaultCountryCode;

		private List<CultureInfo> m_localesSupported;

		/// <summary>
		/// Starts null and is shared by the NodeType property and getNodeType/setNodeType, so a
		/// write through either one replaces the list that both of them return.
		/// </summary>
		private List<string> m_nodeType = null;

		private List<string> m_nodeTypeValidation = null;

		private bool m_isClusteringAllowed;

		private string m_blSign;

		private bool m_entitlementRerquiredIndicator;

		private string m_softwareCreator;

		private string m_softwareLicensor;

		private int m_softwareId;

		private string m_tagCreator;

		private bool m_isIOAllowed;

		private bool m_isSubscriptionEnabled;

		private int m_ioDuration;

		private bool m_isIOFirstUse;

		private List<string> m_ioPasswords;

		private List<string> m_ioFeatures;

		/// <summary>
		/// Storel ist the ["OnOff","AggregateWithUsage"] features belongs to this pd ["featureId:versionId","AggregateWithUsageFeatureId:usage"].
		/// eg: {"173:0.0:1","274:0.1:2","3:0.2:2"} 
		/// Where 173:0.0:1 states "OnOff feature ID 173 onward and those have version 0.0, as 1 is the usage count for that feature". 
		/// With this help IO check can be performed.
		/// </summary>
		private List<Feature> m_ioFeaturesList;

		private string m_ioImplicitFeature;

		private List<string> m_ioObsoleteFeatures;

		private List<string> m_ioNotIOFeatures;

		private List<string> m_ipv4Filters;

		private List<string> m_ipv6Filters;

		private List<Feature> m_features;

		private List<Feature> m_allExpFeatures;

		private int m_commuterNoDaysPerPDF;

		private Dictionary<int, List<Rule>> m_rules;

		/*
	 * 3 types of Locks
	 * BYOL Licenses
	 * PreDefined
	 * SaaSLicenses
	 */
		private List<string> m_cloudBYOLLockTypes = null;

		private List<string> m_cloudPredfinedLockTypes = null;

		private List<string> m_cloudSaaSLockTypes = null;

		/// <summary>
		/// The server lock list and its validation list are separate fields; setting one does not
		/// change or check the other.
		/// </summary>
		private List<string> m_serverLockType = null;

		private List<string> m_serverLockTypeValidation = null;

		/// <summary>
		/// Stays null until setSubNodeType is called, and getSubNodeType dereferences it, so
		/// getSubNodeType must not be called before a lock has been set.
		/// </summary>
		private ProductLock m_productLock = null;

		private int m_overageAllowedPercentage;

		private bool m_postPaidModelAllowed;

		private List<string> m_questionIds;

		/// <summary>
		/// Zero means no product-level reservation value has been set; the property setter below is
		/// the only code that changes it.
		/// </summary>
		private int m_reservationConfiguration = 0;

		private bool m_implicitOperationsAllowed;

		/// <summary>
		/// Created at construction and keyed by feature ID, so it is never null, unlike most list
		/// fields here, which stay null until a setter runs.
		/// </summary>
		private IDictionary<int, int> m_IORemainingData = new Dictionary<int, int>();

		private int m_concurrentExpiryTime;

		private List<License> m_aggregatedLicenses;

		private List<License> m_explicitaggregatedLicenses;

		private Dictionary<string, License> m_tempLicenses;

		private List<Feature> m_capacityFeatureList = null;

		private List<Feature> m_onOffFeatureList = null;

		private string m_uniqueProductIdentifier = null;
		/// <summary>
		/// The setter ignores zero and negative values. For example, setting 3 stores 3, and a
		/// later set of 0 or -1 leaves 3 in place, so a positive value can never be cleared back to
		/// 0 through this property.
		/// </summary>
		public int ReservationConfiguration // Product level reservation configuration
		{
			get
			{
				return m_reservationConfiguration;
			}
			set
			{
				if (value > 0)
				{
					m_reservationConfiguration = value;
				}
			}
		}

		public string UniqueProductIdentifier
		{
			get
			{
				return m_uniqueProductIdentifier;
			}
			set
			{
				m_uniqueProductIdentifier = value;
			}
		}

		/// <summary>
		/// Like OnOffFeatures below, this is null until assigned, and the setter keeps the caller's
		/// list itself, not a copy.
		/// </summary>
		public List<Feature> CapacityFeatures
		{
			get
			{
				return m_capacityFeatureList;
			}
			set
			{
				m_capacityFeatureList = value;
			}
		}

		public List<Feature> OnOffFeatures
		{
			get
			{
				return m_onOffFeatureList;
			}
			set
			{
				m_onOffFeatureList = value;
			}
		}


		/// <summary>
		/// Uses the dictionary indexer, so asking for a feature ID that setIORemainingData never
		/// added throws KeyNotFoundException instead of returning 0.
		/// </summary>
		public virtual int getIORemainingData(int featureID)
		{
			return m_IORemainingData[featureID];
		}


		/// <summary>
		/// Always stores the value 1. Because Dictionary.Add rejects duplicate keys, calling this
		/// twice for the same feature ID throws ArgumentException, so each ID can be marked only
		/// once.
		/// </summary>
		public virtual void setIORemainingData(int featureID)
		{
			m_IORemainingData.Add(featureID, 1);
		}

		public int ConcurrentExpiryTime
		{
			get
			{
				return m_concurrentExpiryTime;
			}
			set
			{
				m_concurrentExpiryTime = value;
			}
		}


		public virtual List<Feature> AllExpFeatures
		{
			get
			{
				return m_allExpFeatures;
			}
			set
			{
				m_allExpFeatures = value;
			}
		}


		public virtual List<string> PlatformsSupported
		{
			get
			{
				return m_platformsSupported;
			}
			set
			{
				m_platformsSupported = value;
			}
		}



		public virtual List<CultureInfo> LocalesSupported
		{
			get
			{
				return m_localesSupported;
			}
			set
			{
				m_localesSupported = value;
			}
		}




		public virtual List<string> NodeType
		{
			get
			{
				return m_nodeType;
			}
			set
			{
				m_nodeType = value;
			}
		}


		public virtual List<string> IOPasswords
		{
			get
			{
				return m_ioPasswords;
			}
			set
			{
				m_ioPasswords = value;
			}
		}





		public virtual List<string> IOFeatures
		{
			get
			{
				return m_ioFeatures;
			}
			set
			{
				m_ioFeatures = value;
			}
		}


		public virtual List<string> IOObsoleteFeatures
		{
			get
			{
				return m_ioObsoleteFeatures;
			}
			set
			{
				m_ioObsoleteFeatures = value;
			}
		}


		public virtual List<string> IONotIOFeatures
		{
			get
			{
				return m_ioNotIOFeatures;
			}
			set
			{
				m_ioNotIOFeatures = value;
			}
		}


		public virtual List<string> Ipv4Filters
		{
			get
			{
				return m_ipv4Filters;
			}
			set
			{
				m_ipv4Filters = value;
			}
		}


		public virtual List<string> Ipv6Filters
		{
			get
			{
				return m_ipv6Filters;
			}
			set
			{
				m_ipv6Filters = value;
			}
		}




		/// <summary>
		/// Source list for ProductDefinitionCache, which splits it into its own lists and map once,
		/// when the cache is built. Replacing or editing this list afterwards is not seen by a
		/// cache that already exists, and a null list makes building the cache fail.
		/// </summary>
		public virtual List<Feature> Features
		{
			get
			{
				return m_features;
			}
			set
			{
				m_features = value;
			}
		}


		public virtual List<License> AggregatedLicenses
		{
			get
			{
				return m_aggregatedLicenses;
			}
			set
			{
				m_aggregatedLicenses = value;
			}
		}


		public virtual List<License> ExplicitAggregatedLicenses
		{
			get
			{
				return m_explicitaggregatedLicenses;
			}
			set
			{
				m_explicitaggregatedLicenses = value;
			}
		}


		public virtual Dictionary<string, License> TempLicenses
		{
			get
			{
				return m_tempLicenses;
			}
			set
			{
				m_tempLicenses = value;
			}
		}


		/// <summary>
		/// Each integer key maps to a list of rules; the class only stores the dictionary and does
		/// not check or merge its contents.
		/// </summary>
		public virtual Dictionary<int, List<Rule>> Rules
		{
			get
			{
				return m_rules;
			}
			set
			{
				m_rules = value;
			}
		}




		public virtual List<Feature> IOFeaturesList
		{
			get
			{
				return m_ioFeaturesList;
			}
			set
			{
				m_ioFeaturesList = value;
			}
		}



		/// <summary>
		/// Joins the four parts with underscores. For example, PdfId 42, PdfCurrentVersion 1.0f,
		/// ProductCode "ABC" and ProductCurrentVersionStr "2.1" give "42_1.0_ABC_2.1". A null
		/// string appends nothing, so a null ProductCode gives "42_1.0__2.1".
		/// </summary>
		public string getUniqueProductDefinitionKey()
		{
			StringBuilder sb = new StringBuilder();
			return sb.Append(PdfId).Append("_").Append(PdfCurrentVersion.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)).Append("_").Append(ProductCode).Append("_").Append(ProductCurrentVersionStr).ToString();
		}


		/// <summary>
		/// Matches the exact runtime type, so an instance of a subclass compares as not equal. A
		/// null argument throws, because GetType is called on it.
		/// </summary>
		public bool equals(object argObject)
		{
			if (argObject.GetType().Equals(typeof(ProductDefinition)))
			{
				return equals((ProductDefinition)argObject);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// This method just does a sanity check for two PDs to validate if they are same.
		/// Checks if pdid,productversion,productcode,productcurrentversion are same.
		/// </summary>
		/// <param name="argProductDefinition"> </param>
		/// <returns> true or false </returns>
		public bool equals(ProductDefinition argProductDefinition)
		{
			// Ordinal string comparison of the two keys, so features, lock types, licenses and
			// every other field not in the key are ignored. Two definitions with the same ID, PDF
			// version, code and version string count as equal.
			string lhs = getUniqueProductDefinitionKey();
			string rhs = argProductDefinition.getUniqueProductDefinitionKey();
			return lhs.Equals(rhs);
		}

		public virtual int CommuterNoDaysPerPDF
		{
			get
			{
				return m_commuterNoDaysPerPDF;
			}
			set
			{
				m_commuterNoDaysPerPDF = value;
			}
		}


		public bool EntitlementRerquiredIndicator
		{
			get
			{
				return m_entitlementRerquiredIndicator;
			}
			set
			{
				m_entitlementRerquiredIndicator = value;
			}
		}


		public string SoftwareCreator
		{
			get
			{
				return m_softwareCreator;
			}
			set
			{
				m_softwareCreator = value;
			}
		}


		public string SoftwareLicensor
		{
			get
			{
				return m_softwareLicensor;
			}
			set
			{
				m_softwareLicensor = value;
			}
		}


		public int SoftwareId
		{
			get
			{
				return m_softwareId;
			}
			set
			{
				m_softwareId = value;
			}
		}


		public string TagCreator
		{
			get
			{
				return m_tagCreator;
			}
			set
			{
				m_tagCreator = value;
			}
		}


		public List<string> getNodeType()
		{
			return m_nodeType;
		}

		public void setNodeType(List<string> nodeType)
		{
			this.m_nodeType = nodeType;
		}


		public List<string> getCloudBYOLLockTypes()
		{
			return m_cloudBYOLLockTypes;
		}


		public void setCloudBYOLLockTypes(List<string> m_cloudBYOLLockTypes)
		{
			this.m_cloudBYOLLockTypes = m_cloudBYOLLockTypes;
		}


		public List<string> getCloudPredfinedLockTypes()
		{
			return m_cloudPredfinedLockTypes;
		}


		public void setCloudPredfinedLockTypes(List<string> m_cloudPredfinedLockTypes)
		{
			this.m_cloudPredfinedLockTypes = m_cloudPredfinedLockTypes;
		}


		public List<string> getCloudSaaSLockTypes()
		{
			return m_cloudSaaSLockTypes;
		}


		public void setCloudSaaSLockTypes(List<string> m_cloudSaaSLockTypes)
		{
			this.m_cloudSaaSLockTypes = m_cloudSaaSLockTypes;
		}



		/// <summary>
		/// Passes the lock type straight to the stored ProductLock and returns its list unchanged;
		/// the result depends entirely on that object.
		/// </summary>
		public List<string> getSubNodeType(ProductLock.LockType argLockType)
		{
			return m_productLock.getSubLockType(argLockType);
		}

		public void setSubNodeType(ProductLock argProductLock)
		{
			this.m_productLock = argProductLock;
		}


		public List<string> NodeTypeValidation
		{
			get
			{
				return m_nodeTypeValidation;
			}
			set
			{
				m_nodeTypeValidation = value;
			}
		}



		public List<string> ServerLockTypeValidation
		{
			get
			{
				return m_serverLockTypeValidation;
			}
			set
			{
				m_serverLockTypeValidation = value;
			}
		}


		/// <summary>
		/// Stored as given, with no range check, so values below 0 or above 100 are kept unchanged.
		/// </summary>
		public int OveragePercentage
		{
			get
			{
				return m_overageAllowedPercentage;
			}
			set
			{
				m_overageAllowedPercentage = value;
			}
		}


		public bool PostPaidModelAllowed
		{
			get
			{
				return m_postPaidModelAllowed;
			}
			set
			{
				m_postPaidModelAllowed = value;
			}
		}


		/// <summary>
		/// Wraps the live m_features list in a read-only view. The caller cannot change it through
		/// the view, but later changes to the underlying list still show through, and a null list
		/// throws here.
		/// </summary>
		internal ReadOnlyCollection<Feature> getFeatures()
		{
			return m_features.AsReadOnly();
		}


		public virtual List<string> ServerLockType
		{
			get
			{
				return m_serverLockType;
			}
			set
			{
				m_serverLockType = value;
			}
		}


		public virtual float PdfCurrentVersion
		{
			get
			{
				return m_pdfCurrentVersion;
			}
			set
			{
				m_pdfCurrentVersion = value;
			}
		}


		public virtual int PdfId
		{
			get
			{
				return m_pdfId;
			}
			set
			{
				m_pdfId = value;
			}
		}


		public virtual bool PdfBundled
		{
			get
			{
				return m_isPdfBundled;
			}
			set
			{
				m_isPdfBundled = value;
			}
		}


		public virtual bool ProductTypeOEM
		{
			get
			{
				return m_isProductTypeOEM;
			}
			set
			{
				m_isProductTypeOEM = value;
			}
		}


		public virtual string ProductCode
		{
			get
			{
				return m_productCode;
			}
			set
			{
				m_productCode = value;
			}
		}


		public virtual string ProductDescription
		{
			get
			{
				return m_productDescription;
			}
			set
			{
				m_productDescription = value;
			}
		}


		/// <summary>
		/// Reads m_productVersion, the field behind ProductVersion, not ProductCurrentVersionStr,
		/// and converts it on every get through StringUtils.getFloatValue. There is no setter.
		/// </summary>
		[Obsolete("deprecated in 11.6.0 version, instead use getProductVersion() OR getProductCurrentVersionStr().")]
		public virtual float ProductCurrentVersion
		{
			get
			{
				return StringUtils.getFloatValue(m_productVersion);
			}
		}


		/// <summary>
		/// This string, not ProductVersion, is the version used in getUniqueProductDefinitionKey,
		/// so changing it changes the identity seen by equals.
		/// </summary>
		public virtual string ProductCurrentVersionStr
		{
			get
			{
				return m_productCurrentVersionstr;
			}
			set
			{
				m_productCurrentVersionstr = value;
			}
		}


		/// <summary>
		/// Backs both this property and the obsolete float ProductCurrentVersion above. It does not
		/// take part in the unique key.
		/// </summary>
		public virtual string ProductVersion
		{
			get
			{
				return m_productVersion;
			}
			set
			{
				m_productVersion = value;
			}
		}


		public virtual string ProductFamily
		{
			get
			{
				return m_productFamily;
			}
			set
			{
				m_productFamily = value;
			}
		}


		public virtual string ProductFamilyVersion
		{
			get
			{
				return m_productFamilyVersion;
			}
			set
			{
				m_productFamilyVersion = value;
			}
		}



		public List<string> QuestionIds
		{
			get
			{
				return m_questionIds;
			}
			set
			{
				m_questionIds = value;
			}
		}


		public bool ImplicitOperationsAllowed
		{
			get
			{
				return m_implicitOperationsAllowed;
			}
			set
			{
				m_implicitOperationsAllowed = value;
			}
		}


		public virtual string DefaultLanguageCode
		{
			get
			{
				return m_defaultLanguageCode;
			}
			set
			{
				m_defaultLanguageCode = value;
			}
		}


		public virtual string DefaultCountryCode
		{
			get
			{
				return m_defaultCountryCode;
			}
			set
			{
				m_defaultCountryCode = value;
			}
		}


		public virtual bool ClusteringAllowed
		{
			get
			{
				return m_isClusteringAllowed;
			}
			set
			{
				m_isClusteringAllowed = value;
			}
		}


		public virtual bool IOAllowed
		{
			get
			{
				return m_isIOAllowed;
			}
			set
			{
				m_isIOAllowed = value;
			}
		}


		public virtual bool SubscriptionEnabled
		{
			get
			{
				return m_isSubscriptionEnabled;
			}
			set
			{
				m_isSubscriptionEnabled = value;
			}
		}


		public virtual int IODuration
		{
			get
			{
				return m_ioDuration;
			}
			set
			{
				m_ioDuration = value;
			}
		}


		public virtual bool IOFirstUse
		{
			get
			{
				return m_isIOFirstUse;
			}
			set
			{
				m_isIOFirstUse = value;
			}
		}


		public virtual string IOImplicitFeature
		{
			get
			{
				return m_ioImplicitFeature;
			}
			set
			{
				m_ioImplicitFeature = value;
			}
		}


		public virtual string BlSign
		{
			get
			{
				return m_blSign;
			}
			set
			{
				m_blSign = value;
			}
		}
	}
}
