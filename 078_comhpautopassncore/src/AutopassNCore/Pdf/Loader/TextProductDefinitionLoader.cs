/*
 * Reads a product definition held as a flat string-to-string map and turns its entries into typed
 * settings, lists, features, rules and lock descriptions. Each lookup builds a colon-joined key
 * such as GS:ProductCode, PDF:ID, GS:IO:Duration or GS:IP:Filter:IPv4. List-valued entries are
 * stored as a <prefix>:Count entry plus 1-based <prefix>:<i> entries, read through getCount and
 * getValueFromTable. Feature entries starting with FT are parsed by parseFeature and enriched from
 * the FLT and FPT groups, and RT entries are parsed by parseRule. Reading Features sets the shared
 * isServerLockAllowed flag when it meets a 13-token feature, so ServerLockType and the server-lock
 * validation lists return entries only after Features has been read on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.exception.pdf;
using com.hp.autopassn.core.pdf.helper;
namespace com.hp.autopassn.core.pdf.loader
{
    public class TextProductDefinitionLoader : ProductDefinitionLoader
    {
        private  static readonly Assembly PACKAGE = typeof( TextProductDefinitionLoader ).Assembly;
        private  static readonly String CLASS = typeof( TextProductDefinitionLoader ).FullName;
        /// <summary>
        /// Logger used by parseFeature to record commuter-day values it had to round or default.
        /// </summary>
        private  static readonly Logger LOG = Logger.getLogger( CLASS );
	    /// <summary>
	    /// Every definition entry, keyed by colon-joined names; every getter reads from this one
	    /// map, and the dictionary constructor requires it to be non-empty.
	    /// </summary>
	    private Dictionary<string, string> m_productDefinitionMap= null;
        /// <summary>
        /// Source of the localized texts placed in thrown exceptions and debug log lines.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
	    /// <summary>
	    /// Stays false until parseFeature meets a 13-token (commuter) feature; once set it is never
	    /// reset on this instance, and it gates ServerLockType and both server-lock validation
	    /// readers.
	    /// </summary>
	    private bool isServerLockAllowed = false;

	    /// <summary>
	    /// Leaves m_productDefinitionMap unset; only the dictionary constructor supplies entries
	    /// for the getters.
	    /// </summary>
	    public TextProductDefinitionLoader()
	    {
	    }

	   /// <summary>
       /// Get CloudBYOL Lock Types
	   /// </summary>
	   /// <returns></returns>
	    public List<string> getCloudBYOLLockTypes()
	    {
		    List<String> types=new List<string>();
		    // Reads GS:CloudBYOL:Count; when that key is absent getCount gives 0 and an empty list
		    // comes back.
		    int lockCount=getCount( getGSKey( "CloudBYOL" ) );

		    for ( int i=1 ; i <= lockCount ; i++ )
		    {
			    // Walks GS:CloudBYOL:1 through GS:CloudBYOL:n; missing or null entries are
			    // skipped, so the list can be shorter than the declared count.
			    string lockType = getValueFromTable( getKey( getGSKey( "CloudBYOL" ), i.ToString() ) );

			    if ( !StringUtils.isNull( lockType ) )
			    { // Add the lockType
				    types.Add( lockType );
			    }
		    }
		    return types;
	    }
	  /// <summary>
      /// Get CloudPredfinedLock Types
	  /// </summary>
	  /// <returns></returns>
	    public List<string> getCloudPredfinedLockTypes()
	    {
		    List<String> types=new List<string>();
		    // Same count-then-index walk as getCloudBYOLLockTypes, over the GS:CloudPreDefined
		    // entries.
		    int lockCount=getCount( getGSKey( "CloudPreDefined" ) );

		    for ( int i=1 ; i <= lockCount ; i++ )
		    {
			    string lockType = getValueFromTable( getKey( getGSKey( "CloudPreDefined" ), i.ToString() ) );
			    if ( !StringUtils.isNull( lockType ) )
			    { // Add the lockType
				    types.Add( lockType );
			    }
		    }
		    return types;
	    }
	   /// <summary>
       /// Get CloudSaaSLock Types
	   /// </summary>
	   /// <returns></returns>
	    public List<string> getCloudSaaSLockTypes()
	    {
		    List<String> types=new List<string>();
		    // Same count-then-index walk as getCloudBYOLLockTypes, over the GS:CloudSaaS entries.
		    int lockCount=getCount( getGSKey( "CloudSaaS" ) );

		    for ( int i=1 ; i <= lockCount ; i++ )
		    {
			    string lockType = getValueFromTable( getKey( getGSKey( "CloudSaaS" ), i.ToString() ) );
			    if ( !StringUtils.isNull( lockType ) )
			    { // Add the lockType
				    types.Add( lockType );
			    }
		    }
		    return types;
	    }

	//   PDF Details tag
	   /// <summary>
       /// Get PdfCurrentVersion
	   /// </summary>
	   /// <returns></returns>
	    public virtual float PdfCurrentVersion
	    {
		    get
		    {
			    // Converts the PDF:CurrentVersion text through StringUtils.getFloatValue; this is
			    // the definition's own version, not the product's GS:CurrentVersion.
			    return StringUtils.getFloatValue(getValueFromTable(getPDFKey(
							    "CurrentVersion")));
		    }
	    }
	    /// <summary>
        /// Get PdfId
	    /// </summary>
	    ///<returns></returns>
	    public virtual int PdfId
	    {
            // Converts PDF:ID through StringUtils.getIntegerValue.
            get { return StringUtils.getIntegerValue(getValueFromTable(getPDFKey("ID"))); }
	    }

	   /// <summary>
       /// Get PdfBundled
	   /// </summary>
	   ///<returns></returns>
	    public virtual bool PdfBundled
	    {
            // An absent PDF:Bundle key leaves value null and it defaults to "False"; any other
            // text goes to bool.Parse, which accepts true or false in any letter case and throws
            // FormatException otherwise.
            get { string key = getPDFKey("Bundle"); string value; m_productDefinitionMap. TryGetValue(key, out value); if (StringUtils.isNull(value)) { value = false.ToString(); } return bool.Parse(value); }
	    }

	    /// <summary>
        /// Get ProductTypeOEM
	    /// </summary>
	    /// <returns></returns>
	    public virtual bool ProductTypeOEM
	    {
		    get
		    {
			    string productType=null;
                // getPDFKey always builds a string, so the null check below always passes and the
                // lookup always runs.
                string productTypeKey = getPDFKey("ProductType");
                try
                {
                    if (productTypeKey != null)
                    {
                        m_productDefinitionMap.TryGetValue(productTypeKey, out productType);
                        if (StringUtils.isNull(productType))
                        { //default to false
                            // An absent or null PDF:ProductType becomes "False", which can never
                            // equal "OEM".
                            productType = false.ToString();
                        }
                    }
                }
                catch (System.Exception)
                {
                    if (StringUtils.isNull(productType))
                    { //default to false
                        productType = false.ToString();
                    }
                }
			    // Case-sensitive exact match: only the text OEM gives true, so "oem" or "OEM "
			    // gives false.
			    return productType.Equals("OEM");
		    }
	    }

	    /// <summary>
        /// Get OveragePercentage
	    /// </summary>
	    /// <returns></returns>
	    public virtual int OveragePercentage
	    {
		    get
		    {
			    int overagePercentage = 0;
			    // Missing or empty GS:OveragePercentage yields 0.
			    string strOveragePercentage = getValueFromTable( getGSKey( "OveragePercentage" ) );
			    if ( null != strOveragePercentage && strOveragePercentage.Length > 0 )
			    {
				    //To support Infinity
				    if ( strOveragePercentage.ToUpper().Equals( "Infinite".ToUpper() ) )
				    {
					    overagePercentage = int.MaxValue;
				    }
				    else
				    {
					    // Any other text must be a plain integer; int.Parse throws FormatException
					    // or OverflowException otherwise.
					    overagePercentage = int.Parse( getValueFromTable( getGSKey( "OveragePercentage" ) ) );
				    }
			    }
			    return overagePercentage;
		    }
	    }

	    /// <summary>
        /// Get PostPaidModelAllowed
	    /// </summary>
	    ///<returns></returns>
	    public virtual bool PostPaidModelAllowed
	    {
            // Converts PDF:PostPaidModelAllowed through StringUtils.getBoolean.
            get { return StringUtils.getBoolean(getValueFromTable(getPDFKey("PostPaidModelAllowed"))); }
	    }

	    /// <summary>
        /// Get ProductCode
        /// </summary>
	    ///<returns></returns>
	    public virtual string ProductCode
	    {
		    get
		    {
			    string key = getGSKey( "ProductCode" );
			    string value = getValueFromTable( key );
			    if ( StringUtils.isNull( value ) )
			    {
                    // The product code is mandatory: a missing or null GS:ProductCode throws, with
                    // the key and value put into the message.
                    throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed.key", key, value));
			    }
			    return value;
		    }
	    }

	    /// <summary>
        /// Get ProductDescription
	    /// </summary>
	    ///<returns></returns>
		public virtual string ProductDescription
	    {
            // Raw GS:ProductDescription text, null when absent.
            get  { return getValueFromTable(getGSKey("ProductDescription"));  }
	    }

	    /// <summary>
        /// Get ProductCurrentVersion
	    /// </summary>
        /// <returns></returns>
        [Obsolete("deprecated in 11.6.0 version, instead use ProductVersion.")]	    
	    public virtual float ProductCurrentVersion
	    {
            // Float reading of GS:CurrentVersion; ProductCurrentVersionStr and ProductVersion
            // return the same entry as raw text.
            get { return StringUtils.getFloatValue(getValueFromTable(getGSKey("CurrentVersion"))); }    	  
        }
        /// <summary>
        /// Get ProductCurrentVersion
        /// </summary>
        /// <returns></returns>
        public virtual string ProductCurrentVersionStr
        {
            // Raw GS:CurrentVersion text, identical to ProductVersion.
            get { return getValueFromTable(getGSKey("CurrentVersion")); }
        }
        /// <summary>
        /// Get default product version
        /// </summary>
        /// <returns></returns>
        public virtual string ProductVersion
        {
          get { return getValueFromTable(getGSKey("CurrentVersion")); }
        }
	    /// <summary>
        /// Get DefaultLanguageCode
	    /// </summary>
	    ///<returns></returns>
	    public virtual string DefaultLanguageCode
	    {
            // Raw GS:DefaultLanguageCode; getDefaultLanguageCode returns the same value.
            get { return getValueFromTable(getGSKey("DefaultLanguageCode")); }
	    }

	    /// <summary>
        /// Get DefaultCountryCode
	    /// </summary>
	    ///<returns></returns>
	    public virtual string DefaultCountryCode
	    {
            // Raw GS:DefaultCountryCode; getDefaultCountryCode returns the same value.
            get  { return getValueFromTable(getGSKey("DefaultCountryCode")); }
	    }

	    /// <summary>
        /// Get ClusteringAllowed
	    /// </summary>
	    ///<returns></returns>
	    public virtual bool ClusteringAllowed
	    {
            // Absent or null GS:ClusteringAllowed defaults to false; other text must parse with
            // bool.Parse.
            get { string key = getGSKey("ClusteringAllowed"); string value; m_productDefinitionMap.TryGetValue(key, out value); if (StringUtils.isNull(value)) { value = false.ToString(); } return bool.Parse(value); }
        }

	    /// <summary>
        /// Get IOAllowed
	    /// </summary>
	    ///<returns></returns>
	    public virtual bool IOAllowed
	    {
            // Same default-to-false reading as ClusteringAllowed, over GS:IOAllowed; isIOAllowed
            // repeats it.
            get { string key = getGSKey("IOAllowed"); string value = null; m_productDefinitionMap.TryGetValue(key, out value); if (StringUtils.isNull(value)) { value = false.ToString(); }return bool.Parse(value); }
	    }

	    /// <summary>
        /// Get SubscriptionEnabled
	    /// </summary>
	    ///<returns></returns>
	    public virtual bool SubscriptionEnabled
	    {
		    get
		    {
			    // Absent or null GS:SubscriptionEnabled defaults to false; isSubscriptionEnabled
			    // reaches the same result through the indexer and a caught exception.
			    string key = getGSKey("SubscriptionEnabled");
			    string value;
			    m_productDefinitionMap.TryGetValue(key, out value);
			    if (StringUtils.isNull(value))
			    { //default to false
				    value = false.ToString();
			    }
			    return bool.Parse(value);
		    }
	    }

	    /// <summary>
        /// Get IODuration
	    /// </summary>
	    ///<returns></returns>
	    public virtual int IODuration
	    {
		    get
		    {
                // Converts GS:IO:Duration through StringUtils.getIntegerValue; getIODuration
                // returns the same value.
                return 
			    StringUtils.getIntegerValue( getValueFromTable( getGSIOKey( "Duration" ) ) );
		    }
	    }

	    /// <summary>
        /// Get IOFirstUse
	    /// </summary>
	    ///<returns></returns>
	    public virtual bool IOFirstUse
	    {
		    get
		    {
			    // Absent or null GS:IO:FirstUse defaults to false; isIOFirstUse repeats this
			    // reading.
			    String key = getGSIOKey( "FirstUse" );
			    String value;
			    m_productDefinitionMap.TryGetValue(key, out value);
			    if (StringUtils.isNull(value))
			    { //default to false
				    value = false.ToString();
			    }
			    return bool.Parse(value);
		    }
	    }

	    /// <summary>
        /// Get IOImplicitFeature
	    /// </summary>
	    ///<returns></returns>
	    public virtual string IOImplicitFeature
	    {
            // Raw GS:IO:ImplicitFeature text.
            get { return getValueFromTable(getGSIOKey("ImplicitFeature")); }
	    }

	    /// <summary>
        /// Get ServerLockTypes
	    /// </summary>
	    ///<returns></returns>
	    public virtual List<string> ServerLockType
	    {
		    get
		    {
			    List<string> types = new List<string>();
			    // Returns an empty list unless parseFeature has already seen a 13-token feature,
			    // so Features must be read first for any server lock types to appear.
			    if (isServerLockAllowed)
			    {
					// Once server locks are allowed, GS:ServerLockType:Count must be above 0,
					// otherwise a construction exception is thrown.
					int nServerLockCount = getCount(getGSKey("ServerLockType"));
					if (nServerLockCount > 0)
					{
						for (int i = 1; i <= nServerLockCount; i++)
						{
							string nodeType = getValueFromTable(getKey(getGSKey("ServerLockType"), i.ToString()));

							// Unlike NodeType, a missing entry here is skipped silently rather
							// than treated as an error.
							if (!StringUtils.isNull(nodeType))
							{ // Add the nodeType
								types.Add(nodeType);
							}
						}
					}
					else
					{
						throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.serverLockCount.missing")));
					}
			    }
			    return types;
		    }
	    }

	    /// <summary>
        /// Get NodeType Validaton
	    /// </summary>
	    ///<returns></returns>
	    public List<String> getNodeTypeValidation()
	    {
		    List<String> types=new List<string>();
		    // The validation list must have exactly one entry fewer than GS:NodeType.
		    int nodeTypeValidationCount=getCount(getGSKey("NodeTypeValidation"));
			// getCount yields 0 for an absent key, so this check still runs: with
			// GS:NodeType:Count = 3 the validation count must be 2, while with one node type an
			// absent validation count (0) matches the expected 0.
			if (nodeTypeValidationCount > -1)
			{
				int count = getCount(getGSKey("NodeType"));
				int nodeTypeValidationExpectedCount = count - 1;
				if (nodeTypeValidationCount != nodeTypeValidationExpectedCount)
				{
					throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.lockTypeValidation.incorrect") + " : expected value is " + nodeTypeValidationExpectedCount));
				}
			}

            // Every index from 1 to the count must hold a non-null value; the first gap throws and
            // names the missing GS:NodeTypeValidation index.
            for (int index = 1; index <= nodeTypeValidationCount; index++)
		    {
			    string nodeType=getValueFromTable(getKey(getGSKey("NodeTypeValidation"),System.Convert.ToString(index)));

			    if (!StringUtils.isNull(nodeType))
			    { // Add the nodeType
				    types.Add(nodeType);
			    }
			    else{
			        throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.lockTypeValidation.missing") + " at GS:NodeTypeValidation:" + index));
			    }
		    }
		    return types;
	    }

	    /// <summary>
        /// Get ServerLock Type Validaton
	    /// </summary>
	    ///<returns></returns>
	    public List<string> getServerLockTypeValidation()
	    {	
			List<string> types = new List<string>();
			// Same rule as getNodeTypeValidation, applied to ServerLockType and only after a
			// 13-token feature has set isServerLockAllowed; otherwise an empty list is returned.
			if (isServerLockAllowed)
			{
				int serverLockTypeValidationCount = getCount(getGSKey("ServerLockTypeValidation"));
				if (serverLockTypeValidationCount > -1)
				{
					int count = getCount(getGSKey("ServerLockType"));
					// Example: GS:ServerLockType:Count = 2 requires
					// GS:ServerLockTypeValidation:Count = 1.
					int serverLockTypeValidationExpectedCount = count - 1;
					if (serverLockTypeValidationCount != serverLockTypeValidationExpectedCount)
					{
						throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.serverLockTypeValidation.incorrect") + " : Expected value is" + serverLockTypeValidationExpectedCount));
					}
				}
				// Each validation entry must be present; the first missing index throws.
				for (int index = 1; index <= serverLockTypeValidationCount; index++)
				{
					string nodeType = getValueFromTable(getKey(getGSKey("ServerLockTypeValidation"), System.Convert.ToString(index)));

					if (!StringUtils.isNull(nodeType))
					{ // Add the nodeType
						types.Add(nodeType);
					}
					else
					{
						throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.serverLockTypeValidation.missing") + " at GS:ServerLockTypeValidation:" + index));
					}
				}
			}
		    return types;
	    }

	    /// <summary>
        /// Get ConcurrentExpiryTime
	    /// </summary>
	    ///<returns></returns>
	    public virtual int ConcurrentExpiryTime
	    {
		    get
		    {
                // Converts GS:ConcurrentExpiryTime through StringUtils.getIntegerValue.
                return StringUtils.getIntegerValue(getValueFromTable(getGSKey("ConcurrentExpiryTime")));		    
            }
	    }

	    //CommuterLicense support changes
	    /// <summary>
        /// Get PdCommuterDays
	    /// </summary>
	    /// <returns></returns>
	    public virtual int PdCommuterDays {
		    get
		    {
                // Reads GS:CommuterDays; parseFeature falls back to this value when a feature's
                // own primary commuter days round below 1.
                string commuterDaysKeyValue = getValueFromTable(getGSKey("CommuterDays"));

                int commuterDays = StringUtils.getIntegerValue(commuterDaysKeyValue);
                // When the integer reading is below 1, the text is read again as a double and
                // Convert.ToInt32 rounds to the nearest whole number, ties to even: 0.6 becomes 1,
                // and 0.5 becomes 0.
                if(commuterDays < 1) {
                    double tempdays = StringUtils.getDoubleValue(commuterDaysKeyValue);
                    commuterDays = Convert.ToInt32(tempdays);
                }
                return commuterDays;
		    }
	    }

	    #region   "Stream - based for Adding Offline support"
	    public TextProductDefinitionLoader(Dictionary<string, string>  argProductDefinitionMap)
	    {
			// An empty map is rejected at once, so every later getter works on at least one entry;
			// a null map would fail on the Count access itself.
			if ( argProductDefinitionMap.Count == 0 )
			{
				throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("info.pdf.empty")));
			}
		    // Keeps the caller's dictionary by reference, so later changes to it are visible to
		    // every getter.
		    m_productDefinitionMap = argProductDefinitionMap;
	    }

	    private string getPDFKey( string argKey )
	    { 
            // Prefixes "PDF", e.g. "Bundle" becomes PDF:Bundle.
            return getKey("PDF", argKey);
	    }


	    public virtual List<string> PlatformsSupported
	    {
		    get
		    {
			    List<string> platforms=new List<string>();
			    // Count-then-index walk over GS:PlatformsSupported; null entries are skipped.
			    int platformSupportedCount=getCount( getGSKey( "PlatformsSupported" ) );

			    for ( int index=1 ; index <= platformSupportedCount ; index++ )
			    {
				    string value = getValueFromTable( getKey( getGSKey( "PlatformsSupported" ), index.ToString() ) );

				    if ( !StringUtils.isNull( value ) )
				    { // Add the platform
					    platforms.Add( value );
				    }
			    }
			    return platforms;
		    }
	    }

	    public string getDefaultLanguageCode()
	    {
            // Same entry as the DefaultLanguageCode property.
            return getValueFromTable(getGSKey("DefaultLanguageCode"));
	    }

	    public string getDefaultCountryCode()
	    {
            // Same entry as the DefaultCountryCode property.
            return getValueFromTable(getGSKey("DefaultCountryCode"));
	    }

	    public virtual List<CultureInfo> LocalesSupported
	    {
		    get
		    {
			    List<CultureInfo> locales=new List<CultureInfo>();
			    // Each locale i is two entries, GS:LocaleSupported:<i>:LanguageCode and
			    // GS:LocaleSupported:<i>:CountryCode.
			    int localeKeyCount=getCount( getGSKey( "LocaleSupported" ) );

			    for ( int localeCount=1 ; localeCount <= localeKeyCount ; localeCount++ )
			    {
				    string languageCodeKey = getKey( getKey( getGSKey( "LocaleSupported" ), localeCount.ToString() ), "LanguageCode" );

				    string countryCodeKey = getKey( getKey( getGSKey( "LocaleSupported" ), localeCount.ToString() ), "CountryCode" );

				    string languageCode = getValueFromTable( languageCodeKey );
				    string countryCode = getValueFromTable( countryCodeKey );

				    // A locale is added only when both parts are present; a pair with a missing
				    // half is skipped.
				    if ( !StringUtils.isNull( languageCode ) && !StringUtils.isNull( countryCode ) )
				    { // Add the Locale
                        // Builds a culture name such as en-US; CultureInfo throws
                        // CultureNotFoundException for a combination it does not know.
                        locales.Add(new CultureInfo(languageCode + "-" + countryCode));
				    }
			    }
			    return locales;
		    }
	    }

	    public virtual List<string> NodeType {
		    get
		    {
			    List<String> types=new List<string>();

			    int nodeTypeCount=getCount(getGSKey("NodeType"));

			                // At least one node type is required; an absent or zero
			                // GS:NodeType:Count throws.
			                if (nodeTypeCount > 0)
			    {
				    for ( int index=1 ; index <= nodeTypeCount ; index++ )
				    {
					    string nodeType = getValueFromTable( getKey( getGSKey( "NodeType" ), index.ToString() ) );

					    // Every declared index must be filled; the first gap throws and names the
					    // missing GS:NodeType index.
					    if ( !StringUtils.isNull( nodeType ) )
					    { // Add the nodeType
						    types.Add( nodeType );
					    }
					    else
					    {
                            throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.lock.missing") + " at GS:NodeType:" + index));
					    }
				    }
			    }
			    else
			    {
                    throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.lockCount.missing")));
			    }
			    return types;

		    }
	    }

	    public bool isIOAllowed()
	    {
            // Same default-to-false reading as the IOAllowed property.
            string key = getGSKey("IOAllowed"); string value; m_productDefinitionMap.TryGetValue(key, out value); if (StringUtils.isNull(value)) { value = false.ToString(); } return bool.Parse(value);
	    }

	    public bool isSubscriptionEnabled()
	    {
            // The indexer throws KeyNotFoundException when GS:SubscriptionEnabled is absent; the
            // catch turns that into "False", so a missing key yields false like the
            // SubscriptionEnabled property.
            string value = null; try { string key = getGSKey("SubscriptionEnabled"); value = m_productDefinitionMap[key]; } catch (System.Exception) { if (StringUtils.isNull(value)) { value = false.ToString(); } }  return bool.Parse(value);
	    }

	    public int getIODuration()
	    {
            // Same value as the IODuration property.
            return StringUtils.getIntegerValue(getValueFromTable(getGSIOKey("Duration")));
	    }

	    public bool isIOFirstUse()
	    {
            // Same default-to-false reading as the IOFirstUse property.
            string key = getGSIOKey("FirstUse"); string value; m_productDefinitionMap.TryGetValue(key, out value); if (StringUtils.isNull(value)) { value = false.ToString(); } return bool.Parse(value);
	    }

	    public virtual List<string> IOPasswords {
		    get
		    {
			    List<String> ioPasswords=new List<string>();

			    // Count-then-index walk over GS:IO:Passwords; null entries are skipped.
			    int ioPasswordsCount=getCount(getGSIOKey("Passwords"));
			    for ( int index=1 ; index <= ioPasswordsCount ; index++ )
			    {
				    string ioPassword = getValueFromTable( getKey( getGSIOKey( "Passwords" ), index.ToString() ) );

				    if ( !StringUtils.isNull( ioPassword ) )
				    { // Add the IOPassword
					    ioPasswords.Add( ioPassword );
				    }
			    }
			    return ioPasswords;
		    }
	    }

	    public List<String> IOFeatures
	    {
		    		    get
		    {
			    List<String> ioFeatures=new List<string>();

			    // Count-then-index walk over GS:IO:Features; null entries are skipped.
			    int ioFeaturesCount=getCount(getGSIOKey("Features"));

			    for ( int index=1 ; index <= ioFeaturesCount ; index++ )
			    {
				    string ioFeature = getValueFromTable( getKey( getGSIOKey( "Features" ), index.ToString() ) );

				    if (!StringUtils.isNull(ioFeature))
				    { // Add the IOFeature
					    ioFeatures.Add( ioFeature );
				    }
			    }
			    return ioFeatures;
		    }
	    }

	    public List<String> IONotIOFeatures
	    {
		    		    get
		    {
			    List<String> ioNotIOFeatures=new List<string>();

			    // Count-then-index walk over GS:IO:NotIOFeatures; null entries are skipped.
			    int ioNotIOFeaturesCount=getCount(getGSIOKey("NotIOFeatures"));

			    for ( int index=1 ; index <= ioNotIOFeaturesCount ; index++ )
			    {
				    string ioNotIOFeature = getValueFromTable( getKey( getGSIOKey( "NotIOFeatures" ), index.ToString() ) );

				    if ( !StringUtils.isNull( ioNotIOFeature ) )
				    { // Add the IOFeature
					    ioNotIOFeatures.Add( ioNotIOFeature );
				    }
			    }
			    return ioNotIOFeatures;
		    }
	    }
	    public List<String> IOObsoleteFeatures
	    {
		    		    get
		    {
			    List<String> ioObsaleteFeatures=new List<string>();

			    // Count-then-index walk over GS:IO:ObsoleteFeatures; null entries are skipped.
			    int ioObsaleteFeaturesCount=getCount(getGSIOKey("ObsoleteFeatures"));

			    for ( int index=1 ; index <= ioObsaleteFeaturesCount ; index++ )
			    {
				    string ioObsaleteFeature = getValueFromTable( getKey( getGSIOKey( "ObsoleteFeatures" ), index.ToString() ) );

				    if ( !StringUtils.isNull( ioObsaleteFeature ) )
				    { // Add the IOFeature
					    ioObsaleteFeatures.Add( ioObsaleteFeature );
				    }
			    }
			    return ioObsaleteFeatures;
		    }
	    }

	    public List<string> IPv4Filters
	    {
		    get
		    {
			    List<string> ipv4Filters=new List<string>();
			    // Keys take the form GS:IP:Filter:IPv4:Count and GS:IP:Filter:IPv4:<i>.
			    int filtersCount=getCount( getKey( getGSIPKey( "Filter" ), "IPv4" ) );

			    for ( int index=1 ; index <= filtersCount ; index++ )
			    {
				    string value = getValueFromTable( getKey( getKey( getGSIPKey( "Filter" ), "IPv4" ), index.ToString() ) );

				    if ( !StringUtils.isNull( value ) )
				    { // Add the value
					    ipv4Filters.Add( value );
				    }
			    }
			    return ipv4Filters;
		    }
	    }

	    public List<String> IPv6Filters
	    {
		    get
		    {
			    List<string> ipv6Filters=new List<string>();
			    // Same walk as IPv4Filters under GS:IP:Filter:IPv6.
			    int filtersCount=getCount( getKey( getGSIPKey( "Filter" ), "IPv6" ) );

			    for ( int index=1 ; index <= filtersCount ; index++ )
			    {
				    string value = getValueFromTable( getKey( getKey( getGSIPKey( "Filter" ), "IPv6" ), index.ToString() ) );

				    if ( !StringUtils.isNull( value ) )
				    { // Add the value
					    ipv6Filters.Add( value );
				    }
			    }
			    return ipv6Filters;
		    }
	    }

	    public Dictionary<string, string>  FLTDetails
	    {
		    get
		    {
                // Builds a lookup from FeatureID:FeatureVersion to the FLT text, which Features
                // reads as minCapacity~commuterDays.
                Dictionary<string, string> map = new Dictionary<string, string>();
                foreach (string pdKey in m_productDefinitionMap.Keys)
                {
                    // The check is ordinal-insensitive only in name; any key beginning with FLT,
                    // such as FLT:12:1.0, qualifies.
                    if (pdKey.StartsWith("FLT"))
                    {
                        string value = getValueFromTable(pdKey);

                        if (StringUtils.isNullOrWhitespace(value))
                        {
                            // A blank value becomes "0", which Features treats as "no override".
                            value = "0";
                        }

                        // Substring(4) drops the four-character "FLT:" prefix, so FLT:12:1.0 is
                        // stored under 12:1.0.
                        map.Add(pdKey.Substring(4), value);
                    }
                }

		    return map;
		    }

	    }
	    
	public List<Feature> Features
	    {
		    get
		    {
			    List<Feature> featureList=new List<Feature>();
                // The FPT and FLT maps are built once per call before the loop, so each feature
                // lookup inside is a plain dictionary read.
                Dictionary<string, FeatureProperty> fptMap = FPTDetails;
                Dictionary<string, string> minCapacityMap = FLTDetails;
			       
                foreach (string key in m_productDefinitionMap.Keys)
                {
                    // FT keys are features; FLT and FPT keys do not begin with FT, so they never
                    // reach parseFeature.
                    if (key.StartsWith("FT", false, new CultureInfo("en-US")))
                    {
                        string value =  getValueFromTable( key);
                        if ( !StringUtils.isNull( value ) )
                        { // Add the value
                            // parseFeature relies on the key and value being joined by a comma: it
                            // reads the identifiers before the last comma and the fields after it.
                            Feature featureObj = parseFeature(key + ',' + value);

                            if (featureObj.Explicit)
                            {//Writing code for getting from FLT..
                                // Builds the FeatureID:FeatureVersion key that FLTDetails and
                                // FPTDetails use, e.g. 12:1.0.
                                string key1 = featureObj.FeatureID + ":" + featureObj.FeatureVersion;
                                string minCapacity;
                                minCapacityMap.TryGetValue(key1, out minCapacity);
                                string[] capacityCommuterDays;
                                // Absent or "0" FLT values leave the capacity and commuter days
                                // set by parseFeature.
                                if (!StringUtils.isNull(minCapacity) && !minCapacity.Equals("0"))
                                {
                                    // Example: an FLT value 10~30 sets MinCapacity 10 and
                                    // CommuterNoOfDays 30; 10~ with a blank second part sets the
                                    // days to 0.
                                    capacityCommuterDays = minCapacity.Split('~');
                                    featureObj.MinCapacity = StringUtils.getIntegerValue(capacityCommuterDays[0]);

                                    if (StringUtils.isNullOrWhitespace(capacityCommuterDays[1]))
                                    {
                                        featureObj.CommuterNoOfDays = 0;
                                    }
                                    else
                                    {
                                        featureObj.CommuterNoOfDays = StringUtils.getIntegerValue(capacityCommuterDays[1]);
                                    }
                                }
 
                                //Writing code for getting from FPT..
                                FeatureProperty fpObject = null;

                                // Attaches the property list gathered in FPTDetails for this
                                // feature, if one exists.
                                fptMap.TryGetValue(key1, out fpObject);

                                if (fpObject != null)
                                {
                                    featureObj.FeaturePropertyList = fpObject.PropertiesList;
                                }
                            }
                            // Non-explicit features are added too, but without the FLT and FPT
                            // enrichment.
                            featureList.Add( featureObj );
                        }
                    }

                }

			    return featureList;
		    }
	    }

	    private Feature parseFeature( string argFeature )
	    {
		    String feature=argFeature;

		    Feature featureObj=new Feature();
		    String description=null;
		    List<String> featureTokens=new List<string>();
		    // Example: key FT:12:1.0 with value Name~true~false~false~true~5 gives
		    // FT:12:1.0,Name~true~false~false~true~5, which has six '~' tokens.
		    featureTokens= StringUtils.getTokens( feature, '~' );

		    // Only the 6-, 8- and 13-token layouts are recognised; any other count is rejected as
		    // an invalid feature.
		    if ( ! ( featureTokens.Count == 6 || featureTokens.Count == 8 || featureTokens.Count==13 ) )
		    {
                throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.invalid.feature", argFeature));
		    }

		    // The part before the last comma must split on ':' into exactly three parts, e.g. FT,
		    // 12 and 1.0.
		    List<String> featureIdens=StringUtils.getTokens(feature.Substring(0, feature.LastIndexOf(',')), ":");

            if ( ! ( featureIdens.Count == 3 ))
		    {
                throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.invalid.feature", argFeature));
		    }

		    /**
		    * Set the Feature name
		    */

		    int startIndex=feature.LastIndexOf( "," );
		    int endIndex=feature.IndexOf( "~" );
		    int length=endIndex - startIndex;
		    // The name is the text between the last comma and the first '~', e.g. Name in the
		    // example above.
		    string featureName=feature.Substring(startIndex + 1 ,  length-1 );
		    description = feature.Substring(startIndex + 1 , length-1);
		    /**
		    * Calculate the index for retrieving the V,RE,AG,CE,S and CA
		    */
		    int startIndex2=feature.IndexOf( '~' ) + 1;
		    int endIndex2=feature.LastIndexOf( '~' );
		    int length2=endIndex2 - startIndex2;
		    List<String>  valuesTokens=StringUtils.getTokens(feature.Substring(startIndex2 ,  length2 ) , '~' );

		    // The text after the last '~' is the trailing value, 5 in the example; its meaning
		    // depends on the layout.
		    string implicitValue=feature.Substring(endIndex2 +1, feature.Length-( endIndex2+1 ));

		    // Index 0 of the key part is the FT prefix, so the identifier is at 1 and the version
		    // at 2.
		    featureObj.FeatureID = StringUtils.getIntegerValue( featureIdens[1] );
		    featureObj.FeatureVersion = featureIdens[2];
		    featureObj.FeatureDescription = description;
		    // The first four middle values are always the explicit, reportable, aggregation and
		    // can-enable flags.
		    featureObj.Explicit = StringUtils.getBoolean( valuesTokens[0] );
		    featureObj.Reportable = StringUtils.getBoolean( valuesTokens[1] );
		    featureObj.Aggregation = StringUtils.getBoolean( valuesTokens[2] );
		    featureObj.CanEnable = StringUtils.getBoolean( valuesTokens[3] );

		    // In the 6-token layout the trailing value is the default capacity.
		    if ( featureTokens.Count == 6 )
		    {
			    featureObj.DefaultCapacity = StringUtils.getIntegerValue( implicitValue );
		    }
		    else if ( featureTokens.Count == 8 )
		    {
			    // In the 8-token layout the fifth and sixth middle values give capacity and
			    // license model, and a trailing value of 1 marks clock tampering as tracked.
			    featureObj.DefaultCapacity = StringUtils.getIntegerValue( valuesTokens[4] );
			    featureObj.LicenseModel = StringUtils.getIntegerValue( valuesTokens[5] );
			    featureObj.IsClockTamperingTracked = StringUtils.getIntegerValue(implicitValue) == 1;
		    }
		    else if ( featureTokens.Count == 13 )//Commuter support
		    {
			    // Seeing any 13-token feature enables server locks for this instance; this is the
			    // only place isServerLockAllowed is set.
			    isServerLockAllowed = true;
			    //default values

			    featureObj.DefaultCapacity = StringUtils.getIntegerValue( valuesTokens[4] );
			    featureObj.LicenseModel = StringUtils.getIntegerValue( valuesTokens[5] );
			    int tempMinCap = StringUtils.getIntegerValue( valuesTokens[6] );

			    // A 13-token feature must declare a minimum capacity above 0, or the definition is
			    // rejected.
			    if (tempMinCap > 0)
			    {
				    featureObj.MinCapacity = tempMinCap;
			    }
			    else
			    {
                    throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.invalid.min.capacity", argFeature));
			    }

			    featureObj.IsClockTamperingTracked = StringUtils.getIntegerValue(implicitValue) == 1;
			    featureObj.CommuterFlag = StringUtils.getIntegerValue( valuesTokens[7] ); // 2 -- ignore  commuter

			    // Commuter flag 2 zeroes both day counts and skips the day checks below.
			    if (StringUtils.getIntegerValue( valuesTokens[7] )== 2)
			    {
				    featureObj.CommuterNoOfDays = 0;
				    featureObj.setCommuterNoOfDaysSecondary(0);
			    }
			    else
			    {//              normal commuter 0 ,1, central server 2
				    // Primary commuter days come from the ninth middle value.
				    featureObj.CommuterNoOfDays = StringUtils.getIntegerValue( valuesTokens[8] );
                    double days;
                    if (featureObj.CommuterNoOfDays < 1)
                    {
                        // Integer readings below 1 are re-read as a double and rounded by
                        // Math.Round, ties to even: 1.5 gives 2, while 0.4 gives 0 and falls back
                        // to GS:CommuterDays through PdCommuterDays.
                        days = Math.Round(Double.Parse(valuesTokens[8]));
                        featureObj.CommuterNoOfDays = Convert.ToInt32(days);

                        if (days < 1)
                        {
                            featureObj.CommuterNoOfDays = PdCommuterDays;
                        }
                        else
                        {
                            featureObj.CommuterNoOfDays = Convert.ToInt32(days);
                        }

                        LOG.debug("TextProductDefinitionLoader.parseFeature()", MESSAGES.getFormattedMessage("info.commuter.days.rounded", featureObj.FeatureID + ":" + featureObj.FeatureVersion, featureObj.CommuterNoOfDays));
                    }
				    // Secondary commuter days come from the tenth middle value.
				    featureObj.setCommuterNoOfDaysSecondary(StringUtils.getIntegerValue( valuesTokens[9] ));

                    if (featureObj.getCommuterNoOfDaysSecondary() < 1)
                    {
                        days = Math.Round(Double.Parse(valuesTokens[9]));

                        if (days < 1)
                        {
                            // Secondary days that still round below 1 default to half the primary,
                            // using integer division: 7 primary days give 3.
                            featureObj.setCommuterNoOfDaysSecondary(featureObj.CommuterNoOfDays / 2);
                        }
                        else
                        {
                            featureObj.setCommuterNoOfDaysSecondary(Convert.ToInt32(days));
                        }
                        LOG.debug("TextProductDefinitionLoader.parseFeature()", MESSAGES.getFormattedMessage("info.commuter.days.secondary.rounded", featureObj.FeatureID + ":" + featureObj.FeatureVersion, featureObj.getCommuterNoOfDaysSecondary()));
                    }

				    // After rounding and defaults, both day counts must be at least 1, otherwise
				    // the feature is rejected.
				    if ( featureObj.CommuterNoOfDays < 1 || featureObj.getCommuterNoOfDaysSecondary() < 1)
				    {
                        throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.invalid.commuter.feature", argFeature));
				    }
			    }
			    // The eleventh middle value sets Shared, only for the 13-token layout.
			    featureObj.Shared = StringUtils.getIntegerValue( valuesTokens[10] );
		    }
		    return featureObj;

	    }

	    public void getSubString(string str, string fromToken,
			    string toToken)
	    {
		    int startIndex=str.LastIndexOf( fromToken );
		    int endIndex=str.IndexOf( "~" );
		    int length=endIndex - startIndex;
		    String implicitValue=str.Substring(startIndex + 1  , length - 1);
	    }

	    /**
	    * Get the rule Map
	    *
	    * @return
	    */
	    public Dictionary<int, List<Rule>> Rules
	    {
		    get 
		    {
			    Dictionary<int, List<Rule>>  ruleMap=new Dictionary<int, List<Rule>>();
			    List<Rule> ruleList=null;

			    int index=0;

			    // Rule groups are numbered from 0; index moves to the next group only after
			    // RT:<index>:Count is found, so groups are read in order 0, 1, 2 and at most one
			    // group per RT-prefixed key.
			    foreach(String pdKey in m_productDefinitionMap.Keys )
			    {
				    if(pdKey.StartsWith("RT",false,new CultureInfo("en-US")) )
				    {
					    String ruleKey=getKey(getKey("RT", index.ToString()), "Count");

					    // Each RT key encountered only triggers a lookup of the current group's
					    // count key; the key itself is not parsed here.
					    if(m_productDefinitionMap.ContainsKey(ruleKey) )
					    {
						    int rulesCount=StringUtils.getIntegerValue(m_productDefinitionMap[ruleKey]);

						    ruleList=new List<Rule>();

						    // Rule entries RT:<index>:1 through RT:<index>:n are read, and missing
						    // or null ones are skipped.
						    for(int count=1;count<=rulesCount;count++){
							    string key = getKey( getKey( "RT", index.ToString() ), count.ToString() );

							    string value = getValueFromTable( key );

							    if ( !StringUtils.isNull( value ) )
							    { // Add the value
								    // The key and value are joined with a comma, which parseRule
								    // splits on.
								    ruleList.Add(parseRule(key + ',' + value));
							    }
						    }

						    // A group whose entries are all missing is still added with an empty
						    // list.
						    ruleMap.Add(index, ruleList);
						    index += 1;
					    }
				    }
			    }
			    return ruleMap;
		    }
	    }


	    /**
	    * This function parse the rule into Rule object
	    *
	    * @param argRule
	    * @return
	    */
	    private Rule parseRule( string argRule )
	    {
		    String rule=argRule;
		    Rule ruleObj=new Rule();
		    List<String> ruleTokens=new List<string>();

		    // Example: key RT:0:1 with value 2~A~B gives RT:0:1,2~A~B, split into RT:0:1,2 then A
		    // then B.
		    ruleTokens= StringUtils.getTokens( rule, '~' );

		    // Exactly three tokens are required; anything else is rejected as an invalid rule.
		    if ( ruleTokens.Count == 3 )
		    {
			    string value = ruleTokens[0];
			    // The count is the text after the first comma of the first token, 2 in the
			    // example.
			    ruleObj.RuleCount = (StringUtils.getIntegerValue(value.Substring(value.IndexOf(',') + 1)));

			    ruleObj.FeatureRule = ruleTokens[1];

			    ruleObj.CapacityRule = ruleTokens[2];
		    }
		    else
		    {
                throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.invalid.rule", argRule));
		    }
		    return ruleObj;
	    }


	    /// <summary>
	    /// Central lookup for nearly every getter: it returns null for an absent key instead of
	    /// throwing.
	    /// </summary>
	    private String getValueFromTable( String theKey )
	    {
		    string value = null;
            bool keyExists = m_productDefinitionMap.TryGetValue(theKey, out value);
            if (keyExists == true)
            {
                // Trailing NUL characters are stripped from present values, so an entry stored as
                // 5 followed by NULs reads as 5.
                value = value.TrimEnd('\0');
            }

            return value;
	    }

	    /**
	    * Get the count
	    *
	    * @param argKey
	    * @return
	    */
	    private int getCount( string argKey )
	    {
		    // Every list count lives at <prefix>:Count; an absent count gives 0, so each
		    // count-driven loop runs zero times.
		    string key=getKey( argKey, "Count" );
		    string value = null;

		    bool keyExists = m_productDefinitionMap.TryGetValue(key, out value);

	        if (keyExists==true)
            {
		        return  StringUtils.getIntegerValue(value);
            }
	        else
	        {
		        return 0;
	        }
	    }
          /// <summary>
          /// blSign for calculation
          /// </summary>
          /// <returns></returns>
          public virtual string BlSign
          {
              // Raw GS:blSign text, null when absent.
              get {string val = getValueFromTable(getGSKey("blSign"));return val;}
          }

	    private string getGSKey( string argKey )
	    {	
		    // Prefixes "GS", e.g. "ProductCode" becomes GS:ProductCode.
		    return getKey("GS", argKey);
	    }

	    private string getGSIOKey( string argKey )
	    {
		    // Prefixes "GS:IO", e.g. "Duration" becomes GS:IO:Duration.
		    return getKey("GS:IO", argKey);
	    }

	    private string getGSIPKey( string argKey )
	    {
		    // Prefixes "GS:IP", e.g. "Filter" becomes GS:IP:Filter.
		    return getKey("GS:IP", argKey);
	    }

	    private string getKey( string argKey1, string argKey2 )
	    {
		    // Joins the two parts with a single colon; nested calls build deeper keys such as
		    // GS:LocaleSupported:1:LanguageCode.
		    StringBuilder key=new StringBuilder(argKey1);
		    key.Append( ":" );
		    key.Append( argKey2 );

		    return key.ToString();
	    }

	    private string getKey( string argKey1, int argKey2 )
	    {
		    // Integer overload used for index keys, e.g. GS:SubNodeType:16:1.
		    StringBuilder key=new StringBuilder(argKey1);
		    key.Append( ":" );
		    key.Append( argKey2 );

		    return key.ToString();
	    }

	    public bool isEntitlementRequiredIndicator
	    {
		    get
		    {
			    string key = getGSKey( "EntitlementRequiredIndicator" );
			    string value = null;

			    // Absent or null GS:EntitlementRequiredIndicator defaults to false; other text
			    // must parse with bool.Parse.
			    if (m_productDefinitionMap.ContainsKey(key))
			    {
				    value = m_productDefinitionMap[key];
			    }

			    if ( StringUtils.isNull( value ) )
			    { //default to false
				    value = bool.FalseString;
			    }
			    return bool.Parse( value );
		    }
	    }

	    public string SoftwareCreator
	    {
		    get
		    {
                // Raw GS:SoftwareCreator text.
                return getValueFromTable(getGSKey("SoftwareCreator"));
		    }
	    }

	    public string SoftwareLicensor
	    {
		    get
		    {
                // Raw GS:SoftwareLicensor text.
                return getValueFromTable(getGSKey("SoftwareLicensor"));
		    }
	    }

	    public int SoftwareId
	    {
		    get
		    {
                // Converts GS:SoftwareID through StringUtils.getIntegerValue.
                return StringUtils.getIntegerValue(getValueFromTable(getGSKey("SoftwareID")));
		    }
	    }

	    public string TagCreator
	    {
		    get
		    {
			    // Raw GS:TagCreator text.
			    return getValueFromTable(getGSKey("TagCreator"));
		    }
	    }

	    public string ProductFamily
	    {
		    get
		    {
			    // Delegates to getProductFamily, so reading this property throws when a family is
			    // given without a family version.
			    return getProductFamily();
		    }
	    }

	    public string ProductFamilyVersion
	    {
		    get
		    {
			    // Delegates to getProductFamilyVersion, so reading this property throws when a
			    // version is given without a family.
			    return getProductFamilyVersion();
		    }
	    }

	    /// <summary>
	    /// Get Product lock
	    /// </summary>
	    /// <param name="argNodeTypes"></param>
	    /// <returns></returns>
	    public ProductLock getProductLock( List<string> argNodeTypes )
	    {
		    //  Add a list of Products
		    ProductLock productLock=new ProductLock();
		    // Reused for every node type; each case replaces it with the sub-types of the current
		    // lock type.
		    List<string> types=new List<string>();
            int typeInt;
		    foreach ( string nodeType in argNodeTypes )
		    {
			    //Get the Main Lock Type
                typeInt=StringUtils.getIntegerValue(nodeType);
                // Each node type text is converted to an integer and matched against the lock-type
                // values; unmatched numbers map to NONE and fall to default, adding nothing.
                switch (getLockType(typeInt))
			    {
						   case ProductLock.LockType.IP_ADDRESS:
					           {
						           // Each lock type reads its sub-types from GS:SubNodeType:<n>,
						           // with n the number passed here.
						           types=getSubNodeTypes( 1 );
						           productLock.setSubLockType(ProductLock.LockType.IP_ADDRESS, types);
						           break;
					           }
						   case ProductLock.LockType.HOST_ID:
					           {
						           types=getSubNodeTypes( 2 );
						           productLock.setSubLockType(ProductLock.LockType.HOST_ID, types);
						           break;
					           }
						   case ProductLock.LockType.DEVICE_ID:
					           {
						           types=getSubNodeTypes( 4 );
						           productLock.setSubLockType(ProductLock.LockType.DEVICE_ID, types);
						           break;
					           }

						   case ProductLock.LockType.MAC_ADDRESS:
					           {
						           types=getSubNodeTypes( 8 );
						           productLock.setSubLockType(ProductLock.LockType.MAC_ADDRESS, types);
						           break;
					           }
                           case ProductLock.LockType.CLOUD_ID:
                                   {
									   types = getSubNodeTypes(16);
									   // A cloud lock with no declared sub-types falls back to a
									   // single product-codes entry.
									   if (types.Count == 0)
									   {
									     types.Add("product-codes");
									     productLock.setSubLockType(ProductLock.LockType.CLOUD_ID, types);
									   }
                                       else
                                       {
                                           productLock.setSubLockType(ProductLock.LockType.CLOUD_ID, types);
                                       }
                                       break;
                                   }
						   default:
					           {
						           break;
					           }

			    }
		    }
		    return productLock;
	    }

	    /// <summary>
        /// Get List of Sub types 
	    /// </summary>
	    /// <param name="argSubNodeType"></param>
	    /// <returns></returns>
	    private List<String> getSubNodeTypes( int argSubNodeType )
	    {
		    // Reads GS:SubNodeType:<n>:1, :2 and so on until the first missing key.
		    string key=null;
		    List<String> types=new List<String>();
		    int index=1;

		    key = getKey(getGSKey("SubNodeType"), argSubNodeType);

		    while ( index != 0 )
		    {
			    string key1=getKey( key, index );
			    string value=getValueFromTable( key1 );

			    if ( value != null )
			    {
				    // Values are trimmed; blank ones are skipped but do not stop the walk, so
				    // entries A, blank, B yield A and B.
				    value = value.Trim();
				    if ( value.Length != 0 )
				    {
					    types.Add( value );
				    }
				    index += 1;
			    }
			    else
			    {
				    // A missing key ends the loop; any later indices after a gap are never read.
				    index = 0;
			    }
		    }

		    return types;
	    }

	    /// <summary>
	    /// Get Lock Type
	    /// </summary>
	    /// <param name="nodeType"></param>
	    /// <returns></returns>
	    private ProductLock.LockType getLockType( int nodeType )
	    {

		    // Defaults to NONE when the number matches no lock type, which getProductLock then
		    // ignores.
		    ProductLock.LockType lockType=ProductLock.LockType.NONE;
		    if ( System.Convert.ToInt32( ProductLock.LockType. CLOUD_ID  )== nodeType )
		    {
			    lockType = ProductLock.LockType.CLOUD_ID;
		    }
		    else if ( System.Convert.ToInt32  (ProductLock.LockType.IP_ADDRESS    )==  nodeType )
		    {
			    lockType = ProductLock.LockType.IP_ADDRESS ;
		    }
		    else if ( System.Convert.ToInt32  (ProductLock.LockType.MAC_ADDRESS     ) == nodeType )
		    {
			    lockType = ProductLock.LockType.MAC_ADDRESS;
		    }
		    else if ( System.Convert.ToInt32 (ProductLock.LockType.DEVICE_ID   ) == nodeType )
		    {
			    lockType = ProductLock.LockType.DEVICE_ID;
		    }
		    else if ( System.Convert.ToInt32  (ProductLock.LockType.HOST_ID     ) == nodeType )
		    {
			    lockType = ProductLock.LockType.HOST_ID;
		    }

		    return lockType;
	    }
	    /// <summary>
        /// Get ServerLock Type Validaton
	    /// </summary>
	    ///<returns></returns>
	    public List<string> ServerLockTypeValidation
	    {
		    get
		    {
				// Same rule and result as getServerLockTypeValidation.
				List<string> types = new List<string>();
				if (isServerLockAllowed)
				{
					int serverLockTypeValidationCount = getCount(getGSKey("ServerLockTypeValidation"));
					if (serverLockTypeValidationCount > -1)
					{
						int count = getCount(getGSKey("ServerLockType"));
						int serverLockTypeValidationExpectedCount = count - 1;
						if (serverLockTypeValidationCount != serverLockTypeValidationExpectedCount)
						{
							throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.serverLockTypeValidation.incorrect") + " : Expected value is" + serverLockTypeValidationExpectedCount));
						}
					}
					for (int index = 1; index <= serverLockTypeValidationCount; index++)
					{
						string nodeType = getValueFromTable(getKey(getGSKey("ServerLockTypeValidation"), System.Convert.ToString(index)));

						if (!StringUtils.isNull(nodeType))
						{ // Add the nodeType
							types.Add(nodeType);
						}
						else
						{
							throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.serverLockTypeValidation.missing") + " at GS:ServerLockTypeValidation:" + index));
						}
					}
				}
				return types;
			}
	    }
	    /// <summary>
        /// Get NodeType Validaton
	    /// </summary>
	    ///<returns></returns>
	    public List<string> NodeTypeValidation
	    {
		    get
		    {
			    // Same rule and result as getNodeTypeValidation.
			    List<String> types=new List<string>();
			    int nodeTypeValidationCount=getCount(getGSKey("NodeTypeValidation"));
				if (nodeTypeValidationCount > -1)
				{
					int count = getCount(getGSKey("NodeType"));
					int nodeTypeValidationExpectedCount = count - 1;
					if (nodeTypeValidationCount != nodeTypeValidationExpectedCount)
					{
						throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.lockTypeValidation.incorrect") + " : expected value is " + nodeTypeValidationExpectedCount));
					}
				}

                for (int index = 1; index <= nodeTypeValidationCount; index++)
			    {
					string nodeType = getValueFromTable(getKey(getGSKey("NodeTypeValidation"), System.Convert.ToString(index)));

				    if (!StringUtils.isNull(nodeType))
				    { // Add the nodeType
					    types.Add(nodeType);
				    }
				    else{
                        throw new ProductDefinitionConstructException(5906, MESSAGES.getFormattedMessage("exception.pdf.construction.failed", MESSAGES.getMessage("exception.pdf.lockTypeValidation.missing") + " at GS:NodeTypeValidation:" + index));
                    }
			    }

			    return types;
		    }
	    }

	    public  Dictionary<String, FeatureProperty> FPTDetails
	    {
			get
			{
				// Groups FPT entries by feature key, collecting each feature's properties into one
				// FeatureProperty.
				Dictionary<String, FeatureProperty> fpMap = new Dictionary<String, FeatureProperty>();

				foreach (String pdKey in m_productDefinitionMap.Keys)
				{
					if (pdKey.StartsWith("FPT"))
					{
						// Example: key FPT:12:1.0~Color with value Red gives feature key 12:1.0
						// and property Color with value Red.
						String featureId = getKeyFromTable(pdKey, "FPT");
						String propertyKeyValue = getValueFromTable(pdKey);
						List<String> tokens = new List<String>();
						tokens = StringUtils.getTokens(featureId, '~');
						String featureKey = tokens[0];
    					String propertyKey = tokens[1];
                        FeatureProperty featureProperty;
    					// Later entries for an existing feature key add properties to the stored
    					// object; the first one creates and registers it.
    					if (fpMap.ContainsKey(featureKey))
						{
							featureProperty = null;
                            if (fpMap.TryGetValue(featureKey, out featureProperty))
                                featureProperty.addProperty(propertyKey, propertyKeyValue);
						}
						else
						{
							featureProperty = new FeatureProperty();
							featureProperty.addFeature(featureKey);
							featureProperty.addProperty(propertyKey, propertyKeyValue);
							fpMap.Add(featureKey, featureProperty);
						}
					}
				}
				return fpMap;
			}
        }
	    private string getKeyFromTable(string argFeaturePropertyElement, string argFeaturePropertyTable )
	    {
		    // Splitting on the table name plus colon yields two parts only when that prefix
		    // appears exactly once; otherwise null is returned.
		    string[] elements = argFeaturePropertyElement.Split(new string[] { argFeaturePropertyTable + ":" }, System.StringSplitOptions.None);
		    if (elements.Length == 2)
		    {
			    return elements[1];
		    }
		    return null;
	    }


	    public string getProductFamily()
	    {
		    string productFamily = getValueFromTable(getGSKey("ProductFamily"));
		    string productFamilyVersion = getValueFromTable(getGSKey("ProductFamilyVersion"));

		    // A family without a version is rejected, and the family value is read again for the
		    // return value.
		    if (!StringUtils.isNullOrWhitespace(productFamily) && StringUtils.isNullOrWhitespace(productFamilyVersion))
		    { // Create Exception.. Product Family without the Product Family Verison..
                throw new ProductDefinitionConstructException(5906, MESSAGES.getMessage("exception.pdf.construction.failed.pfwithoutpfv"));
            }

		    return getValueFromTable(getGSKey("ProductFamily"));
	    }

	    public string getProductFamilyVersion()
	    {
		    string productFamily = getValueFromTable(getGSKey("ProductFamily"));
		    string productFamilyVersion = getValueFromTable(getGSKey("ProductFamilyVersion"));

		    // The converse check: a version without a family is rejected.
		    if (StringUtils.isNullOrWhitespace(productFamily) && !(StringUtils.isNullOrWhitespace(productFamilyVersion)))
		    { // Create Exception.. Product Family Version without the Product Family
                throw new ProductDefinitionConstructException(5906, MESSAGES.getMessage("exception.pdf.construction.failed.pfvwithoutpf"));
		    }
		    return productFamilyVersion;
	    }

        /// <summary>
        /// Gets questions ids from Product Definition File
        /// </summary>
        /// <returns></returns>
        public List<String> getQuestionIds()
        {
            List<String> qIds = new List<string>();
            String questionIdsFromPdf = null;
            try
            {
                // getValueFromTable returns null for an absent key, leaving an empty result.
                questionIdsFromPdf = getValueFromTable(getGSKey("QuestionIds"));
            }
            catch (ProductDefinitionConstructException){}

            if (!StringUtils.isNullOrWhitespace(questionIdsFromPdf))
            {
                // Identifiers are separated by '-', so 3-7-9 gives 3, 7 and 9.
                qIds.AddRange(questionIdsFromPdf.Split('-'));
            }
            return qIds;
        }


        /// <summary>
        /// Gets Unique Product Identifier from Product Definition File
        /// </summary>
        /// <returns></returns>
        public String getUniqueProductIdentifier()
        {
            // Raw GS:PUID text, null when absent.
            String uniqueProductIdentifier = getValueFromTable(getGSKey("PUID"));
            return uniqueProductIdentifier;
        }

        public virtual int ReservationConfiguration
        {
          // Converts GS:ReservationConfiguration through StringUtils.getIntegerValue.
          get { return StringUtils.getIntegerValue(getValueFromTable(getGSKey("ReservationConfiguration")));}
        }

        public virtual bool ImplicitOperationsAllowed
        {
            // Reads GS:AllowImplicitOperations through StringUtils.getBoolean.
            get { return StringUtils.getBoolean(getValueFromTable(getGSKey("AllowImplicitOperations"))); }
        }
        #endregion
    }
}
