using System.Globalization;

namespace com.hp.autopassn.core.license.concurrent
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Threading;
    using com.hp.autopassn.bean;
    using com.hp.autopassn.common.cf;
    using com.hp.autopassn.common.impl;
    using com.hp.autopassn.common.interfaces;
    using Properties = com.hp.autopassn.common.interfaces.Properties;
    using com.hp.autopassn.common.message;
    using com.hp.autopassn.core.config;
    using com.hp.autopassn.core.license.client;
    using com.hp.autopassn.core.license.commuter;
    using com.hp.autopassn.core.license.server;
    using com.hp.autopassn.core.pdf;
    using com.hp.autopassn.core.pdf.helper;
    using com.hp.autopassn.exception;
    using com.hp.autopassn.services.logger;
    using com.hp.autopassn.util;
    using com.hp.autopassn.common.util;

    /// <summary>
    /// 
    /// This class houses the methods that are used to download and manage
    /// concurrent licenses on client machines. This is an openly accessible
    /// class.
    /// 
    /// </summary>
    public class ConcurrentLicense
    {
        /// <summary>Package level static property to fetch messages</summary>
        private static readonly Assembly PACKAGE = typeof(ConcurrentLicense).Assembly;

        /// <summary>Class that refers to this class, used in logging.</summary>
        private static readonly String CLASS = typeof(ConcurrentLicense).FullName;

        /// <summary> Message source for AutopassNCommon static property. </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>
        /// Logger track any information or error messages to log file.
        /// </summary>
        private static Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
        /// Group ID of customer
        /// <para> <b>Note</b>: this parameter used in Commuter licenses.
        /// </para> 
        /// </summary>
        private string m_autopassGroup;

        private ConcurrentLicenseUtility m_concurrentLicenseUtility;

        /// <summary>
        /// Locates the PDF file for this product.
        /// <para> <b>Note</b>: This can either be a path and file name for a
        /// PDF that needs to be loaded in order to carry out any operations
        /// </para>
        /// <para>
        /// or can be the uuid of a PDF that is cached in memory already. Setting
        /// this parameter allows you retrieve license or retrieve information
        /// by having to use this parameter over and over again when calling
        /// various methods.
        /// </para>
        /// </summary>
        private String m_productDefinitionPath = null;

        /// <summary>
        /// Product definition object
        /// </summary>
        private ProductDefinition m_productDefinition = null;

        /// <summary>
        /// Lock description object.
        /// </summary>
        private Lock m_lock = null;

        /// <summary>
        /// Check out description. This is used to accomplish concurrent check
        /// outs. For any given concurrent check out from a license server, a
        /// client machine can choose to pass in a description to make the check
        /// out process unique from another client computer. This way, two or
        /// more client computers can share a license pool on the same license
        /// server and be explicitly capable of making separate check outs. This
        /// parameter, while optional still helps identify what the client
        /// machine is checking out things for.
        /// </summary>
        private String m_checkOutDescription = null;


        /// <summary>
        /// Constructor for instantiating the openly accessible methods that
        /// relate to the LIC_TYPE_CONCURRENT license type.
        /// </summary>
        /// <param name="argProductContext">
        /// String path to the product definition file. Can also be the UUID if
        /// it's found in the config file.
        /// </param>
        /// <param name="argCheckOutDescription">
        /// Check out description. This is used to accomplish concurrent check
        /// outs. For any given concurrent check out from a license server, a
        /// client machine can choose to pass in a description to make the check
        /// out process unique from another client computer. This way, two or
        /// more client computers can share a license pool on the same license
        /// server and be explicitly capable of making separate check outs. This
        /// parameter, while optional still helps identify what the client
        /// machine is checking out things for.
        /// </param>
        /// <param name="lock_Renamed">
        /// A lock description. This is completely optional.
        /// </param>
        public ConcurrentLicense(String argProductContext, String argCheckOutDescription, Lock lock_Renamed, string argautopassGroup)
        {
            m_productDefinitionPath = argProductContext;
            // The product definition is resolved once here, from the path set just above, and
            // cached for every later call. Assigning the path after this line would leave the
            // lookup working on null.
            m_productDefinition = ProductDefinition;

            m_checkOutDescription = argCheckOutDescription;
            m_lock = lock_Renamed;
            m_autopassGroup = argautopassGroup;
            // The utility receives the same group so its server-instance check reads the same
            // configuration as this class.
            m_concurrentLicenseUtility = new ConcurrentLicenseUtility(m_autopassGroup);

        }

        /// <summary>
        /// Delegates with a null check-out description, which is the value every check-out from
        /// this instance then sends.
        /// </summary>
        public ConcurrentLicense(String argProductContext, Lock lock_Renamed, string argAutopassGroup) :
            this(argProductContext, null, lock_Renamed, argAutopassGroup) { }

        /// <summary>
        /// 
        /// This method is used to fetch concurrent licenses for explicitly
        /// requested features from a license server.
        /// 
        /// </summary>
        /// <param name="argFeatureDetailsList">
        /// 
        /// Details of the features that are being checked out for.
        /// </param>
        /// <returns>
        /// 
        /// Collection of check out results.
        /// </returns>
        /// <exception cref="AutopassNException"></exception>
        public List<Result> getLicenses(bool isSimpleCheckOut, List<FeatureDetails> argFeatureDetailsList,
        LicenseServer argLicenseServer, bool argIsExplicit, List<FeatureDetails> argFeatureDetails,
        Lock argLock, Properties customProperties)
        {
            // Explicit path: each FeatureDetails names a feature directly, and is not reached
            // through enablers of a product feature.
            return getExplicitLicenses(isSimpleCheckOut, argFeatureDetailsList, argLicenseServer, argIsExplicit,
                    argFeatureDetails, argLock, customProperties);

        }

        /// <summary>	 
        /// Checkout explicit licenses.
        /// </summary>
        /// <param name="argFeatureDetailsList"></param>
        /// <param name="argLicenseServer"></param>
        /// <param name="argIsExplicit"></param>
        /// <param name="argFeatureDetails"></param>
        /// <param name="argLock"></param>
        /// <param name="customProperties"></param>
        /// <returns></returns>
        private List<Result> getExplicitLicenses(bool isSimpleCheckOut, List<FeatureDetails> argFeatureDetailsList, LicenseServer argLicenseServer,
                bool argIsExplicit, List<FeatureDetails> argFeatureDetails, Lock argLock, Properties customProperties)
        {
            // Each requested feature becomes its own one-element group, so the handler sees one
            // group per request in input order.
            List<List<Feature>> featureList = getExplicitFeaturesToCheckOut(argFeatureDetailsList);
            return getAllConcurrentLicenses(isSimpleCheckOut, featureList, argLicenseServer,
                    argIsExplicit, argFeatureDetails, argLock, customProperties);
        }

        /// <summary>
        /// 
        /// Method to get the list of features to check out from the Input argFeatureDetailsList
        ///
        /// </summary>
        /// <param name="argFeatureDetailsList"> List<FeatureDetails></param>
        /// <returns> List<List<Feature>> </returns>
        /// <exception cref="AutopassNException"></exception>
        private List<List<Feature>> getExplicitFeaturesToCheckOut(List<FeatureDetails> argFeatureDetailsList)
        {
            List<List<Feature>> argFeatureList = new List<List<Feature>>();
            List<Feature> inner_list = null;
            Feature clonedFeature = null;
            int noOfCommuterDays = 0;
            // Server mode applies only when the key is present and equals exactly "Y". Any other
            // value, including a lowercase "y", means client mode.
            bool isServerProperty = ((ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance") != null) && ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance").Equals("Y")) ? true : false;

            foreach (FeatureDetails featureDetails in argFeatureDetailsList)
            {
                inner_list = new List<Feature>();
                try
                {
                    // A failed lookup or clone is only logged. clonedFeature then stays null, or
                    // keeps the previous iteration's clone, and the line below reads from it.
                    clonedFeature = (Feature)ProductDefinitionUtility.getFeature(m_productDefinition, featureDetails.FeatureID, featureDetails.FeatureVersion).Clone();
                }
                catch (Exception e)
                {
                    LOG.warn("getExplicitFeaturesToCheckOut", e.Message);
                }
                // Captures the days defined in the product definition before any override, so the
                // error message below reports the defined limit and not the requested one.
                noOfCommuterDays = clonedFeature.CommuterNoOfDays;

                // Set required capacity
                if (featureDetails.Capacity > 0)
                    clonedFeature.RequiredCapacity = featureDetails.Capacity;
                else
                    clonedFeature.RequiredCapacity = clonedFeature.MinCapacity;

                // Set expiry minutes
                clonedFeature.ConcurrentExpiryMinutes = featureDetails.ExpiryInMinutes;

                // Set no of commuter days
                if (isServerProperty)
                {
                    // In server mode the requested commuter days are copied as given, even zero or
                    // negative, and the commuter flag is not checked.
                    clonedFeature.CommuterNoOfDays = featureDetails.NoOfCommuterDays;
                    inner_list.Add(clonedFeature);
                }
                else
                {
                    // Flag 2 with zero defined days is accepted whatever days were requested, and
                    // the feature keeps its defined value of zero.
                    if (noOfCommuterDays == 0 && clonedFeature.CommuterFlag == 2)
                    {
                        inner_list.Add(clonedFeature);
                    }
                    else if (featureDetails.NoOfCommuterDays <= 0 && clonedFeature.CommuterFlag != 2)
                    {
                        // No commuter days requested and the feature is not flag 2: it is a plain
                        // concurrent check-out.
                        inner_list.Add(clonedFeature);
                    }
                    else if (featureDetails.NoOfCommuterDays > 0 && clonedFeature.CommuterFlag != 2)
                    {
                        // A positive request overrides the defined days, for example a defined 3
                        // with a requested 5 sends 5. Flag 2 features with nonzero defined days
                        // match no branch and fall through to the error below.
                        clonedFeature.CommuterNoOfDays = featureDetails.NoOfCommuterDays;
                        inner_list.Add(clonedFeature);
                    }
                }

                // An empty group means no branch accepted the request. This only happens in client
                // mode for a flag 2 feature whose defined days are nonzero.
                if (inner_list.Count == 0)
                {
                    if (isServerProperty)
                    {
                        throw new AutopassNException(7024, MESSAGES.getMessage("exception.unable.to.get.explict.featureDetails"));
                    }
                    // The message depends on the defined days. For example 1 gives "1 day " and 4
                    // gives "4 days ".
                    if (noOfCommuterDays == 0)
                    {
                        throw new AutopassNException(7024,
                                MESSAGES.getFormattedMessage("exception.commuter..not.supported", clonedFeature.FeatureID + " : " + clonedFeature.FeatureVersion));
                    }
                    else
                    {
                        throw new AutopassNException(7024,
                                MESSAGES.getFormattedMessage("exception.commuter.number.of.days.not.supported", clonedFeature.FeatureID + " : " + clonedFeature.FeatureVersion, (noOfCommuterDays > 1 ? noOfCommuterDays + " days " : noOfCommuterDays + " day ")));
                    }
                }
                argFeatureList.Add(inner_list);
            }

            return argFeatureList;
        }


        /// <summary>
        /// 
        /// This method is used to fetch concurrent licenses for the enablers of
        /// the given product features from a license server.
        /// 
        /// </summary>
        /// <param name="argFeatureProductFeatureMap">
        /// 
        /// Map of the requested feature details to their product features.
        /// </param>
        /// <returns>
        /// 
        /// Collection of check out results.
        /// </returns>
        /// <exception cref="AutopassNException"></exception>
        public List<Result> getLicenses(bool isSimpleCheckOut, IDictionary<FeatureDetails, ProductFeature> argFeatureProductFeatureMap,
        LicenseServer argLicenseServer, bool argIsExplicit, List<FeatureDetails> argFeatureDetails,
        Lock argLock, Properties customProperties)
        {
            // Implicit path: licenses come from the enablers of each product feature, not from the
            // feature itself.
            return getAllImplicitLicenses(isSimpleCheckOut, argFeatureProductFeatureMap, argLicenseServer, argIsExplicit,
                argFeatureDetails, argLock, customProperties);
        }

        private List<Result> getAllImplicitLicenses(bool isSimpleCheckOut, IDictionary<FeatureDetails, ProductFeature> argFeatureProductFeatureMap,
            LicenseServer argLicenseServer, bool argIsExplicit, List<FeatureDetails> argFeatureDetails,
            Lock argLock, Properties customProperties)
        {
            List<List<Feature>> featureList = m_concurrentLicenseUtility.getFeaturesToCheckOut(m_productDefinition, argFeatureProductFeatureMap);
            return getAllConcurrentLicenses(isSimpleCheckOut, featureList, argLicenseServer, argIsExplicit,
                argFeatureDetails, argLock, customProperties);
        }

        /// <summary>
        /// 
        /// This method is used to fetch the concurrent licenses for the given
        /// feature groups from a license server.
        /// 
        /// </summary>
        /// <param name="argFeaturesList">
        /// 
        /// Groups of features that are being checked out for.
        /// </param>
        /// <returns>
        /// 
        /// Collection of check out results.
        /// </returns>
        /// <exception cref="AutopassNException"></exception>
        private List<Result> getAllConcurrentLicenses(bool isSimpleCheckOut, List<List<Feature>> argFeaturesList, LicenseServer argLicenseServer,
            bool argIsExplicit, List<FeatureDetails> argFeatureDetails, Lock argLock, Properties customProperties)
        {
            List<Result> allConcurrentLicenses = new List<Result>();

            // An empty list skips the server entirely and returns an empty result list, not null.
            if (argFeaturesList.Count > 0)
            {
                try
                {
                    FloatingLicenseHandler floatingLicenseHandler = new FloatingLicenseHandler(m_productDefinition,
                        m_lock, m_autopassGroup);
                    allConcurrentLicenses = floatingLicenseHandler.getFloatingLicense(isSimpleCheckOut, argFeaturesList, m_checkOutDescription,
                        argLicenseServer, argIsExplicit, argFeatureDetails, argLock, customProperties);
                }
                catch (CommunicationException e)
                {
                    // Only CommunicationException is rewrapped, keeping its error details. Other
                    // exceptions pass through unchanged.
                    throw new AutopassNException(e.AutopassNErrorDetails);
                }
            }

            return allConcurrentLicenses;
        }

        /// <summary>
        /// Method to get the product definition object corresponding to this object.
        /// </summary>
        /// <returns> ProductDefinition
        /// </returns>
        /// <exception cref="AutopassNException"></exception>
        private ProductDefinition ProductDefinition
        {
            get
            {
                // Looked up on every access. The constructor copies the result once into
                // m_productDefinition, and the rest of the class uses that field.
                return ConfigurationManager.ProductDefinitionStore.getProductDefinition(m_productDefinitionPath);

            }
        }


        /// <summary>
        /// 
        /// This method is used to obtain the key that uniquely identifies a
        /// featureName/featureVersion/autopassGroup combination when checking
        /// out legacy and next generation licenses.
        /// 
        /// </summary>
        /// <returns>
        ///            
        ///            A unique string that identifies the product name, version and group
        ///            combination.
        ///            </returns>
        /// <exception cref="AutopassNException"></exception>
        public String getKeyToRemoteCheckOut(IDictionary<FeatureDetails,ProductFeature> argFeatureProductFeatureMap,String argCheckOutDescription, Properties customProperties)
        {
            // The key is built from the same enabler groups a real check-out would use, with the
            // REMOTE_CO action.
            List<List<Feature>> featureList = m_concurrentLicenseUtility.getFeaturesToCheckOut(m_productDefinition, argFeatureProductFeatureMap);
            RemoteCommuterHandler remoteCommuterHandler = new RemoteCommuterHandler(m_autopassGroup);
            return remoteCommuterHandler.getUniqueKey(argCheckOutDescription, featureList, Request.Actions.REMOTE_CO.ToString(), m_productDefinition, m_lock, customProperties);
        }


        /// <summary>
        /// 
        /// This method is used to obtain the key that uniquely identifies a
        /// featureName/featureVersion/autopassGroup combination when checking
        /// out legacy and next generation licenses.
        /// 
        /// </summary>
        /// <returns>
        ///            
        ///            A unique string that identifies the product name, version and group
        ///            combination.
        ///            </returns>
        /// <exception cref="AutopassNException"></exception>
        public String getKeyToRemoteCheckOut(List<FeatureDetails> argFeatureDetails, String argCheckOutDescription, Properties customProperties)
        {
            // Builds the same one-feature groups as an explicit check-out, so the same
            // commuter-day rules and errors apply here.
            List<List<Feature>> featureList = getExplicitFeaturesToCheckOut(argFeatureDetails);
            RemoteCommuterHandler remoteCommuterHandler = new RemoteCommuterHandler(m_autopassGroup);
            return remoteCommuterHandler.getUniqueKey(argCheckOutDescription, featureList, Request.Actions.REMOTE_CO.ToString(), m_productDefinition, m_lock, customProperties);
        }

        /// <summary>
        /// Method to check if the feature is supported
        /// </summary>
        /// <param name="argLicenseServer">
        /// The licenseserver object
        /// </param>
        /// <param name="argFeatureDetails">
        /// the FeatureDetails of the feature to check
        /// </param>
        /// <returns>true if supported else throw exception</returns>
        /// <exception cref="AutopassNException"></exception>
        public bool isFeaturedSupported(LicenseServer argLicenseServer, FeatureDetails argFeatureDetails)
        {
            Feature featurePDF = ProductDefinitionUtility.getFeature(m_productDefinition, argFeatureDetails.FeatureID, argFeatureDetails.FeatureVersion);
            List<FeatureData> featureDataList = new List<FeatureData>();
            // Only the product definition's own values are sent. No requested capacity, expiry or
            // commuter days are applied to this feature.
            featureDataList.Add(getFeatureData(featurePDF));
            try
            {
                return isFeaturedSupported(argLicenseServer, featureDataList);
            }
            catch (CommunicationException e)
            {
                throw new AutopassNException(e.AutopassNErrorDetails);
            }
        }

        /// <summary>
        /// Method to check if the feature is supported
        /// </summary>
        /// <param name="argLicenseServer">
        /// The licenseserver object
        /// </param>
        /// <param name="argFeatureProductFeatureMap">
        /// the map of FeatureDetails to ProductFeature
        /// </param>
        /// <returns>true if supported else throw exception</returns>
        /// <exception cref="AutopassNException"></exception>
        public bool isFeaturedSupported(LicenseServer argLicenseServer, Dictionary<FeatureDetails, ProductFeature> argFeatureProductFeatureMap)
        {
            List<List<Feature>> featureList = m_concurrentLicenseUtility.getFeaturesToCheckOut(m_productDefinition, argFeatureProductFeatureMap);
            List<FeatureData> featureDataList = new List<FeatureData>();
            foreach (List<Feature> innerFeature in featureList)
            {
                foreach (Feature feature in innerFeature)
                {
                    featureDataList.Add(getFeatureData(feature));
                }
            }
            try
            {
                return isFeaturedSupported(argLicenseServer, featureDataList);
            }
            catch (CommunicationException e)
            {
                // Unlike the other overload, this keeps only the message text and drops the error
                // details.
                throw new AutopassNException(e.Message);
            }
        }

        /// <summary>
        /// Method to get FeatureData
        /// </summary>
        /// <param name="argFeature"> Feature</param>
        /// <returns> the featureData</returns>
        public static FeatureData getFeatureData(Feature argFeature)
        {
            FeatureData featureData = new FeatureDataImpl();
            featureData.FeatureID = argFeature.FeatureID;
            featureData.FeatureVersion = argFeature.FeatureVersion;
            featureData.CommuterNoOfDays = argFeature.CommuterNoOfDays;
            // Converts minutes to milliseconds. The 1000L forces long arithmetic, for example 30
            // minutes gives 1,800,000.
            featureData.ExpiryInMillis = argFeature.ConcurrentExpiryInMinutes * 60 * 1000L;
            featureData.Capacity = argFeature.RequiredCapacity;
            featureData.LicenseModel = argFeature.LicenseModel;
            featureData.ConcurrentConsumptionExpiryInMinutesStr = argFeature.ConcurrentConsumptionExpiryInMinutesStr;
            featureData.IsNamedFeature = argFeature.IsNamedFeature;

            featureData.TokenFeature = argFeature.TokenFeature;


            return featureData;
        }

        /// <summary>
        /// Method to check if the feature is supported
        /// </summary>
        /// <param name="argLicenseServer">
        /// The licenseserver object
        /// </param>
        /// <param name="argFeatureDataList">
        /// the list of FeatureData
        /// </param>
        /// <returns>true if supported else throw exception</returns>
        /// <exception cref="AutopassNException"></exception>
        public bool isFeaturedSupported(LicenseServer argLicenseServer, List<FeatureData> argFeatureDataList)
        {
            bool isSupported = false;
            Response argResponse = null;
            CheckOutRequest CheckOutRequest = new CheckOutRequestImpl();
            List<Groups> argGroupsList = new List<Groups>();
            // All features go into a single group, so the server judges them together in one
            // request.
            Groups argGroups = new GroupsImpl();

            argGroups.Features = argFeatureDataList;

            argGroupsList.Add(argGroups);

            CheckOutRequest.Groups = argGroupsList;

            CheckOutRequest.RequestTime = AutopassNDate.currentTimeMillis();
            Request argRequest = new RequestImpl();
            ClientRequest argClientRequest = new ClientRequestImpl();
            argClientRequest.CheckOutRequest = CheckOutRequest;
            argRequest.Action = Request.Actions.IS_FEATURE_SUPPORTED.ToString();
            argRequest.ClientRequest = argClientRequest;
            argRequest.PdfID = m_productDefinition.PdfId;
            // The invariant culture makes the decimal point always ".", for example 2 becomes
            // "2.0", whatever the client locale.
            argRequest.PdfCurrentVersion = m_productDefinition.PdfCurrentVersion.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            argRequest.ProductCode = m_productDefinition.ProductCode;
            argRequest.RequestProperties = new Properties[]
			                                                                                  {
			                                                                                  	ConfigurationManager.getConfiguration(
			                                                                                  	m_autopassGroup).getConfigurationManager().
			                                                                                  	getClientProperties(null)
			                                                                                  };
            argRequest.ProductVersion = m_productDefinition.ProductCurrentVersionStr;
            argRequest.ClientServerTimeDifference = ConfigurationManager.ClientServerTimeDifference;
            ClientRequestResponseHandler mClientRequestResponseHandler = new ClientRequestResponseHandler(argRequest, m_productDefinition, m_autopassGroup);

            AutopassNException e = null;
            // Checked only after the request is built. A null server is reported as an exception,
            // never as false.
            if (null == argLicenseServer)
            {
                e = new AutopassNException(MESSAGES.getMessage("info.autodiscover.client.LS.null"));
                throw e;
            }
            mClientRequestResponseHandler.setLicenseServer(argLicenseServer);
            argResponse = mClientRequestResponseHandler.processClientRequest();

            if (argResponse != null)
            {
                if (argResponse.ResponseCode == 200)
                {
                    // Only the first client response is read. A 200 at the outer level with a null
                    // or non-200 inner response returns false instead of throwing.
                    if ((argResponse.ClientResponse != null) && argResponse.ClientResponse[0].ClientResponseCode == 200)
                    {
                        isSupported = true;
                    }
                }
                else
                {
                    // Prefers the first client response's error details, and falls back to the
                    // outer response code and message when there are no client responses.
                    List<ClientResponse> clientResp = argResponse.ClientResponse;
                    ErrorDetails errDetail = new ErrorDetails();
                    if (null == clientResp || clientResp.Count == 0)
                    {
                        errDetail.ErrorCode = argResponse.ResponseCode;
                        errDetail.ErrorMessage = argResponse.ResponseMessage;
                    }
                    else
                    {
                        ClientResponse clientResponse = clientResp[0];
                        errDetail.ErrorCode = clientResponse.ErrorCode;
                        errDetail.ErrorMessage = clientResponse.ErrorMessage;
                        errDetail.CustomMessage = clientResponse.CustomMessage;
                    }
                    throw new AutopassNException(errDetail);
                }
            }
            else
            {
                throw new AutopassNException(MESSAGES.getMessage("error.no.response.from.server: ") + argLicenseServer.URL);
            }
            return isSupported;
        }
    }
}
