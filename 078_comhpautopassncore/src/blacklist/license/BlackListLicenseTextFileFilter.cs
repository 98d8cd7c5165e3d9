using com.hp.autopassn.exception;
using com.hp.autopassn.core.license;
using com.hp.autopassn.common.util;
using System.Net.NetworkInformation;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.core.util;
using com.hp.autopassn.core.config;
using System.Collections.Generic;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.common.message;
using System.IO;

namespace com.hp.autopassn.core.blacklist.license
{
    /// <summary>
    /// Reads the blacklist file, checks it against the signature in the product definition, and
    /// removes blacklisted licenses from incoming lists.
    /// </summary>
    public class BlackListLicenseTextFileFilter : BlackListFilter, LicenseListener
    {
        private string blFilePath = null;
        /// <summary>
        /// Default file name looked up in the data directory when no configured file is found.
        /// </summary>
        private string blFileName = "Licbl.bl";
        private com.hp.autopassn.services.crypto.AutopassCryptoHandler keyCrypto = null;

        internal BlackListSignCallBack blCallBack = null;

        private string m_pdFilePath = null;
        internal ProductDefinition productDefObj;
        private string m_blackListSignature = null;
        private ErrorDetails errorDetails = null;

        private static com.hp.autopassn.services.logger.Logger LOG = null;
        private string m_autopassGroup;

	    private static readonly string CLASS;
	
	    private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
	
        private ConfigurationManager m_configurationManager;

        private bool ifFileExists = false;
        private BlackListFilterStore store = null;

        private Dictionary<string, License> blackListedLicense = new Dictionary<string, License>();

        protected List<string> m_blackListedLicenseList = new List<string>();

        /// <summary>
        /// Set when the file cannot be read, its signature differs, the product definition has no
        /// signature, or the file is missing although a signature exists.
        /// </summary>
        protected bool m_tampered;
       
        static BlackListLicenseTextFileFilter()
        {
            LOG = null;
            CLASS = typeof(BlackListLicenseTextFileFilter).FullName;
            LOG = com.hp.autopassn.services.logger.Logger.getLogger(CLASS);
        }
       

        public BlackListLicenseTextFileFilter(string argPDFilePath, BlackListSignCallBack argCallback, string argAutopassGroup) : base()
        {
            m_autopassGroup = argAutopassGroup;
            m_pdFilePath = argPDFilePath;
            // All blacklist state is read once here, so a later change to the file or to the
            // product definition is not seen by this filter.
            ProductDefinitionStore productDefinitionStore = ConfigurationManager.ProductDefinitionStore;
            productDefObj = productDefinitionStore.getProductDefinition(argPDFilePath);
            m_blackListSignature = productDefObj.BlSign;
            blCallBack = argCallback;
            errorDetails = new ErrorDetails();
            // The group's store is needed later by getFilteredLicenses to check that this product
            // definition is still registered.
            store = ConfigurationManager.getConfiguration(m_autopassGroup).getBlackListFilterStore();
            init();
        }
     
        /// <summary>
        /// This initializes the blackListLicenseTextFilter Object with the blackListedLicense object
        /// which will be used to filter the given license obect
        /// </summary>
	     private void init()
        {
	        m_configurationManager = ConfigurationManager.getConfiguration(m_autopassGroup ).getConfigurationManager();

            //blFilePath is initialized with empty string.If empty no blacklist functionality will be present
            //check if the blacklist license file is present or not
            //the file is checked in the configured blacklist license file path
            //if the file is not avaliable then the file will be present in the DATA Directory under the name Licbl.bl
            //if the file is not present in the either of the folder ,no black list filter functionality will be availble
            if (m_configurationManager.getBLLicenseFile() != null)
            {
                // The configured path is preferred. If it does not exist, the data directory copy
                // is tried instead.
                ifFileExists = com.hp.autopassn.common.util.FileUtils.checkIfFileExists(m_configurationManager.getBLLicenseFile()  );

                if (ifFileExists)
                {
                    blFilePath = m_configurationManager.getBLLicenseFile();
                }
                else
                {
                    blFilePath = m_configurationManager.getDataDir() + "\\" + blFileName;
                }
            }
            else if (NullUtils.isNull(blFilePath) || blFilePath.Equals(""))
            {
                blFilePath = m_configurationManager.getDataDir() + "\\" + blFileName;
            }

            // Existence is checked again whichever path was chosen. A missing file leaves an empty
            // path, which the branches below treat as "no file".
            ifFileExists = com.hp.autopassn.common.util.FileUtils.checkIfFileExists(blFilePath);

            if (!ifFileExists)
            {
                blFilePath = "";
            }

            // The four branches cover each pair of file and signature. When neither is present,
            // nothing is reported and the filter is not marked tampered.
            if (blFilePath != null && !blFilePath.Equals("") && m_blackListSignature != null && !m_blackListSignature.Equals(""))
            {
                FileInfo blackListFile = new FileInfo(blFilePath);
                string blFileSignature = BLFileUtils.generateFileSignature(blackListFile);

                // A null signature means the file could not be read (code 8105). The callback is
                // optional, but the tampered flag is set either way.
                if (blFileSignature == null)
                {
                    //notify the user that the blacklist file could not be read
                    if (blCallBack != null)
                    {
                        errorDetails.ErrorCode = 8105;
                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.unable.to.read.blacklist.file");
                        blCallBack.onBlackListSignMismatch(errorDetails);
                        LOG.info(CLASS + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.unable.to.read.blacklist.file"));
                    }
                    m_tampered = true;
                }

                if (blFileSignature != null)
                {
                    // A file whose signature differs from the product definition's is reported
                    // with code 8102.
                    if (!m_blackListSignature.Equals(blFileSignature))
                    {
                        //notify the user that sign does not match
                        if (blCallBack != null)
                        {
                            errorDetails.ErrorCode = 8102;
                            errorDetails.ErrorMessage = MESSAGES.getMessage("exception.signature.does.not.matches");
                            blCallBack.onBlackListSignMismatch(errorDetails);
                            LOG.info(CLASS + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.signature.does.not.matches"));
                        }
                        m_tampered = true;
                    }
                }
                    
            }
            else if (blFilePath != null && !blFilePath.Equals("") && (m_blackListSignature == null || m_blackListSignature.Equals("")))
            {
                //notify the user that the signature is not present
                if (blCallBack != null)
                {
                    errorDetails.ErrorCode = 8104;
                    errorDetails.ErrorMessage = MESSAGES.getMessage("exception.blfile.signature.does.not.present");
                    blCallBack.onBlackListSignMismatch(errorDetails);
                    LOG.info(CLASS + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.blfile.signature.does.not.present")); 
                }
                m_tampered = true;
            }

            else if ((blFilePath == null || blFilePath.Equals("")) && m_blackListSignature != null && !m_blackListSignature.Equals(""))
            {
                        
                    //notify the user that the blacklist file has been deleted.
                    if (blCallBack != null)
                    {
                        errorDetails.ErrorCode = 8103;
                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.blacklist.file.deleted");
                        blCallBack.onBlackListSignMismatch(errorDetails);
                        LOG.info(CLASS + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.blacklist.file.deleted")); 
                    }
                    m_tampered = true;
            }


            //if license file path is present and the signature present
            //in the PD File is present then we have to read the 
            //file and initialize the Black List Hash Map
            if (blFilePath != null && !blFilePath.Equals("") && m_blackListSignature != null && !m_blackListSignature.Equals(""))
            {
                List<License> licenseList = null;
                try
                {
                    System.IO.FileStream fis = System.IO.File.OpenRead(blFilePath);
                    // The crypto type comes from the group's configuration and must match how the
                    // file was written.
                    int cryptoType = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                    // get the decoded not added licenses from the File
                    licenseList = HPCrypto.decryptBlackListedLicenses(fis, m_blackListSignature, cryptoType);

                }
                catch (com.hp.autopassn.exception.crypto.CryptoException e)
                {
                    // A decryption failure is passed to the callback but does not set the tampered
                    // flag, and licenseList stays null.
                    errorDetails = e.AutopassNErrorDetails;
                    if (blCallBack != null)
                    {
                        blCallBack.onBlackListSignMismatch(errorDetails);
                        LOG.info("BlackListLicenseTextFileFilter =>> init()", errorDetails.ErrorMessage);
                    }

                }catch(FileNotFoundException){
                    errorDetails.ErrorCode = 8103;
                    errorDetails.ErrorMessage = MESSAGES.getMessage("exception.blacklist.file.deleted");
                    if (blCallBack != null)
                    {
                        blCallBack.onBlackListSignMismatch(errorDetails);
                        LOG.info("BlackListLicenseTextFileFilter =>> init()", MESSAGES.getMessage("info.blacklist.file.deleted"));
                    }

                }catch(System.IO.IOException){
                    errorDetails.ErrorCode = 8105;
                    errorDetails.ErrorMessage = MESSAGES.getMessage("exception.unable.to.read.blacklist.file");
                    LOG.info("BlackListLicenseTextFileFilter =>> readBlFile()", MESSAGES.getMessage("info.unable.to.read.blacklist.file"));
                    if (blCallBack != null)
                    {
                        blCallBack.onBlackListSignMismatch(errorDetails);
                    }
            
                }
                    //add the blacklisted licenses, if any
                    if (licenseList != null && licenseList.Count > 0)
                    {
                        foreach(License license in licenseList)
                        {
                            blackListedLicense.Add(license.LicenseID, license);
                            m_blackListedLicenseList.Add(license.RawLicense);
                        } 
                    }
                
            }
        }

	    /// <summary>
	    /// Returns the filtered list and appends every blacklisted raw license to notAddedLicenses,
	    /// skipping ones already there. A null notAddedLicenses is allowed.
	    /// </summary>
	    public List<License> update(List<License> licenses, List<string> notAddedLicenses)
	    {
		    List<License> newList = getFilteredLicenses(licenses);
		    if(notAddedLicenses != null)
		    {			
			foreach(string json in m_blackListedLicenseList)
			    {
				//add the string to the notadded list if it is not already present in it
				if(!notAddedLicenses.Contains(json))
				    notAddedLicenses.Add(json);
			}
		    }
		    return newList;
	    }

        /// <summary>
        /// This method checks whether the incoming license objects are present in the 
        /// HashMap of Black List licenses. Returns a List containing the LicObJ that are not present in the 
        /// blacklist or returns an empty list  
        /// </summary>
        /// <param name="lics"> List of License Objects from that need to be added</param>
        /// <returns> Returns a List of LicObj that are not present in the BL hashmap</returns>
        public List<License> getFilteredLicenses(List<License> lics)
        {
            m_configurationManager = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager();
            List<License> blackListedLicenses = new List<License>();

            // Filtering applies only while the configured product definition still has an entry in
            // the store. After removeBlacklistListener, licenses pass through unchanged.
            if (store.getBlackListListenerMap().ContainsKey(m_configurationManager.PdFile))
            {
                if (blackListedLicense != null && blackListedLicense.Count >  0)
                {
                    // Matches are collected first and removed afterwards, because removing from
                    // lics inside this loop would break the enumeration.
                    foreach (License currLic in lics)
                    {
                        bool currLicenseIsBlacklisted = blackListedLicense.ContainsKey(currLic.LicenseID);
                        if (currLicenseIsBlacklisted)
                            blackListedLicenses.Add(currLic);
                    }
                    foreach (License currLic in blackListedLicenses)
                    {
                        lics.Remove(currLic);
                    }
                }
            }
            // The caller's list is changed in place and returned, not copied.
            return lics;
        }
        public List<string> getAllBlackListedLicenseKeys()
        {
            return m_blackListedLicenseList;
        }


        public bool isBlackListTempered()
        {
            return m_tampered;
        }
    }
 }
