using com.hp.autopassn.bean;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.enforce;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.commuter;
using com.hp.autopassn.core.license.concurrent;
using com.hp.autopassn.core.license.server;
using com.hp.autopassn.core.ls.web.service.bean;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.util;
using com.hp.autopassn.exception;
using com.hp.autopassn.ls.ws;
using ProductFeature = com.hp.autopassn.ls.ws.ProductFeature;
using com.hp.autopassn.services.logger;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// This general-purpose class provides the following: 1) Methods to check out licenses that have no associated hardware lock. 
    /// 2)	Methods to manage redistribution of licenses that use explicit checkin/checkout (Commuter licensing), a.k.a. "borrow, return".
    /// 3)	Methods to manage redistribution of licenses either to other running instances or to other computer systems’ running 
    /// instances that use implicit checkin/checkout (i.e., concurrent licenses)
    /// </summary>
    public class AutopassNConcurrent : AutopassNServer
    {
		private static readonly Assembly PACKAGE = typeof(AutopassNConcurrent).Assembly;
        private static MessageImpl MESSAGES;
        private static Logger LOG;
		private static readonly string CLASS = typeof(AutopassNConcurrent).FullName;

        /// <summary>
        /// Initializes a new instance of the <see cref="AutopassNConcurrent"/> class.
        /// </summary>
        /// <param name="argAutopassJ">The argument autopass j.</param>
        public AutopassNConcurrent(AutopassN argAutopassJ) : base(argAutopassJ)
        {
            ProductDefinition PDFInstance = ConfigurationManager.getProductDefinitionStore().getProductDefinition(argAutopassJ.getProductDefinitionPath());

            //an instance that is not configured as a server must have
            //  at least one floating feature
            HashSet<Feature> expFeatures = ProductDefinitionUtility.getExplicitFloatingFeature(PDFInstance);
            // The server-instance check runs only when the product definition has no explicit
            // floating feature. A definition with at least one such feature skips the
            // configuration lookup entirely.
            if (expFeatures == null || expFeatures.Count == 0)
            {
                String argAutopassGroup = argAutopassJ.getAutopassGroup();
                // The value must equal "Y" exactly: the comparison is case-sensitive and has no
                // trimming. A missing key and any other value both count as "not a server" and
                // lead to the throw.
                if (ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance") == null || !ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance").Equals("Y"))
                {
                    // The message text comes from the static MESSAGES field, which the static
                    // constructor fills before any instance constructor runs.
                    AutopassNException ajrEx = new AutopassNException(new ErrorDetails
                                                                    {
                                                                        ErrorCode = ErrorCodes.LICENSE_FLOATING_FEATURE_NOT_PRESENT,
                                                                        ErrorMessage = MESSAGES.getMessage("exception.floating.features.not.present")
                                                                    });
                    throw ajrEx;
                }
            }
            // init runs only after the floating-feature check passes. When that check throws, init
            // never runs for this instance.
            init();
        }

        private void init(){
			// This reassigns the shared static MESSAGES field, so every instance of the class sees
			// the source set by the most recent construction.
			MESSAGES = MessageFactory.getMessageSource();	
        				    
        }

        /// <summary>
        /// This method invoked by 3rd party applications to check out licenses that have no associated hardware lock. 
        /// Checking out such licenses involves invoking an Autopass license server to check out the licenses. 
        /// If the first Autopass license server is unreachable, the method will contact the next Autopass license server in the list (if configured) until all Autopass license servers are exhausted
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetailsList">A list of FeatureDetils objects (feature ID mapped to a string version) whose licenses are to be checked out.</param>
        /// <returns>
        /// A list of Result objects. A Result object encapsulates an Autopass error encountered during this process; 
        /// each Result is also associated with a specific Feature object, so the application can determine on 
        /// which features an error occurred during the checkout process.
        /// If there is no error, this list will be empty.
        /// </returns>
        /// <throws>If a fatal error is encountered during any operation.</throws>
        public List<Result> checkOut(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList)
        {
            // The typed null local picks the LicenseServer overload; a bare null would be
            // ambiguous between the LicenseServer and Properties overloads.
            LicenseServer licenseServer = null;
            return checkOut(isExplicit, argLock, argFeatureDetailsList, licenseServer);
        }

        /// <summary>
        /// This method invoked by 3rd party applications to check out licenses that have no associated hardware lock. 
        /// Checking out such licenses involves invoking an Autopass license server to check out the licenses. 
        /// If the first Autopass license server is unreachable, the method will contact the next Autopass license server in the list (if configured) until all Autopass license servers are exhausted
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetailsList">A list of FeatureDetils objects (feature ID mapped to a string version) whose licenses are to be checked out.</param>
        /// <returns>
        /// A list of Result objects. A Result object encapsulates an Autopass error encountered during this process; 
        /// each Result is also associated with a specific Feature object, so the application can determine on 
        /// which features an error occurred during the checkout process.
        /// If there is no error, this list will be empty.
        /// </returns>
        /// <throws>If a fatal error is encountered during any operation.</throws>
        public List<Result> checkOut(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Properties customProperties)
        {
            // The typed local chooses the LicenseServer-plus-Properties overload. A null server
            // then flows down to the handler unchanged.
            LicenseServer licenseServer = null;
            return checkOut(isExplicit, argLock, argFeatureDetailsList, licenseServer, customProperties);
        }

        /// <summary>
        /// Checks out Implicit (Concurrent) licenses for the given feature details list.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock">License lock</param>
        /// <param name="argFeatureDetailsList">List of <see cref="FeatureDetails"/> whose licenses are to be checked out.</param>
        /// <param name="lockForImlpicit">If <c>true</c> will set the <see cref="FloatingLicense.asyncStatus"/> as LOCKED and list 
        /// will contain 1 LICENSE_DETAIL object. If <c>false</c> will set the <see cref="FloatingLicense.asyncStatus"/> as INSTALLED 
        /// and list will contain 0-N LICENSE_DETAIL object</param>
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> checkOut(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean lockForImlpicit)
        {
            // This bare null binds to the LicenseServer parameter because the next argument is a
            // Boolean, so only the LicenseServer overload fits.
            return checkOut(isExplicit, argLock, argFeatureDetailsList, null, lockForImlpicit);
        }


        /// <summary>
        /// Checks out Implicit (Concurrent) licenses for the given feature details list.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock">License lock</param>
        /// <param name="argFeatureDetailsList">List of <see cref="FeatureDetails"/> whose licenses are to be checked out.</param>
        /// <param name="lockForImlpicit">If <c>true</c> will set the <see cref="FloatingLicense.asyncStatus"/> as LOCKED and list 
        /// will contain 1 LICENSE_DETAIL object. If <c>false</c> will set the <see cref="FloatingLicense.asyncStatus"/> as INSTALLED 
        /// and list will contain 0-N LICENSE_DETAIL object</param>
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> checkOut(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean lockForImlpicit, Properties customProperties)
        {
            return checkOut(isExplicit, argLock, argFeatureDetailsList, null, lockForImlpicit,customProperties);
        }

        /// <summary>
        /// Checks out Implicit (Concurrent) licenses for the given feature details list.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock">License lock</param>
        /// <param name="argFeatureDetailsList">List of <see cref="FeatureDetails"/> whose licenses are to be checked out.</param>
        /// <param name="argLicenseServer">License Server</param>
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> checkOut(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, LicenseServer argLicenseServer)
        {
            // Callers that give no lock flag get false, which the parameter documentation
            // describes as INSTALLED status with 0-N license details.
            return checkOut(isExplicit, argLock, argFeatureDetailsList, argLicenseServer, false);
        }

        /// <summary>
        /// Checks out Implicit (Concurrent) licenses for the given feature details list.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock">License lock</param>
        /// <param name="argFeatureDetailsList">List of <see cref="FeatureDetails"/> whose licenses are to be checked out.</param>
        /// <param name="argLicenseServer">License Server</param>
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> checkOut(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, LicenseServer argLicenseServer, Properties customProperties)
        {
            // The default lockForImlpicit is false here as well, matching the overload without
            // properties.
            return checkOut(isExplicit, argLock, argFeatureDetailsList, argLicenseServer, false, customProperties);
        }

        /// <summary>
        /// Checks out Implicit (Concurrent) licenses for the given feature details list.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock">License lock</param>
        /// <param name="argFeatureDetailsList">List of <see cref="FeatureDetails"/> whose licenses are to be checked out.</param>
        /// <param name="argLicenseServer">Ignored</param>
        /// <param name="lockForImlpicit">If <c>true</c> will set the <see cref="FloatingLicense.asyncStatus"/> as LOCKED and list 
        /// will contain 1 LICENSE_DETAIL object. If <c>false</c> will set the <see cref="FloatingLicense.asyncStatus"/> as INSTALLED 
        /// and list will contain 0-N LICENSE_DETAIL object</param>
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> checkOut(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, LicenseServer argLicenseServer, Boolean lockForImlpicit)            
        {
            // Custom properties default to null when this overload is used.
            return checkOutFloatingLicense( isExplicit, argLock, argFeatureDetailsList, argLicenseServer, lockForImlpicit, null);                    
        }



        /// <summary>
        /// Checks out Implicit (Concurrent) licenses for the given feature details list.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock">License lock</param>
        /// <param name="argFeatureDetailsList">List of <see cref="FeatureDetails"/> whose licenses are to be checked out.</param>
        /// <param name="argLicenseServer">Ignored</param>
        /// <param name="lockForImlpicit">If <c>true</c> will set the <see cref="FloatingLicense.asyncStatus"/> as LOCKED and list 
        /// will contain 1 LICENSE_DETAIL object. If <c>false</c> will set the <see cref="FloatingLicense.asyncStatus"/> as INSTALLED 
        /// and list will contain 0-N LICENSE_DETAIL object</param>
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> checkOut(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, LicenseServer argLicenseServer, Boolean lockForImlpicit, Properties customProperties)
        {
            return checkOutFloatingLicense(isExplicit, argLock, argFeatureDetailsList, argLicenseServer, lockForImlpicit, customProperties);
        }

        private List<Result> checkOutFloatingLicense(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList, LicenseServer argLicenseServer, Boolean lockForImlpicit, Properties customProperties)
        {   
            // The lock-detected event is raised before the server call, so it fires even when the
            // checkout then fails.
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.checkOut(isExplicit, argLock, argFeatureDetailsList, m_autopassJ.getProductDefinitionPath(), argLicenseServer, lockForImlpicit, customProperties);                        
        }

        /// <summary>
        /// Checks out a single license that corresponds to the given feature ID and version String.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock">License lock</param>
        /// <param name="argFeatureDetails">Feature details whose licenses are to be checked out.</param>
        /// <returns>
        /// List of <see cref="Result"/>
        /// </returns>
        public Result checkOut(bool isExplicit, Lock argLock, FeatureDetails argFeatureDetails)
        {
            // The typed null local keeps the call bound to the LicenseServer overload rather than
            // the Properties one.
            LicenseServer licenseServer = null;
            return checkOut(isExplicit, argLock, argFeatureDetails, licenseServer);
        }


        /// <summary>
        /// Checks out a single license that corresponds to the given feature ID and version String.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock">License lock</param>
        /// <param name="argFeatureDetails">Feature details whose licenses are to be checked out.</param>
        /// <returns>
        /// List of <see cref="Result"/>
        /// </returns>
        public Result checkOut(bool isExplicit, Lock argLock, FeatureDetails argFeatureDetails, Properties customProperties)
        {
            // A typed null server selects the LicenseServer-plus-Properties single-feature
            // overload.
            LicenseServer licenseServer = null;
            return checkOut(isExplicit, argLock, argFeatureDetails, licenseServer, customProperties);
        }

        /// <summary>
        /// This method invoked by 3rd party applications to check out licenses that have no associated hardware lock. 
        /// Checking out such licenses involves invoking an Autopass license server to check out the licenses. 
        /// If the first Autopass license server is unreachable, the method will contact the next Autopass license server in the list (if configured) until all Autopass license servers are exhausted
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureID"></param>
        /// <param name="argFeatureVersion"></param>
        /// <returns>
        /// A list of Result objects. A Result object encapsulates an Autopass error encountered during this process; 
        /// each Result is also associated with a specific Feature object, so the application can determine on 
        /// which features an error occurred during the checkout process.
        /// If there is no error, this list will be empty.
        /// </returns>
        /// <throws>If a fatal error is encountered during any operation.</throws>
        public Result checkOut(bool isExplicit, Lock argLock, FeatureDetails argFeatureDetails, LicenseServer argLicenseServer)
        {
            // A single feature is wrapped in a one-element list so it follows the same list-based
            // checkout path as the batch overloads.
            List<FeatureDetails> featList = new List<FeatureDetails>();
            featList.Add(argFeatureDetails);
            // Index 0 assumes the handler returns at least one result for a one-feature list. An
            // empty result list makes this line throw ArgumentOutOfRangeException, which conflicts
            // with the "empty on success" wording of the summary.
            return checkOut(isExplicit, argLock, featList, argLicenseServer)[0];
        }


        /// <summary>
        /// This method invoked by 3rd party applications to check out licenses that have no associated hardware lock. 
        /// Checking out such licenses involves invoking an Autopass license server to check out the licenses. 
        /// If the first Autopass license server is unreachable, the method will contact the next Autopass license server in the list (if configured) until all Autopass license servers are exhausted
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureID"></param>
        /// <param name="argFeatureVersion"></param>
        /// <returns>
        /// A list of Result objects. A Result object encapsulates an Autopass error encountered during this process; 
        /// each Result is also associated with a specific Feature object, so the application can determine on 
        /// which features an error occurred during the checkout process.
        /// If there is no error, this list will be empty.
        /// </returns>
        /// <throws>If a fatal error is encountered during any operation.</throws>
        public Result checkOut(bool isExplicit, Lock argLock, FeatureDetails argFeatureDetails, LicenseServer argLicenseServer, Properties customProperties)
        {
            List<FeatureDetails> featList = new List<FeatureDetails>();
            featList.Add(argFeatureDetails);
            // Same assumption as the overload without properties: this reads element 0 of the
            // returned list, so an empty list throws instead of returning null.
            return checkOut(isExplicit, argLock, featList, argLicenseServer, customProperties)[0];
        }

        /// <summary>
        /// This method must be invoked before checking out concurrent license.
        /// 
        /// This initiates a call to a license server to verify whether N no of licenses is available for checkout.
        /// If available, it holds those licenses temporarily until checkOut() method is called or its timeout expires (30 Secs).
        /// This has two advantages over general license checkout:
        ///     a. If one Feature in a Feature Set isn't available for checkout; some licenses won't get used 
        ///     in 0-N Concurrent license checkout mode.
        ///     b. A user must know in the starting if a license isn't available for checkout. Otherwise the checkout is 
        ///     delayed and can even result in some exception.
        /// </summary>
        /// <param name="argFeatureDetail"></param>
        /// <param name="argLock"></param>
        /// <param name="argCustomProperties"></param>
        /// <param name="argLicenseServer"></param>
        /// <returns>Result object</returns>
        public Result peekCheckOut(FeatureDetails argFeatureDetail, Lock argLock, Properties argCustomProperties, LicenseServer argLicenseServer)
        {
            // With a null server, peekCheckOut leaves server selection to the handler. The Result
            // reports whether the requested count can be held.
            return m_licenseHandler.peekCheckOut(argFeatureDetail, argLock, argCustomProperties, argLicenseServer, m_autopassJ.getProductDefinitionPath());
        }

        /// <summary>
        /// This method must be invoked before checking out concurrent license.
        /// 
        /// This initiates a call to a license server to verify whether N no of licenses is available for checkout.
        /// If available, it holds those licenses temporarily until checkOut() method is called or its timeout expires (30 Secs).
        /// This has two advantages over general license checkout:
        ///     a. If one Feature in a Feature Set isn't available for checkout; some licenses won't get used 
        ///     in 0-N Concurrent license checkout mode.
        ///     b. A user must know in the starting if a license isn't available for checkout. Otherwise the checkout is 
        ///     delayed and can even result in some exception.
        /// </summary>
        /// <returns>Result object</returns>
        public Result peekCheckOut(FeatureDetails argFeatureDetail, Lock argLock, Properties argCustomProperties)
        {
            // Passing null for the server leaves the choice of server to the handler.
            return peekCheckOut(argFeatureDetail, argLock, argCustomProperties, null);
        }


        /// <summary>
        /// Checks out/reserves commuter licenses.
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetailsList">A list of FeatureDetils objects (feature ID mapped to a string version) whose licenses are to be checked out.</param>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <returns></returns>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean isExplicit)
        {
            // The typed null local keeps the call bound to the LicenseServer overload and away
            // from the Properties one.
            LicenseServer licenseServer = null;
            return checkOutCommuter(argDescription, argLock, argFeatureDetailsList, isExplicit, licenseServer);
        }


        /// <summary>
        /// This method is invoked by 3rd party applications to checkout/reserve commuter licenses.
        /// The method reserves 0-N commuter license for the given feature Ids and updates the assigned commuter checkout feature id 
        /// so that once these commuter licenses are installed, they can be directly used.
        /// Commuter licenses are installed by copying commuter license files (.lic) to the Commuter licenses directory. 
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock">Lock</param>
        /// <param name="argFeatureDetails">Feature Details object</param>
        /// <param name="isExplicit">The is explicit.</param>
        /// <param name="customProperties">Custom propertises</param>
        /// <returns>Returns CheckOutBean containing a non-zero unique checkoutId as well as a list of Result objects. A Result object encapsulates an Autopass error encountered during this process; 
        /// each Result is also associated with a specific Feature object, so the application can determine on 
        /// which features an error occurred during the checkout process.
        /// If there is no error, this list will be empty.</returns>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean isExplicit, Properties customProperties)
        {
            // A null server is passed on, and the handler decides which server to use.
            LicenseServer licenseServer = null;
            return checkOutCommuter(argDescription, argLock, argFeatureDetailsList, isExplicit, licenseServer, customProperties);
        }

        /// <summary>
        /// Checks out/reserves commuter licenses.
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetailsList">A list of FeatureDetils objects (feature ID mapped to a string version) whose licenses are to be checked out.</param>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLicenseServer">License server.</param>
        /// <returns></returns>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean isExplicit, LicenseServer argLicenseServer)
        {
            // The lock flag defaults to false for commuter checkouts that don't specify it.
            return checkOutCommuter(argDescription, argLock, argFeatureDetailsList, isExplicit, argLicenseServer, false);
        }

        /// <summary>
        /// Checks out/reserves commuter licenses.
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetailsList">A list of FeatureDetils objects (feature ID mapped to a string version) whose licenses are to be checked out.</param>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLicenseServer">License server.</param>
        /// <returns></returns>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean isExplicit, LicenseServer argLicenseServer, Properties customProperties)
        {
            // The lock flag defaults to false. Custom properties are passed on unchanged.
            return checkOutCommuter(argDescription, argLock, argFeatureDetailsList, isExplicit, argLicenseServer, false, customProperties);
        }

        /// <summary>
        /// This method is invoked by 3rd party applications to check out/reserve commuter licenses as well as 
        /// to get available commuter license(s) per given feature id and version details.  
        /// Checking out commuter license reserves License(s) for the given feature Ids and updates the assigned commuter
        /// checkout feature id so that once these commuter licenses are installed, they can be directly used.
        /// Commuter licenses are installed on the client by remote checkin workflow i.e. client A has to remote checkout first, 
        /// use methodToUploadLicense() API to get the license file in bytes[] format and then pass this bytes[] to another API, 
        /// checkInAndUpdateTheLicenseServer(), to perform remote checkin.  
        /// 
        /// After remote checkin operation, license file will automatically get copied onto the commuter license directory of the client.
        /// 
        /// Commuter licenses could also be installed by copying commuter license files (.lic) manually as well to the Commuter licenses directory. 
        ///  
        /// This method could also be used to obtain list of all the available commuter licenses matching the passed features.
        /// 
        /// To invoke above listed operation, "argDescription" is preferred to be passed as null.
        /// 
        /// ** When argDescription is passed as NULL (null), 
        ///             * argIsExplict must be passed as FALSE,
        ///             * argFeatureDetails must have (valid) collection of FeatureDetail(s)
        /// 
        /// * For remote checkout (that is, to checkout commuter license for other client), client 
        ///     shall call checkOutRemoteCommuter() API, instead of this method with argDescription as NULL.
        /// 
        /// Notes - 1 (re remote operation)
        /// ============
        ///     To perform remote checkout, argFeatureDetailsList  as well as argLock (license) must 
        ///     be for same instance as of the client; on whom, it needs to perform checkout. For such operations, all 
        ///     the features must be NODE-LOCKED and NOT Floating i.e. serverList must not be provided.
        /// 
        /// Notes - 2 (re local operation)
        /// ============
        ///     When remote operation is for client itself i.e. local operation; 
        ///     Similar restrictions  (i.e. features shall be supported by the same lock argLock passed) are to be applied 
        ///     with an exception that serverList can also be passed containing 
        ///     
        ///         > List of license servers that need to be contacted for floating features to check out commuter license
        ///         > Or, Pass NULL value
        ///             * In the case of NULL value 
        ///                 - clients shall have License Server details pre-configured (via API to pre-config Server or, through
        ///                  license file.)
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetailsList">A list of FeatureDetils objects (feature ID mapped to a string version) whose licenses are to be checked out.</param>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLicenseServer">License server.</param>
        /// <returns></returns>
        /// <remarks>This method offers remote as well as local checkout, though it has more applicability to remote commuter licenses.
        ///         Don't call setLS() and is mandatory configured return with license server</remarks>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean isExplicit, LicenseServer argLicenseServer, Boolean lockForImlpicit)
        {
            // Custom properties are null for this overload.
            return checkOutCommuterLicenses(argDescription, argLock, argFeatureDetailsList, isExplicit, argLicenseServer, lockForImlpicit, null);            
        }

        /// <summary>
        /// This method is invoked by 3rd party applications to check out/reserve commuter licenses as well as 
        /// to get available commuter license(s) per given feature id and version details.  
        /// Checking out commuter license reserves License(s) for the given feature Ids and updates the assigned commuter
        /// checkout feature id so that once these commuter licenses are installed, they can be directly used.
        /// Commuter licenses are installed on the client by remote checkin workflow i.e. client A has to remote checkout first, 
        /// use methodToUploadLicense() API to get the license file in bytes[] format and then pass this bytes[] to another API, 
        /// checkInAndUpdateTheLicenseServer(), to perform remote checkin.  
        /// 
        /// After remote checkin operation, license file will automatically get copied onto the commuter license directory of the client.
        /// 
        /// Commuter licenses could also be installed by copying commuter license files (.lic) manually as well to the Commuter licenses directory. 
        ///  
        /// This method could also be used to obtain list of all the available commuter licenses matching the passed features.
        /// 
        /// To invoke above listed operation, "argDescription" is preferred to be passed as null.
        /// 
        /// ** When argDescription is passed as NULL (null), 
        ///             * argIsExplict must be passed as FALSE,
        ///             * argFeatureDetails must have (valid) collection of FeatureDetail(s)
        /// 
        /// * For remote checkout (that is, to checkout commuter license for other client), client 
        ///     shall call checkOutRemoteCommuter() API, instead of this method with argDescription as NULL.
        /// 
        /// Notes - 1 (re remote operation)
        /// ============
        ///     To perform remote checkout, argFeatureDetailsList  as well as argLock (license) must 
        ///     be for same instance as of the client; on whom, it needs to perform checkout. For such operations, all 
        ///     the features must be NODE-LOCKED and NOT Floating i.e. serverList must not be provided.
        /// 
        /// Notes - 2 (re local operation)
        /// ============
        ///     When remote operation is for client itself i.e. local operation; 
        ///     Similar restrictions  (i.e. features shall be supported by the same lock argLock passed) are to be applied 
        ///     with an exception that serverList can also be passed containing 
        ///     
        ///         > List of license servers that need to be contacted for floating features to check out commuter license
        ///         > Or, Pass NULL value
        ///             * In the case of NULL value 
        ///                 - clients shall have License Server details pre-configured (via API to pre-config Server or, through
        ///                  license file.)
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetailsList">A list of FeatureDetils objects (feature ID mapped to a string version) whose licenses are to be checked out.</param>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLicenseServer">License server.</param>
        /// <returns></returns>
        /// <remarks>This method offers remote as well as local checkout, though it has more applicability to remote commuter licenses.
        ///         Don't call setLS() and is mandatory configured return with license server</remarks>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean isExplicit, LicenseServer argLicenseServer, Boolean lockForImlpicit, Properties customProperties)
        {
            return checkOutCommuterLicenses(argDescription, argLock, argFeatureDetailsList, isExplicit, argLicenseServer, lockForImlpicit, customProperties);
        }

        /// <summary>
        /// Checks out/Reserves commuter license for the passed feature details object.
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetails"></param>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <returns></returns>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, FeatureDetails argFeatureDetails, Boolean isExplicit)
        {
            // The typed null server selects the LicenseServer overload of the single-feature
            // commuter checkout.
            LicenseServer licenseServer = null;
            return checkOutCommuter(argDescription, argLock, argFeatureDetails, isExplicit, licenseServer);
        }

        /// <summary>
        /// Checks out/Reserves commuter license for the passed feature details object.
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetails"></param>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLicenseServer">License server.</param>
        /// <returns></returns>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, FeatureDetails argFeatureDetails, Boolean isExplicit, Properties customProperties)
        {
            LicenseServer licenseServer = null;
            return checkOutCommuter(argDescription, argLock, argFeatureDetails, isExplicit, licenseServer,customProperties);
        }

        /// <summary>
        /// Checks out/Reserves commuter license for the passed feature details object.
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetails"></param>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLicenseServer">License server.</param>
        /// <returns></returns>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, FeatureDetails argFeatureDetails, Boolean isExplicit, LicenseServer argLicenseServer)
        {
            // The single feature is wrapped in a one-element list. The resulting bean carries
            // results for that one feature.
            List<FeatureDetails> featList = new List<FeatureDetails>();
            featList.Add(argFeatureDetails);
            return checkOutCommuter(argDescription, argLock, featList, isExplicit, argLicenseServer);
        }

        /// <summary>
        /// Checks out/Reserves commuter license for the passed feature details object.
        /// </summary>
        /// <param name="argDescription">Unique ID provided by the calling application.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetails"></param>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLicenseServer">License server.</param>
        /// <returns></returns>
        public CheckOutBean checkOutCommuter(String argDescription, Lock argLock, FeatureDetails argFeatureDetails, Boolean isExplicit, LicenseServer argLicenseServer, Properties customProperties)
        {
            List<FeatureDetails> featList = new List<FeatureDetails>();
            featList.Add(argFeatureDetails);
            return checkOutCommuter(argDescription, argLock, featList, isExplicit, argLicenseServer, customProperties);
        }


        private CheckOutBean checkOutCommuterLicenses(String argDescription, Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean isExplicit, LicenseServer argLicenseServer, Boolean lockForImlpicit, Properties customProperties)
        {   
            // The lock-detected event is raised before the handler call, so listeners are notified
            // even when the checkout then fails or throws.
            m_autopassJ.generateLockDetectedEvent(argLock);

            CheckOutBean cob = new CheckOutBean();

            List<Result> results = m_licenseHandler.checkOutCommuter(argDescription, isExplicit, argLock, argFeatureDetailsList, m_autopassJ.getProductDefinitionPath(), argLicenseServer, lockForImlpicit, customProperties);
            cob.setResults(results);
            // The description is stored exactly as passed, including null. Null is the documented
            // way to ask only for available commuter licenses.
            cob.setCheckOutDescription(argDescription);

            String checkOutId = null;
            // The first result carrying a non-null checkout id supplies the bean's id. Later
            // results are not inspected, even if they carry different ids.
            foreach (Result result in results)
            {
                checkOutId = result.getCheckOutId();
                if (checkOutId != null)
                {
                    break;
                }
            }
            // When the results list is empty, or no result has a checkout id, the bean's id stays
            // null. Callers must handle a null id even though the results were set.
            cob.setCheckOutId(checkOutId);
            return cob;
        }

        /// <summary>
        ///         To checkout  commuter license
        /// </summary>
        /// <param name="argIsExplict">type of the license to check out</param>
        /// <param name="argCheckOutDescription">user defined string to uniquely identify this license license identification string, for later use</param>
        /// <param name="argLock">license</param>
        /// <param name="argFeatureList">features to check out</param>
        /// <param name="argFileName">name to be given to the file while creating locally</param>
        /// <returns>File</returns>
        /// <remarks>
        ///  This method is used to create a commuter license file for a remote machine. 
        ///  1. We can create the locally as well. 2. Don't call setLS(). licenseS Server detail are mandatory
        /// </remarks>
        public FileInfo checkOutRemoteCommuter(bool argIsExplict, string argCheckOutDescription, Lock argLock, List<FeatureDetails> argFeatureList, string argFileName)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            // There is no custom-properties overload argument here, so null is passed for the
            // properties. Note that the handler's parameter order puts the file name before the
            // properties.
            return m_licenseHandler.getKeyToCheckOutRemoteCommuter(argIsExplict, argCheckOutDescription, argLock, argFeatureList, m_autopassJ.getProductDefinitionPath(), argFileName, null);
        }

        /// <summary>
        ///         To checkout  commuter license
        /// </summary>
        /// <param name="argIsExplict">type of the license to check out</param>
        /// <param name="argCheckOutDescription">user defined string to uniquely identify this license license identification string, for later use</param>
        /// <param name="argLock">license</param>
        /// <param name="argFeatureList">features to check out</param>
        /// <param name="argFileName">name to be given to the file while creating locally</param>
        /// <returns>File</returns>
        /// <remarks>
        ///  This method is used to create a commuter license file for a remote machine. 
        ///  1. We can create the locally as well. 2. Don't call setLS(). licenseS Server detail are mandatory
        /// </remarks>
        public FileInfo checkOutRemoteCommuter(bool argIsExplict, string argCheckOutDescription, Lock argLock, List<FeatureDetails> argFeatureList, Properties customProperties, string argFileName)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            // The argument order differs from the public signature: the file name is passed before
            // customProperties.
            return m_licenseHandler.getKeyToCheckOutRemoteCommuter(argIsExplict, argCheckOutDescription, argLock, argFeatureList, m_autopassJ.getProductDefinitionPath(), argFileName, customProperties);
        }


        /// <summary>
        /// This method installs the commuter license data that was the result of using the checkOutRemoteCommuter() method, and saves it using a file.
        /// In the entitlement module it sends the request (License data) to LicenseFactory for parsing,
        /// validating and installing license. In the license manager module it writes the data (License data) to a file
        /// </summary>
        /// <param name="argFilePath">A file that contains commuter licenses that are to be installed.</param>
        /// <param name="argValidation">whether to validate the signature or not, <c>true</c> to validate and 
        /// <c>false</c> to not validate the license against corrupt license.</param>
        /// <returns>AddLicenseResult<see cref="AddLicenseResult"/></returns>
        public AddLicenseResult installCommuterLicenseFromFile(string argFilePath, bool argValidation)
        {
            // The third argument, true, tells the handler that the first argument is a file path.
            // installCommuterLicense passes false for raw license text.
            return m_licenseHandler.installCommuterLicense(argFilePath, argValidation, true, m_autopassJ.getProductDefinitionPath());
        }

        /// <summary>
        /// This method installs the commuter license and saves it using a file.
        /// In the entitlement module it sends the request (License data) to LicenseFactory for parsing,
        /// validating and installing license. In the license manager module it writes the data (License data) to a file.
        /// </summary>
        /// <param name="argCommuterLicenseString">A string that contains commuter license string that are to be installed.</param>
        /// <param name="argValidation">whether to validate the signature or not, <c>true</c> to validate and 
        /// <c>false</c> to not validate the license against corrupt license.</param>
        /// <returns>AddLicenseResult<see cref="AddLicenseResult"/> </returns>
        public AddLicenseResult installCommuterLicense(string argCommuterLicenseString, bool argValidation)
        {
            // The third argument, false, tells the handler that the string is the license content
            // itself, not a path.
            return m_licenseHandler.installCommuterLicense(argCommuterLicenseString, argValidation, false, m_autopassJ.getProductDefinitionPath());
        }

        /// <summary>
        /// THis should be used by AC/Deploy clients
        /// </summary>
        /// <param name="isExplicit"></param>
        /// <param name="isForceCheckIn"></param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureList"></param>
        /// <returns></returns>
        public List<Result> checkIn(bool isExplicit, bool isForceCheckIn, Lock argLock, List<Feature> argFeatureList)
        {
            // Public feature-list check-ins use the simple check-in path (true). Only
            // checkInCommuter takes the non-simple path.
            return checkIn(true, isExplicit, isForceCheckIn, argLock, argFeatureList);
        }




        /// <summary>
        /// Checks the in commuter described by the argument list.
        /// This method must be invoked on a particular Lock to return the set of licenses that have been checked out by the same lock.
        /// </summary>
        /// <param name="isExplicit">The is explicit.</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureList"></param>
        /// <returns></returns>
        public List<Result> checkInCommuter(bool isExplicit, Lock argLock, List<Feature> argFeatureList)
        {
            // Commuter check-in always runs with force set to true and with the simple check-in
            // flag set to false. This distinguishes it from the public checkIn overloads, which
            // pass true for the simple flag.
            return checkIn(false, isExplicit, true, argLock, argFeatureList);   //Force Checkin is set to TRUE
        }

        /// <summary>
        /// Checking in commuter licenses based on the Checkout Description
        /// </summary>
        /// <param name="argLock"></param>
        /// <param name="argDescription"></param>
        /// <returns></returns>
        public List<Result> checkInCommuterOnDescription(Lock argLock, String argDescription)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            // The boolean true tells the handler that the string is a checkout description. The
            // unique-id overload passes false with the same argument slot.
            return m_licenseHandler.commuterCheckIn(argLock, m_autopassJ.getProductDefinitionPath(), true, argDescription);
        }


        /// <summary>
        /// Checking in commuter licenses based on the UniqueID
        /// </summary>
        /// <param name="argLock"></param>
        /// <param name="argUniqueId"></param>
        /// <returns></returns>
        public List<Result> checkInCommuterOnUniqueId(Lock argLock, String argUniqueId)
        {                        
            m_autopassJ.generateLockDetectedEvent(argLock);
            // The boolean false marks the string as a unique id rather than a description. This
            // mirrors checkInCommuterOnDescription.
            return m_licenseHandler.commuterCheckIn(argLock, m_autopassJ.getProductDefinitionPath(), false, argUniqueId);
        }

        /// <summary>
        /// /// THis should be used by AC/Deploy clients
        /// </summary>
        /// <param name="isExplicit"></param>
        /// <param name="isForceCheckIn"></param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureList"></param>
        /// <returns></returns>
        public List<Result> checkIn(bool isExplicit, bool isForceCheckIn, Lock argLock, int argFeatureID, string argFeatureVersion)
        {
            return checkIn(true, isExplicit, isForceCheckIn, argLock, getFeatureList(argFeatureID, argFeatureVersion));
        }

        /// <summary>
        /// This builds a one-element list for the feature-id/version overloads of checkIn and
        /// renew.
        /// </summary>
        private List<Feature> getFeatureList(int argFeatureID, string argFeatureVersion)
        {
            List<Feature> featureLists = new List<Feature>();
            Feature feature = new Feature(argFeatureID, argFeatureVersion);
            featureLists.Add(feature);
            return featureLists;
        }


        /// <summary>
        /// The argument is not checked for null here, so a null license yields a one-element list
        /// that contains a null entry. The checkIn overloads guard against this before calling;
        /// renew does not.
        /// </summary>
        private List<FloatingLicense> getFloatingLicenseList(FloatingLicense argFloatingLicense)
        {
            return new List<FloatingLicense>() { argFloatingLicense };
        }

        /// <summary>
        ///		checkIn a single license that corresponds to the given lockID, featureID, and version String.
        /// </summary>
        /// <param name = "argLock"></param>
        /// <param name = "isForceCheckIn"></param>
        /// <param name = "argFloatingLicense"></param>
        /// <returns>
        ///		A List of AutopassNResult objects.  A AutopassNResult object encapsulates an Autopass error encountered during this process; 
        ///  each AutopassNResult is also associated with a specific Feature object, so the application can determine on 
        ///  which features an error occurred during the checkout process.  If there is no error, this list will be empty.
        /// </returns>
        /// <throws>
        ///		If a fatal error is encountered during any operation.
        /// </throws>
        public List<Result> checkIn(Lock argLock, Boolean isForceCheckIn, FloatingLicense argFloatingLicense)
        {
            // A null license is rejected with LICENSE_PARAMETER_NULL, instead of sending a list
            // that contains a null entry. The isForceCheckIn argument is not passed on by this
            // overload.
            if (argFloatingLicense != null)
            {
                return checkIn(argLock, getFloatingLicenseList(argFloatingLicense));
            }
            else
            {
                throw new AutopassNException(
                               new ErrorDetails
                               {
                                   ErrorCode = ErrorCodes.LICENSE_PARAMETER_NULL,
                                   ErrorMessage = MESSAGES.getMessage("error.license.parameter.is.null"),
                                   CustomMessage = MESSAGES.getMessage("error.license.parameter.is.null")
                               }
                               );
            }
        }


        /// <summary>
        /// THis method should be called by browser plugin clients
        /// </summary>
        /// <param name="argLock"></param>
        /// <param name="argFloatingLicense"></param>
        /// <returns></returns>
        public List<Result> checkIn(Lock argLock, FloatingLicense argFloatingLicense)
        {
            // Same null guard as the force-check-in overload. A one-element list is built so both
            // overloads share the list-based check-in path.
            if (argFloatingLicense != null)
            {
                return checkIn(argLock, getFloatingLicenseList(argFloatingLicense));
            }
            else
            {
                throw new AutopassNException(
                               new ErrorDetails
                               {
                                   ErrorCode = ErrorCodes.LICENSE_PARAMETER_NULL,
                                   ErrorMessage = MESSAGES.getMessage("error.license.parameter.is.null"),
                                   CustomMessage = MESSAGES.getMessage("error.license.parameter.is.null")
                               }
                               );
            }
        }



        /// <summary>
        /// This checkIn method should be called by ACSS Client..
        /// </summary>
        /// <param name="argLock"></param>
        /// <param name="argFloatingLicenseList"></param>
        /// <returns></returns>
        public List<Result> checkIn(Lock argLock, List<FloatingLicense> argFloatingLicenseList)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.checkIn(argLock, argFloatingLicenseList, m_autopassJ.getProductDefinitionPath());
        }

        /// <summary>
        /// This checkIn method should be called by Commuter licenses Clients..
        /// </summary>
        /// <param name="argLock"></param>
        /// <param name="argFloatingLicenseList"></param>
        /// <returns></returns>
        public List<Result> checkInCommuter(Lock argLock, List<FloatingLicense> argFloatingLicenseList)
        {
            return this.checkIn(argLock, argFloatingLicenseList);
        }

        /// <summary>
        /// All feature-based check-ins funnel through this method, so the lock event is raised
        /// exactly once per call, whatever the entry point.
        /// </summary>
        private List<Result> checkIn(Boolean isSimpleCheckIn, bool isExplicit, bool isForceCheckIn, Lock argLock, List<Feature> argFeatureList)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.checkIn(isSimpleCheckIn, isExplicit, argLock, argFeatureList, isForceCheckIn, m_autopassJ.ProductDefinitionPath);
        }

        /// <summary>
        /// This method is invoked by 3rd party applications to check in through the commuter licensing mechanism only.
        /// This method must be invoked on a particular Lock to return the set of licenses that have been checked out by the same lock.
        /// </summary>
        /// <param name="argLock"></param>
        /// <param name="argDescription"></param>
        /// <param name="argFileName"></param>
        /// <returns></returns>
        public virtual FileInfo remoteCheckInOnDescription(Lock argLock, String argDescription, String argFileName)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            // The boolean true means the key is a description. The unique-id variant passes false.
            return m_licenseHandler.remoteCheckin(argLock, m_autopassJ.getProductDefinitionPath(), true, argDescription, argFileName);
        }

        public virtual FileInfo remoteCheckInOnUniqueId(Lock argLock, String argUniqueId, String argFileName)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            // The boolean false means the key is a unique id. Otherwise this matches
            // remoteCheckInOnDescription.
            return m_licenseHandler.remoteCheckin(argLock, m_autopassJ.getProductDefinitionPath(), false, argUniqueId, argFileName);
        }


        /// <summary>
        /// This method is invoked by 3rd party applications to report concurrent licenses.
        /// It returns List of License objects corresponding to all floating licenses with
        /// , reserved, Allocated,  which the client is permitted to see.
        /// </summary>
        /// <param name="argLock"></param>
        /// <param name="argIncludeExpiredPasswords">if set to <c>true</c> [arg include expired passwords].</param>
        /// <returns></returns>
        /// <remarks> This method is not applicable for client libraries
        /// </remarks>
        public List<License> reportAllConcurrentLicense(Lock argLock, Boolean argIncludeExpiredPasswords, int argFetaureID, string argFeatureVersion)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            // Feature id and version are passed through without validation. The report type
            // constant selects which licenses the handler returns.
            return m_licenseHandler.reportLicense(LicenseReportTypeAPI.REPORT_ALL_CONCURRENT_LICENSE, m_autopassJ.getProductDefinitionPath(), argLock, argIncludeExpiredPasswords, argFetaureID, argFeatureVersion);
        }


        public List<License> reportCommuterConcurrentLicense(Lock argLock, Boolean argIncludeExpiredPasswords, int argFetaureID, string argFeatureVersion)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.reportLicense(LicenseReportTypeAPI.REPORT_COMMUTER_LICENSE, m_autopassJ.getProductDefinitionPath(), argLock, argIncludeExpiredPasswords, argFetaureID, argFeatureVersion);
        }

        public List<License> reportLiveConcurrentLicense(Lock argLock, Boolean argIncludeExpiredPasswords, int argFetaureID, string argFeatureVersion)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);                            
            return m_licenseHandler.reportLicense(LicenseReportTypeAPI.REPORT_LIVE_CONCEURRENT_LICENSE, m_autopassJ.getProductDefinitionPath(), argLock, argIncludeExpiredPasswords, argFetaureID, argFeatureVersion);
        }        


        /// <summary>
        /// This method is invoked by 3rd party applications to report concurrent licenses.
        /// It returns List of License objects corresponding to all floating licenses with
        /// , reserved, Allocated. associated with the lock passed.
        /// </summary>
        /// <param name="argLock"></param>
        /// <param name="argIncludeExpiredPasswords">if set to <c>true</c> [arg include expired passwords].</param>
        /// <returns></returns>
        /// <remarks> This method is not applicable for client libraries
        /// </remarks>
        public List<License> reportAllConcurrentLicenseSet(Lock argLock, Boolean argIncludeExpiredPasswords)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.reportLicenseSet(LicenseReportTypeAPI.REPORT_ALL_CONCURRENT_LICENSE, m_autopassJ.getProductDefinitionPath(), argLock, argIncludeExpiredPasswords);
        }


        public List<License> reportCommuterConcurrentLicenseSet(Lock argLock, Boolean argIncludeExpiredPasswords)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.reportLicenseSet(LicenseReportTypeAPI.REPORT_COMMUTER_LICENSE, m_autopassJ.getProductDefinitionPath(), argLock, argIncludeExpiredPasswords);
        }

        public List<License> reportLiveConcurrentLicenseSet(Lock argLock, Boolean argIncludeExpiredPasswords)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.reportLicenseSet(LicenseReportTypeAPI.REPORT_LIVE_CONCEURRENT_LICENSE, m_autopassJ.getProductDefinitionPath(), argLock, argIncludeExpiredPasswords);
        }


        private List<Result> renew(bool isSimpleCheckIn, bool isExplicit, Lock argLock, List<Feature> argFeatureList)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.renew(isSimpleCheckIn, isExplicit, argLock, argFeatureList, m_autopassJ.getProductDefinitionPath());
        }

        /// <summary>
        /// This method is invoked by AC Client applications to renew their set of checked-out licenses. 
        /// Each license has a different policy for renewing, so it is not guaranteeed that all licenses will be renewed. 
        /// It is recommended that this method be invoked at least once an hour, as license policies typically involve hourly renewal.
        /// The same Lock must be used to renew that which was used to check out the licenses.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureList"></param>
        /// <returns></returns>
        public List<Result> renew(bool isExplicit, Lock argLock, List<Feature> argFeatureList)
        {
            // Public feature-list renewals use the simple path (true). renewCommuter instead
            // passes false to the handler.
            return this.renew(true, isExplicit, argLock, argFeatureList);
        }

        /// <summary>
        /// This method is invoked by AC Client applications to renew their set of checked-out licenses. 
        /// Each license has a different policy for renewing, so it is not guaranteeed that all licenses will be renewed. 
        /// It is recommended that this method be invoked at least once an hour, as license policies typically involve hourly renewal.
        /// The same Lock must be used to renew that which was used to check out the licenses.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureID"></param>
        /// <param name="argFeatureVersion"></param>
        /// <returns></returns>
        public List<Result> renew(bool isExplicit, Lock argLock, int argFeatureID, string argFeatureVersion)
        {
            return this.renew(true, isExplicit, argLock, getFeatureList(argFeatureID, argFeatureVersion));
        }

        /// <summary>
        /// Renews this instance.
        /// </summary>
        /// <param name="argLock">License lock</param>
        /// <param name="argFloatingLicense">Floating License</param>
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> renew(Lock argLock, FloatingLicense argFloatingLicense)
        {
            // The license is wrapped without a null check, so a null license reaches the handler
            // as a list with one null element.
            return this.renew(argLock, getFloatingLicenseList(argFloatingLicense));
        }

        /// <summary>
        /// Renews the specified argument lock.
        /// </summary>
        /// <param name="argLock">License lock</param>
        /// <param name="argFloatingLicenseList">List of Floating License</param>
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> renew(Lock argLock, List<FloatingLicense> argFloatingLicenseList)
        {
            return this.renewFloatingLicense(true, argLock, argFloatingLicenseList);
        }


        private List<Result> renewFloatingLicense(Boolean isSimpleCheckIn, Lock argLock, List<FloatingLicense> argFloatingLicenseList)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.renew(isSimpleCheckIn, argLock, argFloatingLicenseList, m_autopassJ.getProductDefinitionPath());
        }

        /// <summary>
        /// This method is invoked by AC Client applications to renew their set of checked-out licenses. 
        /// Each license has a different policy for renewing, so it is not guaranteeed that all licenses will be renewed. 
        /// It is recommended that this method be invoked at least once an hour, as license policies typically involve hourly renewal.
        /// The same Lock must be used to renew that which was used to check out the licenses.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetailsList"></param>
        /// <returns></returns>
        public List<Result> renewCommuter(bool isExplicit, Lock argLock, List<FeatureDetails> argFeatureDetailsList)
        {
           
            m_autopassJ.generateLockDetectedEvent(argLock);
            // The handler's argument order differs from the other renew paths here: the product
            // definition path comes first, and the simple flag is false.
            return m_licenseHandler.renew(m_autopassJ.getProductDefinitionPath(), false, isExplicit, argLock, argFeatureDetailsList);
        }


        /// <summary>
        /// This method is invoked by AC Client applications to renew their set of checked-out licenses. 
        /// Each license has a different policy for renewing, so it is not guaranteeed that all licenses will be renewed. 
        /// It is recommended that this method be invoked at least once an hour, as license policies typically involve hourly renewal.
        /// The same Lock must be used to renew that which was used to check out the licenses.
        /// </summary>
        /// <param name="isExplicit">if set to <c>true</c> [is explicit].</param>
        /// <param name="argLock"></param>
        /// <param name="argFeatureDetails"></param>
        /// <returns></returns>
        public List<Result> renewCommuter(bool isExplicit, Lock argLock, FeatureDetails argFeatureDetails)
        {
            List<FeatureDetails> featList = new List<FeatureDetails>();
            featList.Add(argFeatureDetails);
            return this.renewCommuter(isExplicit, argLock, featList);
        }

        /// <summary>
        /// The number of days is paired with the license in a single LicenseDetails object. It is
        /// not range-checked before being sent.
        /// </summary>
        public List<Result> renewCommuter(Lock argLock, FloatingLicense argFloatingLicense, int argCommuterNoOfDays)
        {
            return renewCommuter(argLock, getLicenseDetailsList(argFloatingLicense, argCommuterNoOfDays));
        }


        public List<Result> renewCommuter(Lock argLock, List<LicenseDetails> argLicenseDetailsList)
        {
            return renewFloatingLicense(argLock, argLicenseDetailsList);
        }


        private List<Result> renewFloatingLicense(Lock argLock, List<LicenseDetails> argLicenseDetailsList)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.renew(argLock, argLicenseDetailsList, m_autopassJ.getProductDefinitionPath());
        }


        public List<License> reportCommuterLicensesPerDescription(Boolean argIncludeExpiredLicenes, Lock argLock, String argDescription)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            // The trailing true marks the key as a description. The unique-id variant passes
            // false.
            return m_licenseHandler.reportCommuterLicense(m_autopassJ.getProductDefinitionPath(), argIncludeExpiredLicenes, argLock, argDescription, true);
        }

        public List<License> reportCommuterLicensesPerUniqueId(Boolean argIncludeExpiredLicenes, Lock argLock, String argUniqueID)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            // The trailing false marks the key as a unique id.
            return m_licenseHandler.reportCommuterLicense(m_autopassJ.getProductDefinitionPath(), argIncludeExpiredLicenes, argLock, argUniqueID, false);
        }

        /// <summary>
        /// This method performs, checkout or reserve for the commuter licenses on behalf of 
        /// other client (other than own client i.e. one on which process is running). It takes 
        /// file name as input and returns RemoteCommuterCheckOutBean, which
        /// has the content that could be easily distributed. 
        /// </summary>
        /// <param name="argFileName">Full file name (with directory path) that contains all the request details 
        /// for which checkout is to be performed for other client.</param>
        /// <param name="argOutputFile">The arg output file.</param>
        /// <returns>RemoteCommuterCheckOutBean <see cref="RemoteCommuterCheckOutBean"/></returns>
        public RemoteCommuterCheckOutBean remoteCommuterCheckOutForOtherClient(string argFileName, string argOutputFile)
        {
            return remoteCommuterCheckOutForOtherClient(argFileName, argOutputFile, null);
        }

        /// <summary>
        /// This method performs, checkout or reserve for the commuter licenses on behalf of 
        /// other client (other than own client i.e. one on which process is running). It takes file name as input and returns RemoteCommuterCheckOutBean, which
        /// has the content that could be easily distributed.
        /// </summary>
        /// <param name="argFileName">Full file name (with directory path) that contains all the request details 
        /// for which checkout is to be performed for other client.</param>
        /// <param name="argOutputFile">The arg output file.</param>
        /// <param name="argLicenseServer">License server.</param>
        /// <returns>RemoteCommuterCheckOutBean <see cref="RemoteCommuterCheckOutBean"/></returns>
        public RemoteCommuterCheckOutBean remoteCommuterCheckOutForOtherClient(string argFileName, string argOutputFile, LicenseServer argLicenseServer)
        {
            RemoteCommuterCheckOutBean checkOutBean = m_licenseHandler.remoteCommuterCheckOutForOtherClient(m_autopassJ.getProductDefinitionPath(), argFileName, argOutputFile, argLicenseServer);
            return checkOutBean;
        }

        /// <summary>
        /// Re-Issues the license for given client in case of license miss match.
        /// </summary>
        /// <param name="argLock">License to be used</param>
        /// <param name="argLicenseServer">License server to be communicate</param>
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> reIssueLicenses(Lock argLock, LicenseServer argLicenseServer)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.reIssueLicenses(m_autopassJ.getProductDefinitionPath(), argLock, argLicenseServer);
        }

        /// <summary>
        /// Re-Issues the license for given client in case of license miss match.
        /// </summary>
        /// <param name="argLock">License to be used</param>        
        /// <returns>List of <see cref="Result"/></returns>
        public List<Result> reIssueLicenses(Lock argLock)
        {
            m_autopassJ.generateLockDetectedEvent(argLock);
            // The lock event is raised before the server list is checked, so it fires even when
            // this method then throws for a missing server.
            List<LicenseServer> licenseServerList = getLicenseServers();
            // A null or empty server list is rejected up front with a configuration message,
            // instead of passing a null server on to the handler.
            if (licenseServerList == null || licenseServerList.Count == 0)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.autodiscover.client.LS.notconfigured"));
            }
            // Only the first configured server is contacted. Servers later in the list are not
            // tried as fallbacks here.
            return m_licenseHandler.reIssueLicenses(m_autopassJ.getProductDefinitionPath(), argLock, licenseServerList[0]);
        }

        /// <summary>
        /// Validates the license servers list.
        /// </summary>
        /// <param name="argLicenseServerList">List of License Servers</param>
        /// <returns>List of valid <see cref="LicenseServer"/></returns>
        public List<LicenseServer> validateLicenseServers(List<LicenseServer> argLicenseServerList)
        {
            return m_licenseHandler.validateLicenseServers(m_autopassJ.getProductDefinitionPath(), argLicenseServerList);
        }
        
        /// <summary>
        /// This method performs the checkin for commuter licenses on behalf of 
        /// other client (other than own client i.e. one on which process is running).
        /// 
        /// It takes file name as input that contains details of commuter licenses being checked-in on 
        /// behalf of other client which also contains identify other client.
        /// </summary>
        /// <param name="argFileName">Full file name (with directory path) that contains all the request details 
        /// for which checkout is to be performed for other client</param>
        /// <returns></returns>
        public List<Result> remoteCommuterCheckInForOtherClient(string argFileName)
        {
            return m_licenseHandler.remoteCommuterCheckInForOtherClient(m_autopassJ.getProductDefinitionPath(), argFileName);
        }

        /// <summary>
        /// Verifies whether the feature's license is available in license server, or not
        /// </summary>
        /// <param name="isExplicit">is explicit.</param>
        /// <param name="argFeatureId">Autopass feature id of the product</param>
        /// <param name="argFeatureVersion">Version of the feature</param>
        /// <param name="argLicenseServer">License server</param>
        /// <returns>Returns true if licese is available else false</returns>
        public bool isFeaturedSupported(bool isExplicit, int argFeatureId, string argFeatureVersion, LicenseServer argLicenseServer)
        {
            return m_licenseHandler.isFeatureSupported(isExplicit, argFeatureId, argFeatureVersion, argLicenseServer, m_autopassJ.getProductDefinitionPath());
        }




        /// <summary>
        /// Allows the client to fetch the all the checked_out description for commuter licesnes
        /// </summary>
        /// <returns></returns>
        public List<String> getAllCheckedOutDescriptions()
        {            
            // The initial empty list is discarded: the response is always replaced by the data
            // source's result, which may be null.
            List<String> response = new List<string>();
            CommuterDataSource dataSource = ConfigurationManager.getConfiguration(m_autopassJ.getAutopassGroup()).getAutopassJConfigData().getCommuterDataSourceImpl();
            // The true flag with a null key asks the data source for every checked-out
            // description. getAllCheckedOutDetails passes false with a description key instead.
            response = dataSource.getAllCheckedOutDetails(true, null);
            return response;
        }


        /// <summary>
        /// Provides details(ID and Description) for the specified Description.
        /// </summary>
        /// <param name="argDescription">The description.</param>
        /// <returns></returns>
        public List<String> getAllCheckedOutDetails(string argDescription)
        {
            List<String> response = new List<string>();
            CommuterDataSource dataSource = ConfigurationManager.getConfiguration(m_autopassJ.getAutopassGroup()).getAutopassJConfigData().getCommuterDataSourceImpl();
            // The false flag filters the details by the given description.
            response = dataSource.getAllCheckedOutDetails(false, argDescription);
            return response;            
        }



        /// <summary>
        /// Acquire capacity.
        /// </summary>
        /// <param name="argLockUnit">The arg lock unit.</param>
        /// <returns></returns>
        public LockedUnit acquireCapacity(LockUnit argLockUnit)
        {            
            // The lock comes from the lock unit, so a null unit throws here before any call to the
            // server.
            m_autopassJ.generateLockDetectedEvent(argLockUnit.Lock);
            return m_licenseHandler.acquireCapacity(m_autopassJ.getProductDefinitionPath(), argLockUnit);
        }


        /// <summary>
        /// This method is invoked by 3rd party applications to release the capacity being acquired. 
        /// </summary>        
        /// <param name="argLock">The arg lock.</param>
        /// <param name="argFeatureDetailsList">The arg feature details list.</param>
        /// <returns></returns>
        public List<ReleasedUnit> releaseCapacity(Lock argLock, List<FeatureDetails> argFeatureDetailsList)
        {            
            m_autopassJ.generateLockDetectedEvent(argLock);
            return m_licenseHandler.releaseCapacity(argLock, argFeatureDetailsList, m_autopassJ.getProductDefinitionPath());
        }

        /// <summary>
        /// This builds a one-element details list so the single-license commuter renew shares the
        /// list-based path.
        /// </summary>
        private List<LicenseDetails> getLicenseDetailsList(FloatingLicense argFloatingLicense, int argCommuterNoOfDays)
        {
            List<LicenseDetails> LicenseDetailsList = new List<LicenseDetails>();
            LicenseDetails LicenseDetailsObj = new LicenseDetails();
            LicenseDetailsObj.setFloatingLicense(argFloatingLicense);
            LicenseDetailsObj.setCommuterNoOfDays(argCommuterNoOfDays);
            LicenseDetailsList.Add(LicenseDetailsObj);
            return LicenseDetailsList;
        }

        /// <summary>
        /// The static constructor fills MESSAGES and LOG before the first instance is built or any
        /// static member is touched. The constructor's error path depends on MESSAGES being set at
        /// that point.
        /// </summary>
        static AutopassNConcurrent()
        {
            MESSAGES = MessageFactory.getMessageSource();
            LOG = Logger.getLogger(CLASS);
        }



        #region ------  Beta Temp Channel client API changes ------------



        /// <summary>
        /// Registers License notification listener for Implicit (Concurrent) licenses.
        /// </summary>
        /// <param name="argLicenseNotify">Listener</param>
        public void registerFloatingLicenseListener(FloatingLicenseStatusListener argLicenseNotify)
        {
            // Listeners are registered with a static manager, so a registration is shared across
            // instances and outlives this object.
            FloatingLicenseStatusManager.registerFloatingLicenseListener(argLicenseNotify);
        }

        /// <summary>
        /// Unregisters a registered listener for Floating License Status Change Event
        /// </summary>
        /// <param name="argLicenseNotify">Listener</param>
        public void unregisterFloatingLicenseListener(FloatingLicenseStatusListener argLicenseNotify)
        {
            FloatingLicenseStatusManager.unregisterFloatingLicenseListener(argLicenseNotify);
        }

        /// <summary>
        /// Unregisters all registered listeners for Floating License Status Change Event
        /// </summary>
        public void unregisterAllFloatingLicenseListener()
        {
            // This clears listeners registered through any instance, because the manager is
            // static.
            FloatingLicenseStatusManager.unregisterAllFloatingLicenseListener();
        }

        #endregion ------  Beta Temp Channel client API changes ------------

        #region ---------------------- Central Release API -------------------------------

        /// <summary>
        /// Releases all concurrent floating license (but not node locked or commuter) on both server and client.
        /// </summary>
        /// <returns> A list of Result objects. A Result object encapsulates an Autopass error encountered during 
        /// this process; each Result is also associated with a specific Feature object, so the application can 
        /// determine on which features an error occurred during the release process.
        /// If there is no error, this list will be empty.</returns>
        public List<Result> releaseAll()
        {
            // Only concurrent floating licenses are released, per the summary. Node-locked and
            // commuter licenses are left alone.
            return m_licenseHandler.releaseAll(m_autopassJ.getProductDefinitionPath());
        }
        

        /// <summary>
        /// Release concurrent floating license (but not node locked or commuter) on both server and client
        /// based on the custom propertise.
        /// 
        /// Defaults to releasing  all concurrent licenses when the given property 
        /// do not match to any checked out concurrent licenses.
        /// </summary>
        /// <returns> A list of Result objects. A Result object encapsulates an Autopass error encountered during 
        /// this process; each Result is also associated with a specific Feature object, so the application can 
        /// determine on which features an error occurred during the release process.
        /// If there is no error, this list will be empty.</returns>
        public List<Result> releaseAllByProperties(Properties properties)
        {
            // The action is fixed to RELEASE_ALL. The two-argument overload lets the caller choose
            // the action.
            return m_licenseHandler.releaseAllByProperties(m_autopassJ.getProductDefinitionPath(), properties, Request.Actions.RELEASE_ALL);        
        }


        /// <summary>
        /// Releases all concurrent floating license (but not node locked or commuter) on both server and client
        /// based on the custom propertise.
        /// 
        /// Defaults to releasing  all concurrent licenses when the given property 
        /// do not match to any checked out concurrent licenses.
        /// </summary>
        /// <param name="action"></param>
        /// <returns> A list of Result objects. A Result object encapsulates an Autopass error encountered during 
        /// this process; each Result is also associated with a specific Feature object, so the application can 
        /// determine on which features an error occurred during the release process.
        /// If there is no error, this list will be empty.</returns>
        public List<Result> releaseAllByProperties(Properties properties, Request.Actions action)
        {            
            return m_licenseHandler.releaseAllByProperties(m_autopassJ.getProductDefinitionPath(), properties, action);
        }        

        #endregion ---------------------- Central Release API -------------------------------

        public void setClientId(String argClientId)
        {
            // The client id is stored in the group's configuration, so every instance that shares
            // the group sees the change.
            ConfigurationManager.getConfiguration(m_autopassJ.getAutopassGroup()).getConfigurationManager().setClientId(argClientId);
        }

        public String getClientId()
        {
            return ConfigurationManager.getConfiguration(m_autopassJ.getAutopassGroup()).getConfigurationManager().getClientId();
        }
        #region -------------------------Remote Operations--------------------------------------- 

        /// <summary>
        /// This method returns all the product features(pool name & capacity etc.), if configured.
        /// </summary>
        /// <returns></returns>    
        /// <remarks> This method applicable for client's.  For ProductFeature.errorDetails on client side, Remote.getLMSVersion()</remarks>
        public ProductFeature getProductFeatureDetails()
        {
            return getProductFeatureDetails(null);
        }
        
        
        /// <summary>
        /// This method returns all the product features(pool name & capacity etc.), if configured.
        /// </summary>
        /// <returns></returns>        
        /// <remarks> This method applicable for client's.  For ProductFeature.errorDetails on client side, Remote.getLMSVersion()</remarks>
        public ProductFeature getProductFeatureDetails(LicenseServer argLicenseServer)
        {
            return m_licenseHandler.getProductFeatureDetails(m_autopassJ.getProductDefinitionPath(), argLicenseServer);
        }  
        
       
        /// <summary>
        /// This method returns product properties
        /// </summary>        
        /// <returns></returns>
        public ProductProperties getProductProperties(LicenseServer argLicenseServer)
        {
            return m_licenseHandler.getProductProperties(m_autopassJ.getProductDefinitionPath(), argLicenseServer);
        }


        /// <summary>
        /// This method returns all the product feature list. 
        /// </summary>
        /// <returns></returns>
        public List<com.hp.autopassn.core.Feature> getProductFeatures(LicenseServer argLicenseServer)
        {
            return m_licenseHandler.getProductFeatures(m_autopassJ.getProductDefinitionPath(), argLicenseServer);
        }
        
       

        /// <summary>
        /// This method returns all the license details associated with floating License.        
        /// </summary>
        /// <returns></returns>
        public List<License> getLicenseDetailSet(FloatingLicense floatingLicense)
        {
            return m_licenseHandler.getLicenseDetailSet(m_autopassJ.getProductDefinitionPath(), floatingLicense);
        }
        
        
        /// <summary>
        /// This method returns the available product activation codes.
        /// </summary>
        /// <returns></returns>
        public List<String> getProductActivationCodes()
        {
            return getProductActivationCodes(null);
        }
        
        
        /// <summary>
        /// This method returns the available product activation codes.
        /// </summary>
        /// <returns></returns>
        public List<String> getProductActivationCodes(LicenseServer argLicenseServer)
        {
            return m_licenseHandler.getLicenseServerProductActivationCodes(m_autopassJ.getProductDefinitionPath(), argLicenseServer);
        }

        /// <summary>
        /// Gets the license server autopass version.
        /// </summary>
        /// <returns></returns>
        public string getAutopassLicenseServerVersion()
        {
            return getAutopassLicenseServerVersion(null);
        }

        /// <summary>
        /// Gets the license server autopass version.
        /// </summary>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public string getAutopassLicenseServerVersion(LicenseServer argLicenseServer)
        {
            return m_licenseHandler.getAutopassLicenseServerVersion(m_autopassJ.getProductDefinitionPath(), argLicenseServer);
        }

        /// <summary>
        /// Adds the reservation pool.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public ReservationPoolResponse addReservationPool(ReservationPoolRequest request, LicenseServer argLicenseServer)
        {
            return m_licenseHandler.addReservationPool(
                m_autopassJ.getProductDefinitionPath(),
                request,
                argLicenseServer);
        }

        /// <summary>
        /// Removes the reservation pool.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public ReservationPoolResponse removeReservationPool(ReservationPoolRequest request, LicenseServer argLicenseServer)
        {
            return m_licenseHandler.removeReservationPool(
                m_autopassJ.getProductDefinitionPath(),
                request,
                argLicenseServer);
        }

        /// <summary>
        /// Gets the pool name list.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public ResponsePoolFeatureReservation getPoolList(RequestPoolsForMap request, LicenseServer argLicenseServer)
        {
            return m_licenseHandler.getPoolList(
                m_autopassJ.getProductDefinitionPath(),
                request,
                argLicenseServer);
        }

        /// <summary>
        /// Searches the pool.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public ReservationPoolList searchPool(RequestPoolSearch request, LicenseServer argLicenseServer)
        {
            return m_licenseHandler.searchPool(
                m_autopassJ.getProductDefinitionPath(),
                request,
                argLicenseServer);
        }

        /// <summary>
        /// Dissociates the pool to feature.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public ResponsePoolFeatureReservation disassociatePoolToFeature(PoolFeatureReservation request, LicenseServer argLicenseServer)
        {
            return m_licenseHandler.disassociatePoolToFeature(
                m_autopassJ.getProductDefinitionPath(),
                request,
                argLicenseServer);
        }

        /// <summary>
        /// Associates the pool to feature.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public ResponsePoolFeatureReservation associatePoolToFeature(PoolFeatureReservation request, LicenseServer argLicenseServer)
        {
            return m_licenseHandler.associatePoolToFeature(
                m_autopassJ.getProductDefinitionPath(),
                request,
                argLicenseServer);
        }

        /// <summary>
        /// Updates the reserved capacity for pool.
        /// </summary>
        /// <param name="featureId">The argument feature identifier.</param>
        /// <param name="featureVersion">Version of the feature.</param>
        /// <param name="poolName">Name of the pool.</param>
        /// <param name="reservedCapacity">The reserved capacity.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public ResponsePoolFeatureReservation updateReservedCapacityForPool(string featureId, string featureVersion, string poolName, int reservedCapacity, LicenseServer argLicenseServer)
        {
            // This reuses associatePoolToFeature with only the capacity set, so restrict keeps the
            // default value of a new request.
            PoolFeatureReservation request = createPoolFeatureReservationRequest(featureId, featureVersion, poolName);
            request.reservedCapacity = reservedCapacity;

            return m_licenseHandler.associatePoolToFeature(
                m_autopassJ.getProductDefinitionPath(),
                request,
                argLicenseServer);
        }

        /// <summary>
        /// Blocks the pool for feature.
        /// </summary>
        /// <param name="featureId">The argument feature identifier.</param>
        /// <param name="featureVersion">Version of the feature.</param>
        /// <param name="poolName">Name of the pool.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public ResponsePoolFeatureReservation blockPoolForFeature(
            string featureId,
            string featureVersion,
            string poolName, LicenseServer argLicenseServer)
        {
            PoolFeatureReservation request = createPoolFeatureReservationRequest(featureId, featureVersion, poolName);
            // Blocking is sent as an association with restrict set to 1 and capacity set to 0. Any
            // capacity reserved before is therefore sent as zero.
            request.restrict = 1;
            request.reservedCapacity = 0;

            return m_licenseHandler.associatePoolToFeature(
                m_autopassJ.getProductDefinitionPath(),
                request,
                argLicenseServer);
        }

        /// <summary>
        /// Unblocks the pool for feature.
        /// </summary>
        /// <param name="featureId">The argument feature identifier.</param>
        /// <param name="featureVersion">Version of the feature.</param>
        /// <param name="poolName">Name of the pool.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        public ResponsePoolFeatureReservation unBlockPoolForFeature(
            string featureId,
            string featureVersion,
            string poolName, LicenseServer argLicenseServer)
        {
            PoolFeatureReservation request = createPoolFeatureReservationRequest(featureId, featureVersion, poolName);
            // Unblocking also sends capacity 0, so it does not restore an earlier reserved
            // capacity; restrictReservationPool keeps the capacity instead.
            request.restrict = 0;
            request.reservedCapacity = 0;
            
            return m_licenseHandler.associatePoolToFeature(
                m_autopassJ.getProductDefinitionPath(),
                request,
                argLicenseServer);
        }

        /// <summary>
        /// Gets the reservation pool details.
        /// </summary>
        /// <param name="poolName">Name of the pool.</param>
        /// <param name="featureId">The argument feature identifier.</param>
        /// <param name="featureVersion">Version of the feature.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <returns></returns>
        private ResponsePoolFeatureReservation getReservationPoolDetails(
            string poolName,
            string featureId,
            string featureVersion, LicenseServer argLicenseServer)
        {
            // The request built here is not passed to the handler. The lookup uses only the pool
            // name, the feature id and the version.
            PoolFeatureReservation request = createPoolFeatureReservationRequest(featureId, featureVersion, poolName);
            request.restrict = 0;
            request.reservedCapacity = 0;
            
            return m_licenseHandler.getReservationPoolDetails(
                poolName,
                featureId,
                featureVersion,
                argLicenseServer,
                m_autopassJ.getProductDefinitionPath());
        }

        /// <summary>
        /// Restricts the reservation pool.
        /// </summary>
        /// <param name="poolName">Name of the pool.</param>
        /// <param name="featureId">The argument feature identifier.</param>
        /// <param name="featureVersion">Version of the feature.</param>
        /// <param name="argLicenseServer">The argument license server.</param>
        /// <param name="isRestrict">if set to <c>true</c> [is restrict].</param>
        /// <returns></returns>
        public ResponsePoolFeatureReservation restrictReservationPool(
            string poolName,
            string featureId,
            string featureVersion, LicenseServer argLicenseServer
            , bool isRestrict)
        {
            //detail response of the previous configured pool nanme and returns will be used to fetch reserve capacity and
            // to call associatePoolToFeature() operation.
            ResponsePoolFeatureReservation detailResponse = m_licenseHandler.getReservationPoolDetails(
                poolName,
                featureId,
                featureVersion,
                argLicenseServer,
                m_autopassJ.getProductDefinitionPath());

            // Only a successful lookup goes on to modify the pool. Any other error code from the
            // lookup is returned unchanged, so the caller sees the server's own failure rather
            // than a pool-not-found error.
            if (detailResponse.errorDetail.errorCode == (Int32)ErrorCodes.LICENSE_SUCCESS)
            {
                List<PoolFeatureReservation> poolFeatureReservationList = detailResponse.poolFeatureReservationList;
                if (poolFeatureReservationList != null && poolFeatureReservationList.Any())
                {
                    PoolFeatureReservation request =
                    createPoolFeatureReservationRequest(
                        featureId, featureVersion, poolName);
                    // The flag starts at 1 and drops to 0 only when isRestrict is false, so
                    // restrict is always 1 or 0.
                    request.restrict = 1;
                    if (!isRestrict)
                    {
                        request.restrict = 0;
                    }
                    // The capacity already configured for the pool is sent back unchanged, so that
                    // toggling the restriction does not reset the reserved capacity to zero. Only
                    // the first entry of the lookup list is used. If the server returns several
                    // entries, the others do not affect the capacity sent.
                    request.reservedCapacity = (poolFeatureReservationList[0].reservedCapacity);

                    return m_licenseHandler.associatePoolToFeature(
                            m_autopassJ.getProductDefinitionPath(),
                        request,
                        argLicenseServer);
                }
                else
                {
                    // An empty or null reservation list is reported in the same response object
                    // the lookup returned. Its errorDetail and status are overwritten so callers
                    // get one response shape for both paths.
                    ErrorDetail errorDetail = new ErrorDetail();
                    errorDetail.errorCode = (Int32)ErrorCodes.RESERVATION_POOL_NOT_FOUND;
                    errorDetail.errorMessage = MESSAGES.getFormattedMessage("error.reservation.pool.not.found", poolName);
                    errorDetail.customMessage = errorDetail.errorMessage;
                    detailResponse.errorDetail = errorDetail;
                    // The status text "FAIL" is set here by hand because this failure is produced
                    // locally and never came from the server.
                    detailResponse.status = "FAIL";
                    
                    return detailResponse;
                }

            }

            return detailResponse;

        }

        #endregion -------------------------Remote Operations---------------------------------------


        /// <summary>
        /// Gets the product license details.
        /// </summary>
        /// <returns></returns>
        public EnabledFeatureListResponse getProductLicenseDetails(LicenseServer argLicenseServer)
        {
            EnabledFeatureListResponse enabledFeatureListResponse = m_licenseHandler.getProductLicenseDetails(argLicenseServer, m_autopassJ.getProductDefinitionPath());
            return enabledFeatureListResponse;
        }

        /// <summary>
        /// This method creates a instance of PoolFeatureReservation and sets the request information passed.
        /// </summary>
        /// <param name="featureId"></param>
        /// <param name="featureVersion"></param>
        /// <param name="poolName"></param>
        /// <returns></returns>
        private PoolFeatureReservation createPoolFeatureReservationRequest(
        String featureId,
        String featureVersion,
        String poolName)
        {
            PoolFeatureReservation request = new PoolFeatureReservation();
            request.poolName = poolName;
            request.featureId = featureId;
            request.featureVersion = featureVersion;
            return request;
        }

        public Boolean sendPDFile()
        {
            return m_licenseHandler.sendPDFile(m_autopassJ.getProductDefinitionPath());
        }

        public licenseSummaryResponse getLicenseSummary(LicenseServer argLicenseServer)
        {
            licenseSummaryResponse response = m_licenseHandler.getLicenseSummary(m_autopassJ.getProductDefinitionPath(), argLicenseServer);
            return response;
        }

        public FeatureListResponse getExplicitFeatureDetails(LicenseServer argLicenseServer)
        {
            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            // Feature id 0 with a null version and false asks the enforcer for details on all
            // features. The overload with an id passes true.
            FeatureListResponse response = enforcer.getExplicitFeatureDetails(0, null, argLicenseServer, false);
            return response;
        }


        /// <summary>
        /// This method returns enabled feature list only when argFeatureId is provided
        /// </summary>
        public FeatureListResponse getExplicitFeatureDetails(int featureId, string featureVersion, LicenseServer argLicenseServer)
        {
            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            // The trailing true limits the response to the given feature, as the summary says.
            FeatureListResponse response = enforcer.getExplicitFeatureDetails(featureId, featureVersion, argLicenseServer, true);
            return response;
        }



        public EnabledFeatureListResponse getEnabledFeatureList(LicenseServer argLicenseServer)
        {
            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            EnabledFeatureListResponse response = enforcer.getEnabledFeatureList(argLicenseServer);
            return response;
        }

        public FeaturesResponse getActiveUserContexts(long usageTimeInSecs, LicenseServer argLicenseServer)
        {
            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            FeaturesResponse response = enforcer.getActiveUserContexts(usageTimeInSecs, argLicenseServer);
            return response;
        }

        public LmsInstallInstantOnLicensesResponse installInstantOnLicense(LicenseServer argLicenseServer)
        {

               LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
               // Feature id 0 and a null version are passed for the all-features install. Each
               // overload sends its own fixed version string to the enforcer; keep that string
               // paired with the overload when editing.
               LmsInstallInstantOnLicensesResponse response = enforcer.installInstantOnLicense(0, null,
                   "10.1", null, argLicenseServer);
            return response;
        }

        /// <summary>
        /// This method installs instant on license for the given feature based on the license server version.
        /// </summary>
        /// <param name="argFeatureID"></param>
        /// <param name="argFeatureVersion"></param>
        /// <param name="argLicenseServer"></param>
        /// <returns></returns>
        public LmsInstallInstantOnLicensesResponse installInstantOnLicense(
            Int32 argFeatureID, String argFeatureVersion, LicenseServer argLicenseServer)
        {
            // Ids of zero or below are rejected before the enforcer is built, so no server call is
            // made for them.
            if (argFeatureID <= 0)
                throw new AutopassNException((Int32)ErrorCodes.LICENSE_FEATURE_ID_INVALID,
                    MESSAGES.getFormattedMessage("info.featureid.invalid", argFeatureID));

            // A null, empty or whitespace-only version is rejected. The message reports the
            // feature id, not the version.
            if (String.IsNullOrWhiteSpace(argFeatureVersion))
                throw new AutopassNException((Int32)ErrorCodes.LICENSE_FEATURE_VERSION_INVALID,
                    MESSAGES.getFormattedMessage("info.featureversion.invalid.featureid", argFeatureID));

            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            LmsInstallInstantOnLicensesResponse response = enforcer.installInstantOnLicense(argFeatureID, argFeatureVersion,
                "10.8", null, argLicenseServer);

            return response;
        }

        public LmsInstallInstantOnLicensesResponse installInstantOnLicense(Int32 argFeatureID, String argFeatureVersion,
            String uniqueInstanceId, LicenseServer argLicenseServer)
        {
            if (argFeatureID <= 0)
                throw new AutopassNException((Int32)ErrorCodes.LICENSE_FEATURE_ID_INVALID,
                    MESSAGES.getFormattedMessage("info.featureid.invalid", argFeatureID));

            if (String.IsNullOrWhiteSpace(argFeatureVersion))
                throw new AutopassNException((Int32)ErrorCodes.LICENSE_FEATURE_VERSION_INVALID,
                    MESSAGES.getFormattedMessage("info.featureversion.invalid.featureid", argFeatureID));

            // The instance id is checked for null, empty and whitespace. The message includes the
            // rejected value and the parameter name.
            if (String.IsNullOrWhiteSpace(uniqueInstanceId))
                throw new AutopassNException((Int32)ErrorCodes.INVALID_ARG,
                    MESSAGES.getFormattedMessage("exception.invalid.argument.provided", uniqueInstanceId, "uniqueInstanceId"));

            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            LmsInstallInstantOnLicensesResponse response = enforcer.installInstantOnLicense(argFeatureID, argFeatureVersion,
                "11.5", uniqueInstanceId, argLicenseServer);

            return response;
        }


        /// <summary>
        /// This method returns all the user contexts currently available in the Autopass License Server.
        /// </summary>
        /// <param name="uniqueInstanceId"></param>
        /// <param name="argLicenseServer"></param>
        /// <returns></returns>
        public FeatureUsageListResponse getFeatureUsageDetails(String uniqueInstanceId, LicenseServer argLicenseServer)
        {
            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            FeatureUsageListResponse response = enforcer.getFeatureUsageDetails(
                uniqueInstanceId, "11.5", argLicenseServer);

            return response;
        }

        /// <summary>
        /// This method disables instant on license for the current instance server.
        /// </summary>
        public LmsInstallInstantOnLicensesResponse disableInstantOnLicensePerInstance(int featureId, String featureVersion,
            String uniqueInstanceId, LicenseServer licenseServer)
        {
            //validate the input parameters
            String apiName = "disableInstantOnLicense";
            // Validation runs before the enforcer is created, so invalid input throws without
            // contacting the server.
            Validator.validateFeatureIdAndVersion(apiName, featureId, featureVersion);
            Validator.validateStringNullOrEmpty(apiName, "Unique instance id", uniqueInstanceId);

            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            LmsInstallInstantOnLicensesResponse response = enforcer.disableInstantOnLicensePerInstance(featureId,
                featureVersion, uniqueInstanceId, licenseServer, "11.7");

            return response;
        }

        public responseNamedUser addNamedUser(List<NamedUserLicense> namedUserLicense, LicenseServer licenseServer)
        {
            String apiName = "addNamedUser";
            // The operation string is used for both validation and the enforcer call, so the two
            // must stay the same word.
            String operation = "Add";

            //validate named user
            Validator.validateNamedUserDetails(apiName, namedUserLicense, operation);

            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            responseNamedUser response = enforcer.performNamedUserOperations(namedUserLicense, licenseServer, operation, "11.7");

            return response;
        }

        public responseNamedUser updateNamedUser(List<NamedUserLicense> namedUserLicense, LicenseServer licenseServer)
        {
            String apiName = "UpdateNamedUser";
            // Validation and the server call share this one operation string.
            String operation = "Update";

            //validate named user
            Validator.validateNamedUserDetails(apiName, namedUserLicense, operation);

            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            responseNamedUser response = enforcer.performNamedUserOperations(namedUserLicense, licenseServer, operation, "11.7");

            return response;
        }

        public responseNamedUser deleteNamedUser(List<NamedUserLicense> namedUserLicense, LicenseServer licenseServer)
        {
            String apiName = "DeleteNamedUser";
            // Validation and the server call use the same "Delete" operation.
            String operation = "Delete";

            //validate named user
            Validator.validateNamedUserDetails(apiName, namedUserLicense, operation);

            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            responseNamedUser response = enforcer.performNamedUserOperations(namedUserLicense, licenseServer, operation, "11.7");

            return response;
        }

        public responseNamedUserDetail getMappedNamedUsers(String licenseId, int featureId, string featureVersion, LicenseServer licenseServer)
        {

            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            // No arguments are checked here; they go to the enforcer exactly as given.
            responseNamedUserDetail response = enforcer.getMappedNamedUsers(licenseId, featureId, featureVersion, licenseServer, "11.7");

            return response;
        }

        public customClientResponse requestUserContext(String userContext, int featureId, String featureVersion, int capacity,
            ConcurrentLicenseOperation concurrentLicenseOperation, List<CustomAttribute> customAttribute, LicenseServer licenseServer)
        {
            LicenseEnforcer enforcer = new LicenseEnforcer(m_autopassJ.getAutopassGroup(), m_autopassJ.getProductDefinitionPath());
            // No local validation is done. Capacity and the operation are sent to the enforcer
            // exactly as given.
            customClientResponse response = enforcer.requestUserContext(userContext, featureId, featureVersion, capacity,
            concurrentLicenseOperation, customAttribute, licenseServer, "11.8");

            return response;
        }

    }
}
