using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using com.hp.autopassn.core.autoDiscover;
using com.hp.autopassn.common;
using com.hp.autopassn.common.interfaces;
using CheckInRequest = com.hp.autopassj.common.interfaces.CheckInRequest;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.cf;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.client;
using com.hp.autopassn.core.license.commuter;
using com.hp.autopassn.util;
using Properties = com.hp.autopassn.common.interfaces.Properties;
using com.hp.autopassn.bean;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.license;

namespace com.hp.autopassn.core.license.server
{
   using Feature = com.hp.autopassn.core.Feature;

   /// <summary>
   /// Class <code> FloatingLicenseHandler </code> handles the floating license
   /// operations. For this object is to be initialized with Floating features and
   /// Lock definition.
   /// 
   /// This class provides different methos to handle the floating features and the
   /// methods can be used according to the requirement of the added products.
   /// 
   /// </summary>
   public class FloatingLicenseHandler {

       #region Private members

       /// <summary>
       /// Supplies the features, the server lock types and the PDF id, PDF version, product code
       /// and product version that every request built in this class copies into its header.
       /// </summary>
       private ProductDefinition m_productDefinition = null;
       /// <summary>
       /// Lock values per numeric lock type; getRequest, getRequestTemplate and
       /// validateLicensesWithLock read it. releaseAll and releaseAllByProperties overwrite it with
       /// a new Lock holding only a wildcard value, and that replacement stays in place for every
       /// later call on this handler.
       /// </summary>
       private Lock m_lock = null;
       /// <summary>
       /// Result accumulator shared by the description-based and feature-based checkIn overloads,
       /// getcheckInDetails and ifFeatureExistsInResultSetRemoveIt. Nothing in this class clears
       /// it, so results added by one call are still present, and returned again, in later calls on
       /// the same instance.
       /// </summary>
       private List<Result> m_resultList = new List<Result>();
       /// <summary>
       /// Local stores of floating, commuter and explicit-implicit mapping data. They are taken
       /// from the group configuration in the constructor and several methods fetch them again
       /// before use, so the fields track whatever the configuration currently returns.
       /// </summary>
       private LicenseStore m_licenseStore;
       private CommuterLicenseStore m_commuterLicenseStore;
       private ExplicitImplicitStore m_explicitImplicitStore;

       /// <summary>
       /// Single message source used for every localized error and log text built in this class.
       /// </summary>
       private static MessageImpl MESSAGES = (MessageImpl)MessageFactory.getMessageSource();
       private static readonly String CLASS = typeof(FloatingLicenseHandler).FullName;
       private static Logger LOG = Logger.getLogger(CLASS);

       /// <summary>
       /// Milliseconds that sendCheckInRequest and sendRenewRequest wait on each worker's reset
       /// event; 21000 ms is 21 seconds per server that has not answered. It is public and static,
       /// so a change affects every handler instance.
       /// </summary>
       public static int TIME_OUT = 21000;
       /// <summary>
       /// Static, so every handler instance shares these arrays. Each send replaces the array with
       /// one event per target server, and the worker whose m_threadID is n sets element n when it
       /// finishes.
       /// </summary>
       public static ManualResetEvent[] renewRequestresetEvents;
       public static ManualResetEvent[] checkinRequestresetEvents;

       /// <summary>
       /// Group configuration data, reloaded from ConfigurationManager each time a request is
       /// built; only the user-defined locale and the APP_SERVER value are read from it here.
       /// </summary>
       private AutopassNConfigData m_autopassjConfigData;
       private String m_autopassGroup;

       /// <summary>
       /// State handed to a check-in or release worker through ThreadPool.QueueUserWorkItem.
       /// m_threadID is both the index of the worker's reset event and its key in
       /// checkinRequestResponseList.
       /// </summary>
       struct CheckInRequestData
       {
           public int m_threadID;
           public LicenseServer m_licenseServer;
           public Request m_request;
           public ProductDefinition chekinProdDef;
       };
       /// <summary>
       /// Renew counterpart of CheckInRequestData; m_threadID indexes renewRequestresetEvents and
       /// keys renewRequestResponseList.
       /// </summary>
       struct RenewRequestData
       {
           public int m_threadID;
           public LicenseServer m_licenseServer;
           public Request m_request;
           public ProductDefinition renewProd;
       };


       /// <summary>
       /// Renew responses keyed by worker number; sendRenewRequest replaces it with a fresh
       /// dictionary at the start of each send and clears it after copying the values out.
       /// </summary>
       private Dictionary<int, Response> renewRequestResponseList = new Dictionary<int, Response>();
       /// <summary>
       /// Check-in and release responses keyed by worker number. It stays null until the first
       /// sendCheckInRequest, which creates it before any worker is queued; workers lock on it when
       /// adding their response.
       /// </summary>
       private Dictionary<int, Response> checkinRequestResponseList = null;

       #endregion Private members

       #region Public methods

       /**
	    * This is the constructor which initializes the <code>ProductDefinition</code> and
	    * <code>Lock</code>.
	    * 
	    * @param argProductDefinition
	    *            A valid <code>ProductDefinition</code> object.
	    * @param lock
	    *            A non-null <code>Lock</code> object.
	    * @param argAutopassGroup
	    *            the group to which this operation to be performed.
	    * @see com.hp.autopassn.core.pdf.ProductDefinition
	    * @see com.hp.autopassn.core.license.Lock
	    */
       public FloatingLicenseHandler(ProductDefinition argProductDefinition,
           Lock lock_Renamed, String argAutopassGroup)
       {
           // The three arguments are kept as given; no null check is made here, and a null product
           // definition or lock surfaces later when a request is built.
           m_productDefinition = argProductDefinition;
           m_lock = lock_Renamed;
           m_autopassGroup = argAutopassGroup;

           // All three stores come from the same group configuration, which is looked up once per
           // store.
           m_licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore();
           m_commuterLicenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getCommuterLicenseStore();
           m_explicitImplicitStore = ConfigurationManager.getConfiguration(m_autopassGroup).getExplicitImplicitStore();
       }

       /**
        * This is the method that will allow to peek on the availability of the
        * licenses before the actual consumption of the licenses or checking out
        * of licenses.
        * 
        * It includes the communication via network. It is best suggested to
        * execute it inside a separate thread or pool.
        * 
        * @param argFeatureDetails
        *            consists of the featureId, capacity, expiry of the license
        *            required.
        * @param customProperties
        *            These properties are to be send to authorization server to
        *            do any authorization check based on provided user input.
        * @return
        */
       public Result peekCheckOut(FeatureDetails argFeatureDetail,
           Properties argCustomProperties, LicenseServer argLicenseServer)
       {
           Feature feature = null;
           // Resolves the requested id and version against the product definition; a null result
           // means the product defines no such feature and the peek stops before any network
           // traffic.
           feature = ProductDefinitionUtility.getFeature(m_productDefinition,
               argFeatureDetail.FeatureID, argFeatureDetail.FeatureVersion);

           if (feature == null)
           {
               throw new AutopassNException(
                   AutopassNException.exception_GenericError,
                   MESSAGES.getFormattedMessage(
                       MessageKeys.exception_invalid_feature_details,
                       argFeatureDetail.FeatureID + ":"
                       + argFeatureDetail.FeatureVersion));
           }

           // Only license models 1, 6, 7 and Feature.SEAT_LICENSE may be peeked; for any other
           // model the exception is thrown before a request is built.
           if ((feature.LicenseModel != 1)
               && (feature.LicenseModel != 6)
               && (feature.LicenseModel != 7)
               && (feature.LicenseModel != com.hp.autopassn.core.Feature.SEAT_LICENSE))
           {
               throw new AutopassNException(
                   AutopassNException.exception_GenericError,
                   MESSAGES.getFormattedMessage(
                       MessageKeys.exception_feature_not_floating_or_seat,
                       feature.FeatureID + ":" + feature.FeatureVersion));
           }

           // reset the capacity
           feature.RequiredCapacity = argFeatureDetail.Capacity > 0 ?
               argFeatureDetail.Capacity : feature.MinCapacity;
           // The capacity chosen just before falls back to the feature's minimum when the caller
           // asks for zero or less, for example Capacity 0 with MinCapacity 5 requests 5. The
           // expiry is then set on the same Feature object, so the getFeatureData call that
           // follows reads both values.
           feature.ConcurrentExpiryMinutes = argFeatureDetail
               .ExpiryInMinutes;

           // Converts through ConcurrentLicense.getFeatureData rather than this class's own
           // getFeatureData; the single feature is wrapped in one group inside a one-element list,
           // the shape CheckOutRequest.Groups holds.
           FeatureData featureData =
               com.hp.autopassn.core.license.concurrent.ConcurrentLicense
                   .getFeatureData(feature);
           List<FeatureData> fl = new List<FeatureData>();
           fl.Add(featureData);
           Groups group = new GroupsImpl();
           group.Features = fl;
           List<Groups> gl = new List<Groups>();
           gl.Add(group);

           // Built with the CHECK_OUT action and no description; getPeekCheckOutRequest adds the
           // context and client properties and appends the caller's custom properties as a third
           // entry when given.
           Request req = getPeekCheckOutRequest(
               Request.Actions.CHECK_OUT.ToString(), gl, null,
               argCustomProperties);

           ClientRequestResponseHandler handler = new ClientRequestResponseHandler(req, m_productDefinition, m_autopassGroup);
           // Without an explicit server the handler keeps whatever server it would pick by
           // default.
           if (argLicenseServer != null)
           {
               handler.setLicenseServer(argLicenseServer);
           }
           Response response = handler.processClientRequest();

           Result result = new Result();
           // Passing true sends each raw license down the whole-license parsing path of
           // addResponseLicense with the response's CheckOutId. Only the first Result is returned,
           // and an empty new Result is returned when the server gave none.
           List<Result> results = getLicensesFromResponse(req, response, true);
           if ((results != null) && (results.Count > 0))
           {
               result = results[0];
               // Feature details are attached only to a valid first result; an invalid one keeps
               // the id and version the server reported.
               if (result != null && result.isValid())
               {
                   result.setFeatureDetails(argFeatureDetail);
               }
           }
           return result;
       }

       /**
        * This method <code> checkOut </code> checks out the licenses from the
        * server. This method works only after the ProductDefinition and Lock are
        * set via the constructor.
        * 
        * This method checks set of groups i.e. group of feature which are not
        * inter related (END user cannot create a dependency of the transition
        * licenses etc). All groups are sent to the server in one request.
        * @param isSimpleCheckOut boolean
        * @param argGroupList
        *            List of groups of features to checkout.
        * @param checkOutDescription
        *            String containing the checkout description.
        * @param argLicenseServer if entry found in an entitlement file
        * @param argIsExplicit if entry found in an entitlement file
        * @param argFeatureDetails if entry found in an entitlement file
        * @param argLock Lock if entry found in an entitlement file
        * @param customProperties Properties containing custom properties.
        * @return List of Result object after checkout for all the features.
        * @exception AutopassNException
        * @see ProductDefinition
        * @see Lock
        * @see Result
        * @see FloatingLicense
        */
       private List<Result> checkOut(bool isSimpleCheckOut, List<Groups> argGroupList,
           String argCheckOutDescription, LicenseServer argLicenseServer, bool argIsExplicit,
           List<FeatureDetails> argFeatureDetails, Lock argLock, Properties customProperties)
       {
           // getRequest chooses the action: CHECK_OUT for a simple checkout, otherwise BORROWING
           // when the group's APP_SERVER setting equals Constants.YES and COMMUTER_CO when it does
           // not.
           Request finalRequest = getRequest(isSimpleCheckOut, argGroupList,
               argCheckOutDescription, customProperties);
           ClientRequestResponseHandler handler = new ClientRequestResponseHandler(finalRequest, m_productDefinition, m_autopassGroup);
           if (argLicenseServer != null)
           {
               handler.setLicenseServer(argLicenseServer);
           }

           // Performs the network call; when no server was supplied the handler picks one itself.
           Response argResponse = handler.processClientRequest();
          
           // The bool is boxed into an object, so it is non-null for both true and false; both
           // simple and commuter checkouts therefore take the branch that parses each raw license
           // whole and tags it with the response's CheckOutId.
           List<Result> resultList = getLicensesFromResponse(finalRequest,
               argResponse, isSimpleCheckOut);
           // queueFloatingEvent only uses valid results, so a list of failures queues no event
           // even though it is non-empty.
           if (resultList != null && resultList.Count > 0)
           {
               if (isSimpleCheckOut)
               {
                   queueFloatingEvent(EventType.FLOATING_CHECKOUT, resultList, argLock);
               }
               else
               {
                   queueFloatingEvent(EventType.COMMUTER_CHECKOUT, resultList, argLock);
               }
           }
           return resultList;
       }

       /// <summary>
       /// Builds the results from the response of the license server.
       /// </summary>
       /// <param name="argRequest"></param>
       /// <param name="argResponse"></param>
       /// <param name="argIsSimpleCheckOut">Sometimes it may be a boolean value (or) a null</param>
       /// <returns></returns>
       private List<Result> getLicensesFromResponse(Request argRequest,
            Response argResponse, Object argIsSimpleCheckOut)
       {
           // An empty list is returned when the response succeeded but carried no ClientResponse
           // entries.
           List<Result> resultList = new List<Result>();
           // A null response means the exchange produced nothing and is reported as a
           // CommunicationException instead of a result list.
           if (argResponse != null)
           {
               // The overall response code decides the parsing path: success parses each
               // ClientResponse individually, anything else turns every ClientResponse into an
               // invalid Result.
               if (argResponse.ResponseCode == AutopassNConstants.RESPONSE_SUCCESS)
               {

                   resultList = addResponseLicense(argResponse, argIsSimpleCheckOut);
               }
               else
               {
                   resultList = getErrorDetails(argResponse);
               }
           }
           else
           {
               throw new CommunicationException(MESSAGES
                   .getMessage(MessageKeys.info_Could_not_process_Request_response_null));
           }
           return resultList;
       }

       /// <summary>
       /// Builds one invalid Result per ClientResponse, carrying the server's feature id and
       /// version and its error code, message and custom message but no license; an empty
       /// ClientResponse list yields an empty result list.
       /// </summary>
       private List<Result> getErrorDetails(Response argResponse)
       {
           List<Result> resultList = new List<Result>();
           Result result = null;
           FeatureDetails featureDetails = null;
           ErrorDetails errDetail = null;
           List<ClientResponse> clntResp = argResponse.ClientResponse;
           foreach (ClientResponse response in clntResp)
           {
               result = new Result();
               errDetail = new ErrorDetails();
               result.setValid(false);
               featureDetails = new FeatureDetails();
               featureDetails.FeatureID = response.FeatureID;
               featureDetails.FeatureVersion = response.FeatureVersion;
               result.setFeatureDetails(featureDetails);
               errDetail.CustomMessage = response.CustomMessage;
               errDetail.ErrorCode = response.ErrorCode;
               errDetail.ErrorMessage = response.ErrorMessage;
               result.setErrorDetails(errDetail);
               resultList.Add(result);
           }
           return resultList;
       }

       /// <summary>
       /// Converts a response into Results: each successful ClientResponse yields one valid Result
       /// per raw license string, and each failed one yields one invalid Result. A null
       /// argIsSimpleCheckOut selects the re-issue format, in which every raw string holds a
       /// checkout id and a license separated by Constants.RE_ISSUE_DELIMITER_SPLIT.
       /// </summary>
       private List<Result> addResponseLicense(Response argResponse,
           Object argIsSimpleCheckOut)
       {
           List<Result> results = new List<Result>();
           List<ClientResponse> clntResp = argResponse.ClientResponse;
           // In the non-null path every license in the response gets this one top-level checkout
           // id.
           String checkOutId = argResponse.CheckOutId;
           Result result = null;
           License license = null;
           List<String> rawLicenses = new List<String>();
           String[] text = null;

           FeatureDetails fd = null;
           ErrorDetails errorDetails = null;
           foreach (ClientResponse response in clntResp)
           {

               if (response.ClientResponseCode == AutopassNConstants.RESPONSE_SUCCESS)
               {
                   rawLicenses = response.Licenses;
                   foreach (String rawLicense in rawLicenses)
                   {

                       // The Result is added to the list before the license is parsed, so a string
                       // that fails to parse still leaves a valid Result in the list without a
                       // license.
                       result = new Result();
                       result.setValid(true);
                       results.Add(result);

                       if (argIsSimpleCheckOut != null)
                       {
                           result.setCheckOutId(checkOutId);//This is must since check's with Commuter or Individual are valid .
                           license = getLicense(rawLicense);
                       }
                       else
                       {
                           //This is commuter checkout.
                           text = Regex.Split(rawLicense, Constants.RE_ISSUE_DELIMITER_SPLIT);
                           // After splitting, element 0 is the checkout id and element 1 is the
                           // license text passed to getLicense.
                           result.setCheckOutId(text[0]);
                           license = getLicense(text[1]);
                       }
                       // getLicense returns null for an unparseable license, in which case the
                       // Result keeps no license.
                       if (license != null)
                       {
                           result.setLicense(license);
                       }
                   }
                   //Adding a seat counting license also
                   if (!rawLicenses.Any())
                   {
                       // Reached only when the successful ClientResponse carried no license
                       // strings.
                       Feature feat =
                          ProductDefinitionUtility.getFeature(m_productDefinition,
                               response.FeatureID, response.FeatureVersion);

                       // For license model 7 an empty license list still counts as a valid
                       // checkout, recorded as a Result with the checkout id but no license; other
                       // models produce no Result for such a ClientResponse.
                       if (feat != null && feat.LicenseModel == 7)
                       {
                           result = new Result();
                           result.setValid(true);
                           result.setCheckOutId(checkOutId);
                           results.Add(result);
                       }
                   }
               }
               else
               {
                   #region Failure result with feature details and response details
                   // A failed ClientResponse becomes one invalid Result naming the server's
                   // feature id and version with its error fields.
                   result = new Result();
                   result.setValid(false);

                   fd = new FeatureDetails();
                   fd.FeatureID = response.FeatureID;
                   fd.FeatureVersion = response.FeatureVersion;
                   result.setFeatureDetails(fd);

                   errorDetails = new ErrorDetails();
                   errorDetails.CustomMessage = response.CustomMessage;
                   errorDetails.ErrorCode = response.ErrorCode;
                   errorDetails.ErrorMessage = response.ErrorMessage;
                   result.setErrorDetails(errorDetails);

                   results.Add(result);
                   #endregion Failure result
               }
           }
           return results;
       }



       /// <summary>
       /// Parses a raw license string into a FloatingLicense; an InvalidLicenseException is logged
       /// and turned into a null return, while other exceptions from the constructor reach the
       /// caller.
       /// </summary>
       private License getLicense(String argRawLicense)
       {
           FloatingLicense license = null;
           try
           {
               license = new FloatingLicense(argRawLicense);

               license.CapacityLong = license.CapacityLong;
           }
           catch (InvalidLicenseException ex)
           {
               LOG.error("getLicense(String)", ex.ToString());
           }
           if (license != null)
           {
               return license;
           }
           return null;
       }

       /// <summary>
       /// Forms the request for the peek checkout operation.
       /// </summary>
       /// <param name="argAction"></param>
       /// <param name="argGroupList"></param>
       /// <param name="argCheckOutDescription"></param>
       /// <param name="customProperties">Custom project sends these context properties.</param>
       /// <returns></returns>
       private Request getPeekCheckOutRequest(String argAction,
           List<Groups> argGroupList, String argCheckOutDescription,
           Properties customProperties)
       {
           // The configuration data is reloaded so the locale reflects the group's current
           // setting.
           m_autopassjConfigData = ConfigurationManager.getConfiguration(m_autopassGroup).
               getAutopassJConfigData();

           Request request = new RequestImpl();
           request.Version = AutopassNConstants.RE_VERSION_10;
           request.Version = "AutopassJ Client";
           // Copies the group's recorded client/server time difference into the request header.
           request.ClientServerTimeDifference =
               ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientServerTimeDifference();
           request.PdfID = m_productDefinition.PdfId;
           // The PDF version is formatted with Constants.APP_DECIMAL_FORMAT under the invariant
           // culture, so the decimal separator does not depend on the machine's locale.
           request.PdfCurrentVersion = m_productDefinition.PdfCurrentVersion.ToString(Constants.APP_DECIMAL_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
           request.ProductCode = m_productDefinition.ProductCode;
           request.ProductVersion = m_productDefinition.ProductCurrentVersionStr;
           request.LocaleLanguage = m_autopassjConfigData.getUserDefinedLocale();
           // Context custom properties and plain client properties are both taken from the group's
           // client properties; unlike getRequest, no lock values are passed in here.
           Properties cp = ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties().getContextCustomProperties();

           Properties clientp = ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties().getProperties();
           // Request properties carry both sets, context properties first.
           request.RequestProperties =
               new[] { cp, clientp };

           CheckOutRequest checkOutRequest =
               new CheckOutRequestImpl();
           // The unique id is sent empty; the server's CheckOutId in the response is what
           // identifies the checkout.
           checkOutRequest.UniqueID = "";
           checkOutRequest.Groups = argGroupList;
           // Stamped with the current time in milliseconds from AutopassNDate.
           checkOutRequest.RequestTime = AutopassNDate.currentTimeMillis();
           if (argCheckOutDescription != null)
           {
               checkOutRequest.CheckOutDescription = argCheckOutDescription;
           }
           // When the caller supplies custom properties they are appended as a third entry on both
           // the request and the check-out request; otherwise both carry just the two configured
           // sets.
           if (customProperties != null)
           {
               request.CustomProperties =
                   new[] { cp, clientp, customProperties };
               checkOutRequest.CustomProperties =
                   new[] { cp, clientp, customProperties };
           }
           else
           {
               request.CustomProperties =
                new[] { cp, clientp };
               checkOutRequest.CustomProperties = new[] { cp, clientp };
           }
           // The check-out request is wrapped in a ClientRequest, which is what the request object
           // holds.
           ClientRequest clientRequest = new ClientRequestImpl();
           clientRequest.CheckOutRequest = checkOutRequest;
           request.ClientRequest = clientRequest;
           request.Action = argAction;
           return request;
       }

       /// <summary>
       /// This is for the SIMPLE_CHECK_OUT operation
       /// </summary>
       /// <param name="isSimpleCheckOut">to determine the type of operation</param>
       /// <param name="argGroupList"></param>
       /// <param name="argCheckOutDescription"></param>
       /// <param name="customProperties">Custom project sends these context properties.</param>
       /// <returns></returns>
       private Request getRequest(bool isSimpleCheckOut, List<Groups> argGroupList,
           String argCheckOutDescription, Properties customProperties)
       {
           // Reloaded so the APP_SERVER value and locale read below are current.
           m_autopassjConfigData = ConfigurationManager.getConfiguration(m_autopassGroup).
               getAutopassJConfigData();
           int i = 0;
           // APP_SERVER equal to Constants.YES makes isBorrowing true; it only matters for
           // non-simple checkouts, where it picks BORROWING over COMMUTER_CO.
           if ((m_autopassjConfigData.getValue(Constants.APP_SERVER) != null) && (m_autopassjConfigData.getValue(Constants.APP_SERVER).Equals(Constants.YES)))
           {

               i = 1;
           }
           else
           {
               i = 0;
           }
           Boolean isBorrowing = (1 == i) ? true : false;

           // Maps each server lock type number to its lock values for getClientProperties. Entries
           // are converted with Convert.ToInt32, so a non-numeric lock type throws FormatException
           // here, whereas getRequestTemplate skips such entries with TryParse; a repeated type
           // overwrites its key.
           Dictionary<int, List<String>> customLock = new Dictionary<int, List<String>>();
           List<String> serLockType = m_productDefinition.ServerLockType;
           Int32 ii;
           foreach (String serverLockType in serLockType)
           {
               ii = System.Convert.ToInt32(serverLockType);
               if (customLock.ContainsKey(ii))
               {
                   customLock[ii] = m_lock.getValue(ii);
               }
               else
               {
                   customLock.Add(ii, m_lock.getValue(ii));
               }
           }

           Request request = new RequestImpl();
           request.Version = AutopassNConstants.RE_VERSION_10;
           request.Version = "AutopassN Client";
           request.ClientServerTimeDifference =
               ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientServerTimeDifference();
           CheckOutRequest checkOutRequest = new CheckOutRequestImpl();
           ClientRequest clientRequest = new ClientRequestImpl();
           // Product identity is copied from the product definition, PDF version formatted under
           // the invariant culture.
           request.PdfID = m_productDefinition.PdfId;
           request.PdfCurrentVersion = m_productDefinition.PdfCurrentVersion.ToString(Constants.APP_DECIMAL_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
           request.ProductCode = m_productDefinition.ProductCode;
           request.ProductVersion = m_productDefinition.ProductCurrentVersionStr;

           // Request properties come from the lock-aware getClientProperties(customLock), while
           // the custom property sets below use getClientProperties(null).
           request.RequestProperties = new[] { ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties(customLock) };

           request.LocaleLanguage = m_autopassjConfigData.getUserDefinedLocale();
           // Custom properties are the context custom properties, the client properties without
           // lock data, and the caller's properties last when present.
           if (customProperties != null)
           {
               request.CustomProperties = new[] { ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getContextCustomProperties(), 
                   ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties(null), customProperties };
           }
           else
           {
               request.CustomProperties = new[] { ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getContextCustomProperties(), 
                   ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties(null) };
           }

           // reIssueTokens calls this with a null group list and description, so a re-issue
           // request carries no groups and no description.
           checkOutRequest.UniqueID = "";
           checkOutRequest.Groups = argGroupList;

           // Stamped with the current time in milliseconds.
           checkOutRequest.RequestTime = AutopassNDate.currentTimeMillis();
           if (argCheckOutDescription != null)
               checkOutRequest.CheckOutDescription = argCheckOutDescription;

           // The check-out request gets the same two or three property sets as the request itself.
           if (customProperties != null)
           {
               checkOutRequest.CustomProperties =
                     new[] { ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getContextCustomProperties(), 
                   ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties(null), customProperties };


           }
           else
           {
               checkOutRequest.CustomProperties =
                   new[] { ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getContextCustomProperties(), 
                   ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties(null) };


           }
           clientRequest.CheckOutRequest = checkOutRequest;
           request.ClientRequest = clientRequest;
           // Simple checkout is CHECK_OUT; otherwise isBorrowing chooses between BORROWING and
           // COMMUTER_CO.
           if (isSimpleCheckOut)
           {
               request.Action = Request.Actions.CHECK_OUT.ToString();
           }
           else
           {
               if (isBorrowing)
               {
                   request.Action = Request.Actions.BORROWING.ToString();
               }
               else
               {
                   request.Action = Request.Actions.COMMUTER_CO.ToString();
               }
           }
           return request;
       }

       /// <summary>
       /// Copies one feature into the FeatureData sent in a checkout group.
       /// </summary>
       private FeatureData getFeatureData(Feature argFeature)
       {
           FeatureData featureData = new FeatureDataImpl();
           featureData.FeatureID = argFeature.FeatureID;
           featureData.FeatureVersion = argFeature.FeatureVersion;
           featureData.CommuterNoOfDays = argFeature.CommuterNoOfDays;
           // Minutes become milliseconds with factor 60 × 1000, for example 30 minutes gives
           // 1,800,000 ms; the 1000L literal makes the final multiplication a long one.
           featureData.ExpiryInMillis = argFeature.ConcurrentExpiryInMinutes * 60 * 1000L;
           featureData.Capacity = argFeature.RequiredCapacity;
           featureData.LicenseModel = argFeature.LicenseModel;
           featureData.ConcurrentConsumptionExpiryInMinutesStr
               = argFeature.ConcurrentConsumptionExpiryInMinutesStr;
           featureData.IsNamedFeature = argFeature.IsNamedFeature;
           featureData.TokenFeature = argFeature.TokenFeature;
           
           return featureData;
       }

       /**
         * This method getFloatingLicense checks out the licenses from the server.
         * This method works only after the ProductDefinition and Lock are set via
         * the constructor.
         * 
         * This method checks set of groups i.e. group of feature which are not
         * inter related (END user cannot create a dependency of the transition
         * licenses etc).
         * 
         * It includes the communication via network. It is best suggested to
         * execute it inside a separate thread or pool.
         * 
         * @param isSimpleCheckOut .
         * @param argFeaturesList
         *            List of list of Features to checkout.
         * @param argCheckOutDescription
         *            String containing the checkout description.
         * 
         * @return List of Result object after checkout for all the features.
         * @exception AutopassNException
         * @see ProductDefinition
         * @see Lock
         * @see Result
         * @see FloatingLicense
         */
       public List<Result> getFloatingLicense(bool isSimpleCheckOut,
           List<List<Feature>> argFeaturesList, String argCheckOutDescription,
           LicenseServer argLicenseServer, bool argIsExplicit, List<FeatureDetails> argFeatureDetails,
           Lock argLock, Properties customProperties)
       {
           // Stores are fetched again so the licenses added after checkout go to the stores the
           // configuration currently holds.
           m_licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore();
           m_commuterLicenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getCommuterLicenseStore();
           List<Result> resultList = new List<Result>();
           List<License> licenseList = new List<License>();
           List<Groups> groupList = new List<Groups>();
           Groups group = null;
           // Each inner list becomes one group; an empty inner list is dropped, so three inner
           // lists with one empty one produce two groups.
           foreach (List<Feature> lof in argFeaturesList)
           {
               List<FeatureData> fd = new List<FeatureData>();
               foreach (Feature f in lof)
               {
                   fd.Add(getFeatureData(f));
               }
               if (fd.Count != 0)
               {
                   group = new GroupsImpl();
                   group.Features = fd;
                   groupList.Add(group);
               }
           }
           // When every inner list is empty nothing is sent, no events are queued and an empty
           // list is returned.
           if (groupList.Count != 0)
           {
               resultList = checkOut(isSimpleCheckOut, groupList,
                   argCheckOutDescription, argLicenseServer, argIsExplicit,
                   argFeatureDetails, argLock, customProperties);

               // Insufficient-capacity events pair the nth result with argFeatureDetails[n], so
               // they depend on the result order matching the order of the requested features.
               queueInsufficientCapacity(resultList, argLock, argFeatureDetails, argIsExplicit);
               // The description bean stores the checkout description and a single unique id; it
               // is used only for commuter checkouts.
               DescriptionBean db = new DescriptionBean();
               UniqueIdBean uidb = new UniqueIdBean();
               db.Description = argCheckOutDescription;
               Boolean isServerNameUpdated = false;
               if (resultList.Count != 0)
               {
                   foreach (Result res in resultList)
                   {
                       if (res.getLicense() != null && res.isValid())
                       {
                           licenseList.Add(res.getLicense());
                           // The unique id is taken from the first valid licensed result that has
                           // a non-empty checkout id.
                           if (uidb.UniqueId == null || uidb.UniqueId == "")
                               uidb.UniqueId = res.getCheckOutId();
                           // Redundant-server discovery runs at most once per call: for the
                           // current valid license it searches the configured servers for one
                           // whose host matches the license's primary or redundant host and
                           // records the other host as that server's only secondary.
                           if (!isServerNameUpdated)
                           {
                               FloatingLicense license = (FloatingLicense)res.getLicense();
                               LicenseServerManager licenseServerManager =
                                   ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseServerManager();
                               List<LicenseServer> licenseServers =
                                   licenseServerManager.getLicenseServers();
                               // IP literals are normalized through IPAddress.Parse before
                               // comparing; a host that fails to parse is compared as the raw host
                               // name string.
                               IPAddress ip_1 = null, ip_2 = null;
                               String licHost = null, autopassServerHost = null;
                               foreach (LicenseServer licServer in licenseServers)
                               {
                                   try
                                   {
                                       try { ip_1 = IPAddress.Parse(licServer.HostName); }
                                       catch (Exception ) { licHost = licServer.HostName; }
                                       if (ip_1 != null)
                                           licHost = ip_1.ToString();

                                       try { ip_2 = IPAddress.Parse(license.ServerHostName); }
                                       catch (Exception ) { autopassServerHost = license.ServerHostName; }
                                       if (ip_2 != null)
                                           autopassServerHost = ip_2.ToString();

                                       // The configured server is the license's primary, so the
                                       // redundant host from the license becomes its secondary.
                                       if ((licHost.Equals(autopassServerHost)))
                                       {
                                           String redundantServer = license.getRedundantServerHostName();
                                           // A redundant host that is null, empty or the literal
                                           // text "null" in any case is treated as absent.
                                           if ((redundantServer != null) && (redundantServer.Length > 0) && (!redundantServer.Equals("null", StringComparison.InvariantCultureIgnoreCase)))
                                               {
                                               LicenseServer redundantLicenseServer = new LicenseServer(
                                                   redundantServer.Trim(), license.ServerPort, license.getServerProtocol());

                                               // The secondary list is replaced only when it does
                                               // not already hold this server; if it does, the flag
                                               // stays false and the next valid licensed result
                                               // repeats the search.
                                               if (!licServer.getSecondaryList().Contains(redundantLicenseServer))
                                               {
                                                   licServer.getSecondaryList().Clear();
                                                   licServer.getSecondaryList().Add(redundantLicenseServer);
                                                   isServerNameUpdated = true;
                                                   break;
                                               }
                                           }
                                       }
                                       else
                                       {
                                           // The configured server did not match the primary host,
                                           // so it is checked against the license's redundant host
                                           // instead.
                                           try { ip_2 = IPAddress.Parse(license.getRedundantServerHostName()); }
                                           catch (Exception ) { autopassServerHost = license.getRedundantServerHostName(); }
                                           if (ip_2 != null)
                                               autopassServerHost = ip_2.ToString();

                                           // When the configured server is the redundant host, the
                                           // license's primary host becomes its secondary, with
                                           // the same "null" and empty checks.
                                           if (autopassServerHost != null && licHost.Equals(autopassServerHost))
                                           {
                                               if ((license.ServerHostName != null) &&
                                                   !(license.ServerHostName.Equals("null", StringComparison.InvariantCultureIgnoreCase)) &&
                                                   license.ServerHostName.Length > 0)
                                               {
                                                   LicenseServer redundantLicenseServer = new LicenseServer(
                                                       license.ServerHostName.Trim(), license.ServerPort, license.
                                                       getServerProtocol());
                                                   if (!licServer.getSecondaryList().Contains(redundantLicenseServer))
                                                   {
                                                       licServer.getSecondaryList().Clear();
                                                       licServer.getSecondaryList().Add(redundantLicenseServer);
                                                       isServerNameUpdated = true;
                                                       break;
                                                   }
                                               }
                                           }
                                       }
                                   }
                                   catch (FormatException ex) { LOG.debug("getFloatingLicense", ex.Message); }
                               }
                               // The updated list is written back only when a secondary was
                               // actually changed.
                               if (isServerNameUpdated)
                               {
                                   licenseServerManager.setLicenseServers(licenseServers, false);
                               }
                           }
                       }
                   }
                   // The bean's unique id list holds exactly one entry, which may still be null
                   // when no result carried a checkout id.
                   List<UniqueIdBean> uids = new List<UniqueIdBean>();
                   uids.Add(uidb);
                   db.UIds = uids;
                   // Only valid results with a parsed license reach the store; commuter checkouts
                   // go to the commuter store with the description bean, simple ones to the
                   // floating store, both recorded as CHECKOUT.
                   if (licenseList.Count != 0)
                   {

                       if (isSimpleCheckOut == false)
                       {
                           m_commuterLicenseStore.addLicense(licenseList, db,
                               FloatingLicenseStatusManager.LicenseAction.CHECKOUT);
                       }
                       else
                       {
                           m_licenseStore.addLicense(licenseList,
                               FloatingLicenseStatusManager.LicenseAction.CHECKOUT);
                       }
                   }
               }
           }
           return resultList;
       }

       /**
        * Checks in the licenses matching the license meta data provided in the
        * essentials file. Assumes te environment remains the same as checkout.
        * 
        * @param argFloatingLicenseList
        *            List of licenses pparsed from the essentials file.
        * @return The status/result of the checkin in details.
        * @exception AutopassNException
        * @see Result
        * @see FloatingLicense
        */
       public List<Result> checkIn(List<FloatingLicense> argFloatingLicenseList)
       {
           // Checks in the caller's own licenses: no check-in for others, no client or custom
           // properties and no PDF data override.
           return checkIn(argFloatingLicenseList, false, null, null, null);
       }

       /**
        * Checks in the licenses matching the license meta data provided in the
        * essentials file. Assumes te environment remains the same as checkout.
        * 
        * @param argFloatingLicenseList
        *            List of licenses pparsed from the essentials file.
        * @return The status/result of the checkin in details.
        * @exception AutopassNException
        * @see Result
        * @see FloatingLicense
        */
       public List<Result> checkIn(List<FloatingLicense> argFloatingLicenseList,
           bool argCheckInForOthers, Properties argClientProperties, Properties argCustomClientProperties, string[] argPdfDetails)
         {
           // Each license is validated locally, then grouped by server and sent; a license
           // rejected locally becomes an invalid Result without any network call.
           List<Result> resultList = new List<Result>();
           Int32 licenseType = 0;
           Boolean isSimpleCheckIn = false;
           Boolean newState = false;
           List<FeatureDetails> cfDetailsError = new List<FeatureDetails>();
           List<CheckInData> cdList = new List<CheckInData>();
           // Counts licenses accepted so far; the first accepted license fixes isSimpleCheckIn and
           // any later license of the other password type is rejected with code 576.
           Int32 ci_flag = 0;
           List<Feature> features = m_productDefinition.Features;
           Feature fe = null;
           // Set from the store lookup for the caller's own licenses; when checking in for others
           // it keeps its prior value, which starts as true.
           Boolean isClockTamperFeature = true;

           foreach (FloatingLicense iter in argFloatingLicenseList)
           {
               // Decryption makes PasswordType, FeatureID and FeatureVersion readable.
               if (!iter.isDecrypted)
               {
                   iter.decrypt();
               }
               licenseType = iter.PasswordType;
               FeatureDetails cfd = new FeatureDetails();
               cfd.FeatureID = iter.FeatureID;
               cfd.FeatureVersion = iter.FeatureVersion;
               if (!argCheckInForOthers)
               {
                   // Floating-type licenses are looked up in the floating store, every other type
                   // in the commuter store.
                   if (licenseType == AutopassNConstants.PWD_TYPE_FLOATING_LICENSE)
                   {
                       isClockTamperFeature = m_licenseStore.checkIfLicenseExists(iter);
                   }
                   else
                   {
                       isClockTamperFeature = m_commuterLicenseStore.checkIfLicenseExists(iter);
                   }
               }
               // A license not found in the local store is rejected with
               // ClockTamper.exception_license_not_available.
               if (!isClockTamperFeature)
               {
                   ErrorDetails errDetails =
                       com.hp.autopassn.exception.ExceptionUtility.getErrorDetails(ClockTamper.exception_license_not_available,
                       MESSAGES.getMessage(MessageKeys.error_license_not_available));
                   resultList.Add(getNotValidCheckin(cfd, errDetails));
               }
               else if (m_licenseStore.isLicenseLocked(iter))
               {
                   // A license locked in the floating store is rejected; getServerLicenseMap locks
                   // licenses while a check-in for them is being prepared and sent.
                   ErrorDetails errDetails =
                       com.hp.autopassn.exception.ExceptionUtility.getErrorDetails(ClockTamper.exception_license_locked,
                       MESSAGES.getMessage(MessageKeys.error_license_locked));
                   resultList.Add(getNotValidCheckin(cfd, errDetails));
               }
               else
               {
                   if (ci_flag != 0)
                   {
                       // For example, a floating license accepted first makes isSimpleCheckIn
                       // true; a commuter license that follows gives newState false and is
                       // rejected with 576.
                       newState = (licenseType == AutopassNConstants.PWD_TYPE_FLOATING_LICENSE);
                       if (isSimpleCheckIn != newState)
                       {
                           ErrorDetails error = getErrorDetails(576,
                               MESSAGES.getMessage(MessageKeys.info_different_license_type_found), cfd
                                   .ToString());
                           resultList.Add(getNotValidCheckin(cfd, error));
                           
                           continue;
                       }
                   }
                   else
                   {
                       isSimpleCheckIn = (licenseType == AutopassNConstants.PWD_TYPE_FLOATING_LICENSE);
                   }
                   ci_flag++;

                   bool isIssueIdAvailableInList = false;
                   // A license whose raw text equals the first license of an entry already
                   // collected is skipped without producing a Result.
                   foreach (CheckInData availableCheckInData in cdList)
                   {
                       if (availableCheckInData.getLicenseList()[0].RawLicense.Equals(iter.RawLicense))
                       {
                           isIssueIdAvailableInList = true;
                           break;
                       }
                   }
                   if (isIssueIdAvailableInList)
                   {
                       continue;
                   }


                   // Finds the product definition feature with the license's id and version to
                   // record as the explicit feature.
                   foreach (Feature feature in features)
                   {
                       if ((feature.FeatureID == cfd.FeatureID) && (feature
                           .FeatureVersion.Equals(cfd.FeatureVersion)))
                       {
                           fe = feature;
                           break;
                       }
                   }
                   CheckInData checkInData = new CheckInData();
                   checkInData.setSimpleCheckIn(isSimpleCheckIn);
                   checkInData.setImplicitFeature(null);
                   checkInData.setExplicitFeature(fe);
                   checkInData.setFeatureDetails(cfd);
                   // CHECK_IN_SUCCESS_EXPLICIT_CHECK_IN_FALSE tells processCheckInResponse to
                   // refresh the feature's license list after success without touching mappings.
                   checkInData
                       .setRemove(AutopassNConstants.CHECK_IN_SUCCESS_EXPLICIT_CHECK_IN_FALSE);

                   List<License> licenses = new List<License>();
                   licenses.Add(iter);
                   // Own licenses are filtered against the current lock; licenses checked in for
                   // others are sent without that filter.
                   if (!argCheckInForOthers)
                   {
                       checkInData.setLicenseList(validateLicensesWithLock(licenses));
                   }
                   else
                   {
                       checkInData.setLicenseList(licenses);
                   }

                   cdList.Add(checkInData);

               }
           }
           if (cdList.Count == 0)
           {
               foreach (FeatureDetails cfd in cfDetailsError)
               {
                   ErrorDetails errorDetails = getErrorDetails(
                       AutopassNConstants.NO_LICENSES_FOUND,
                       MESSAGES.getMessage(MessageKeys.info_Licenses_not_found_checkin_feature),
                       cfd.FeatureID + ":" + cfd.FeatureVersion);
                   resultList.Add(getNotValidCheckin(cfd, errorDetails));
               }
           }
           // Checking in for others uses the REMOTE_CI action.
           String checkInAction = Request.Actions.CHECK_IN.ToString();
           if (argCheckInForOthers)
           {
               checkInAction = Request.Actions.REMOTE_CI.ToString();
           }
           // Groups the accepted licenses by their license server and locks them in the floating
           // store; the PDF data array, when given, overrides the product identity in each
           // request.
           Dictionary<LicenseServer, Request> requestMap =
               getCheckInRequest(cdList, checkInAction,
               argClientProperties, argCustomClientProperties, argPdfDetails);
           // No server request could be built, so the method returns the local rejections without
           // sending anything or queuing events.
           if (requestMap.Count == 0)
           {
               foreach (FeatureDetails cfd in cfDetailsError)
               {
                   ErrorDetails errorDetails = getErrorDetails(
                       AutopassNConstants.NO_LICENSES_FOUND,
                       MESSAGES.getMessage(MessageKeys.info_Licenses_not_found_checkin_feature),
                       cfd.FeatureID + ":" + cfd.FeatureVersion);
                   resultList.Add(getNotValidCheckin(cfd, errorDetails));
               }
               return resultList;
           }

           // Sending with CHECK_IN makes sendCheckInRequest use submitCheckInRequest workers.
           List<Response> responses = sendCheckInRequest(requestMap, Request.Actions.CHECK_IN);
           foreach (Response response in responses)
           {
               // Own check-ins update the local stores through processCheckInResponse; check-ins
               // for others only build Results from the response.
               if (!argCheckInForOthers)
               {
                   
                   resultList.AddRange(processCheckInResponse(response, cdList, isSimpleCheckIn));
                   
               }
               else
               {
                   resultList.AddRange(getResultsFromResponse(response, cdList));
               }
           }

           // The event type follows the password type of the first accepted license; only valid
           // results produce events.
           if (resultList != null && resultList.Count > 0)
           {
               if (isSimpleCheckIn)
               {
                   queueFloatingEvent(EventType.FLOATING_CHECKIN, resultList, m_lock);
               }
               else
               {
                   queueFloatingEvent(EventType.COMMUTER_CHECKIN, resultList, m_lock);
               }
           }
           return resultList;
         }

       /// <summary>
       /// Builds Results for a check-in done for another client without touching the local stores.
       /// Every ClientResponse is paired with every CheckInData: a failure gives one invalid Result
       /// per CheckInData, for example two entries and one failed response give two invalid
       /// Results.
       /// </summary>
       private List<Result> getResultsFromResponse(Response argResponse, List<CheckInData> argCheckInDataList)
       {
           List<Result> resultList = new List<Result>();
           if (argResponse != null)
           {
               List<ClientResponse> clientResponses = argResponse.ClientResponse;
               List<String> licList = new List<String>();
               List<String> clientDetailsList;
               FloatingLicense fl = null;
               foreach (ClientResponse clientResponse in clientResponses)
               {
                   foreach (CheckInData cd in argCheckInDataList)
                   {


                       if (clientResponse.ClientResponseCode == AutopassNConstants.RESPONSE_SUCCESS)
                       {

                           clientDetailsList = clientResponse.Licenses;
                           fl = null;

                           // In a successful response each distinct raw license produces one valid
                           // Result for the first CheckInData it is paired with; licList stops
                           // repeats for the rest.
                           foreach (String raw in clientDetailsList)
                           {
                               try
                               {
                                   fl = new FloatingLicense(raw);

                               }
                               catch (Exception)
                               {
                                   // An unparseable license gives an invalid Result;
                                   // getInvalidCheckInResult also tries to unlock the license in
                                   // the floating store.
                                   resultList.Add(getInvalidCheckInResult(clientResponse, cd));
                                   continue;
                               }
                               if (!licList.Contains(raw))
                               {
                                   resultList.Add(getValidCheckInResult(cd, fl));
                                   licList.Add(raw);
                               }
                           }
                       }
                       else
                       {
                           resultList.Add(getInvalidCheckInResult(clientResponse, cd));
                       }
                   }
               }
           }
           return resultList;
       }
       
       /**
        * Checks in the commuter licenses matching the unique id or the
        * description.
        * 
        * @param isCheckInOnDescription
        *            Flag indicating whether the check can happen on a description.
        * @param argValue
        *            Unique id or description.
        * @return The status/result of the checkin in details.
        * @exception AutopassNException
        * @see Result
        * @see FloatingLicense
        */
       public List<Result> checkIn(bool isCheckInOnDescription, String argValue
           , Lock argLock)
       {
           // Throws from getCheckInData when the commuter store holds nothing for the value; an
           // empty list means every match was filtered out as clock-tamper, locked or not in the
           // product definition.
           List<CheckInData> checkInDataList = getCheckInData(
               isCheckInOnDescription, argValue);
           if (checkInDataList.Count == 0)
           {
               ErrorDetails errorDetail = getErrorDetails(AutopassNConstants.NO_LICENSES_FOUND,
                   MESSAGES.getFormattedMessage(MessageKeys.info_Licenses_not_found_checkin, argValue),
                   MESSAGES.getFormattedMessage(MessageKeys.info_Licenses_not_found_checkin, argValue));
               throw new AutopassNException(errorDetail);
           }
           // Grouping by server also locks each license in the floating store.
           Dictionary<LicenseServer, Request> requestMap = getCheckInRequest(
               checkInDataList, Request.Actions.CHECK_IN.ToString(), null, null, null);

           if (requestMap.Count == 0)
           {
               // The fallback message reports the values of the first server lock type from the
               // current lock.
               int lockTypeForNoLicenses = Convert.ToInt32(m_productDefinition.ServerLockType[0]);
               List<String> lockValueForNoLicenses = m_lock.getValue(lockTypeForNoLicenses);
               ErrorDetails errorDetail = getErrorDetails(AutopassNConstants.NO_LICENSES_FOUND,
               MESSAGES.getFormattedMessage(MessageKeys.info_Licenses_not_found_checkin, argValue),
               "No licenses to checkout for lock value : " + lockValueForNoLicenses + " and for description : " + argValue);
               Result result = new Result();
               result.setValid(false);
               result.setErrorDetails(errorDetail);
               // The failure is appended to the instance-level m_resultList and that list is
               // returned.
               m_resultList.Add(result);
               return m_resultList;
           }
           List<Response> responses = sendCheckInRequest(requestMap, Request.Actions.CHECK_IN);
           foreach (Response response in responses)
           {
               // Passing false routes successful removals to the commuter store.
               m_resultList.AddRange(
                   processCheckInResponse(response, checkInDataList, false));
           }
           // Events cover every valid Result now in m_resultList, which can include results left
           // from earlier calls on this handler.
           if (m_resultList.Count > 0)
           {
               List<License> licenseList = new List<License>();
               foreach (Result iter in m_resultList)
               {
                   Result res = iter;
                   if (res.isValid())
                   {
                       licenseList.Add(res.getLicense());
                   }
               }
               if (licenseList.Count > 0)
               {
                   // Commuter check-in events are queued per license through queueCommuterEvent.
                   queueCommuterEvent(EventType.COMMUTER_CHECKIN, licenseList, argLock);
               }
               else { licenseList = null; }
           }
           return m_resultList;
       }

       /*
        * Will handle both explicit and implicit checkin could be for both named
        * and concurrent
        * 
        * @param isSimpleCheckIn boolean. True if simple checkin. False if
        * commuter checkin.
        * @param isExplicit boolean. explicit or implicit feature.
        * @param isForceCheckIn boolean. Check in all mapped features even if 
        * multiple mappings exist.
        * @param argLock Lock. Lock available in the checkout flow.
        * @return
        * @exception AutopassNException 
        */
       public List<Result> checkIn(Boolean isSimpleCheckIn, Boolean isExplicit,
           Boolean isForceCheckIn, List<FeatureDetails> argFeatureDetails, Lock argLock)
       {
           // Failures found while collecting licenses are already added to m_resultList by
           // getcheckInDetails.
           List<CheckInData> checkInDataList = getcheckInDetails(isSimpleCheckIn,
               isExplicit, isForceCheckIn, argFeatureDetails);

           // will occur if no licenses exist to checkin or multiple checkin
           // mappings exists;
           if (checkInDataList.Count == 0)
           {
               // Every requested feature gets a NO_LICENSES_FOUND result unless m_resultList
               // already holds a result for the same id and version with a non-zero error code.
               foreach (FeatureDetails cfd in argFeatureDetails)
               {
                   ErrorDetails errorDetails = getErrorDetails(
                       AutopassNConstants.NO_LICENSES_FOUND,
                       MESSAGES.getMessage(MessageKeys.info_Licenses_not_found_checkin_feature),
                       cfd.FeatureID + ":" + cfd.FeatureVersion);

                   //If a failure reason is already present for the feature it is not overridden.
                   Boolean errorDetailsForFeatureIdAlreadyAvailable = false;
                   foreach (Result availableResult in m_resultList)
                   {
                       FeatureDetails tmpFD = availableResult.getFeatureDetails();
                       if ((tmpFD != null) && (tmpFD.FeatureID == cfd.FeatureID) && (tmpFD.FeatureVersion
                           .Equals(cfd.FeatureVersion))
                           && (availableResult.getErrorDetails() != null) && (availableResult.getErrorDetails().ErrorCode != 0))
                       {
                           errorDetailsForFeatureIdAlreadyAvailable = true;
                       }
                   }
                   if (!errorDetailsForFeatureIdAlreadyAvailable)
                   {
                       // Before adding the new failure, the first earlier result for the same
                       // feature is removed, so a valid result left from an earlier call is
                       // replaced.
                       ifFeatureExistsInResultSetRemoveIt(cfd);
                       m_resultList.Add(getNotValidCheckin(cfd, errorDetails)); 
                   }
               }
           }
           else
           {
               String actionType = Request.Actions.CHECK_IN.ToString();
               if (isSimpleCheckIn == false)
               {
                   actionType = Request.Actions.COMMUTER_CI.ToString();
               }

               // Groups licenses by license server and locks them in the floating store before
               // sending.
               Dictionary<LicenseServer, Request> requestMap = getCheckInRequest(
                   checkInDataList, Request.Actions.CHECK_IN.ToString(), null, null, null);

               // No server request could be formed; failures are recorded as in the empty-data
               // case above.
               if (requestMap.Count == 0)
               {
                   foreach (FeatureDetails cfd in argFeatureDetails)
                   {
                       
                       ErrorDetails errorDetails = getErrorDetails(
                           AutopassNConstants.NO_LICENSES_FOUND,
                           MESSAGES.getMessage(MessageKeys.info_Licenses_not_found_checkin_feature),
                           cfd.FeatureID + ":" + cfd.FeatureVersion);
                       //If a failure reason is already present for the feature it is not overridden.
                       Boolean errorDetailsForFeatureIdAlreadyAvailable = false;
                       foreach (Result availableResult in m_resultList)
                       {
                           FeatureDetails tmpFD = availableResult.getFeatureDetails();
                           if ((tmpFD != null) && (tmpFD.FeatureID == cfd.FeatureID) && (tmpFD.FeatureVersion
                               .Equals(cfd.FeatureVersion))
                               && (availableResult.getErrorDetails() != null) && (availableResult.getErrorDetails().ErrorCode != 0))
                           {
                               errorDetailsForFeatureIdAlreadyAvailable = true;
                           }
                       }
                       if (!errorDetailsForFeatureIdAlreadyAvailable)
                       {
                           ifFeatureExistsInResultSetRemoveIt(cfd);
                           m_resultList.Add(getNotValidCheckin(cfd, errorDetails));
                       }
                       return m_resultList;
                   }
               }

               // Responses arrive in the order the worker dictionary returns them, not in server
               // order.
               List<Response> responses = sendCheckInRequest(
                   requestMap, Request.Actions.CHECK_IN);
               foreach (Response response in responses)
               {
                   m_resultList.AddRange(processCheckInResponse(response, checkInDataList,
                       isSimpleCheckIn));
               }
           }
           // Simple check-ins queue floating events only for a non-empty list; queueFloatingEvent
           // ignores invalid results anyway.
           if (isSimpleCheckIn)
           {
               if ((m_resultList != null) && (m_resultList.Count > 0))
                   queueFloatingEvent(EventType.FLOATING_CHECKIN, m_resultList, argLock);
           }
           else
           {
               queueFloatingEvent(EventType.COMMUTER_CHECKIN, m_resultList, argLock);
           }
           return m_resultList;
       }

       /**
        * It identifies the checkIn data based on the data received from the
        * request.
        * 
        * @param isSimpleCheckIn
        *            True if it is a simple checkin
        * @param isExplicit
        *            True if it is an explicit mapping.
        * @param isForceCheckIn
        *            True if you want to force checkin all the references of
        *            feature regardless of explicit and impplicit mappings.
        * @param argFeatureDetails
        *            Details of the features to check in.
        * @return
        */
       private List<CheckInData> getcheckInDetails(bool isSimpleCheckIn, bool isExplicit,
           bool isForceCheckIn, List<FeatureDetails> argFeatureDetails)
       {
           // Turns requested features into CheckInData entries; any feature that cannot be checked
           // in is reported in m_resultList instead of the returned list.
           List<CheckInData> cdList = new List<CheckInData>();
           // Explicit check-in uses each requested feature's own licenses; getCheckInData throws
           // when none survive the lock filter and the failure is recorded.
           if (isExplicit)
           {
               foreach (FeatureDetails cfd in argFeatureDetails)
               {
                   Feature feature = getFeature(cfd);
                   try
                   {
                       cdList.Add(getCheckInData(isSimpleCheckIn, null,
                           feature, cfd,
                           AutopassNConstants.CHECK_IN_SUCCESS_LIST_CLEANUP));
                   }
                   catch (AutopassNException e)
                   {
                       m_resultList.Add(getNotValidCheckin(cfd, e.AutopassNErrorDetails));
                   }
               }
           }
           else
           {
               // Implicit checkin
               // Search for multiple feature
               String pdKey =
                   ConfigurationManager.ProductDefinitionStore.getProductDefinitionKey(m_productDefinition);
               foreach (FeatureDetails cfd in argFeatureDetails)
               {
                   Feature feature = getFeature(cfd);

                   // Implicit check-in looks up every explicit feature mapped to the requested
                   // implicit feature under the current lock.
                   List<Feature> explicitList = 
                      m_explicitImplicitStore.getAllExplicitFeatures(feature, pdKey, m_lock);
                   

                   // No explicit mapping exists, so the feature is reported with code 566 and
                   // nothing is sent for it.
                   if (explicitList.Count == 0)
                   {
                       ErrorDetails errorDetail =
                           getErrorDetails(
                               566,
                               MESSAGES.getMessage(MessageKeys.info_Mapping_explicit_feature_exists_Feature_cant_checkedin),
                               cfd.ToString());
                       m_resultList.Add(getNotValidCheckin(cfd, errorDetail));

                   }
                   else if (isForceCheckIn)
                   {// even if multiple entries found checkin
                       // all
                       foreach (Feature explicitFeature in explicitList)
                       {
                           // Forced check-in takes every mapped explicit feature; a failure is
                           // recorded only if no result for these feature details exists yet, so
                           // one feature gets at most one error here.
                           try
                           {
                               cdList.Add(getCheckInData(isSimpleCheckIn, feature,
                                   explicitFeature, cfd,
                                   AutopassNConstants.CHECK_IN_SUCCESS_LIST_CLEANUP));
                           }
                           catch (AutopassNException e)
                           {
                               if (!checkListContainsImplicit(m_resultList, cfd))
                               {
                                   m_resultList.Add(getNotValidCheckin(cfd, e.AutopassNErrorDetails));
                               }
                           }
                       }
                   }
                   else
                   { // checkin only if it is a one to one mapping

                       // Without force, an explicit feature is checked in only when it maps to
                       // this implicit feature alone, judged by the size of its mapping set.
                       foreach (Feature expFeature in explicitList)
                       {
                           // get the number of mappings for an explicit
                           // feature
                           HashSet<Feature> tempList = m_explicitImplicitStore
                               .getExplicitImplicitMappingSet(expFeature);

                           int size = tempList.Count;
                           // A single mapping that points at this implicit feature is checked in;
                           // a single mapping to another feature is reported with code 565.
                           if (size == 1)
                           {
                               // it is one to one mapping. check if the
                               // mapping is with the implicit feature
                               if (tempList.Contains(feature))
                               {
                                   try
                                   {
                                       cdList.Add(getCheckInData(isSimpleCheckIn,
                                           feature, expFeature, cfd,
                                           AutopassNConstants.CHECK_IN_SUCCESS_LIST_CLEANUP));
                                   }
                                   catch (AutopassNException e)
                                   {
                                       if (!checkListContainsImplicit(m_resultList, cfd))
                                       {
                                           m_resultList.Add(getNotValidCheckin(cfd, e.AutopassNErrorDetails));
                                       }
                                   }
                               }
                               else
                               {
                                   // mapping found
                                   // not with the feature
                                   ErrorDetails errorDetail = getErrorDetails(
                                       565,
                                       MESSAGES.getMessage(MessageKeys.info_Mapping_explicit_feature_exists_Feature_cant_checkedin),
                                       cfd.ToString());

                                   m_resultList.Add(getNotValidCheckin(cfd, errorDetail));

                               }

                           }
                           else if (size > 1)
                           {
                               // multipe mappings
                               // remove the mapping
                               m_explicitImplicitStore.removeMapping(expFeature,
                                   feature, pdKey);

                               ErrorDetails errorDetail = getErrorDetails(
                                   565,
                                   MESSAGES.getMessage(MessageKeys.info_Mapping_explicit_feature_exists_Feature_cant_checkedin),
                                   cfd.ToString());
                               m_resultList.Add(getNotValidCheckin(cfd, errorDetail));

                           }
                           else
                           {
                               // no mappings, proceeding.
                               try
                               {
                                   cdList.Add(getCheckInData(isSimpleCheckIn, feature,
                                       expFeature, cfd,
                                       AutopassNConstants.CHECK_IN_SUCCESS_LIST_CLEANUP));
                               }
                               catch (AutopassNException e)
                               {
                                   if (!checkListContainsImplicit(m_resultList, cfd))
                                   {
                                       m_resultList.Add(getNotValidCheckin(cfd, e.AutopassNErrorDetails));
                                   }
                               }
                           }
                       }
                   }
               }
           }
           return cdList;
       }

       /// <summary>
       /// True when any result, valid or not, has feature details equal to argFd under
       /// FeatureDetails.Equals.
       /// </summary>
       private bool checkListContainsImplicit(List<Result> argResultList, FeatureDetails argFd)
       {

           foreach (Result result in argResultList)
           {
               if (result.getFeatureDetails().Equals(argFd))
               {
                   return true;
               }
           }
           return false;
       }

       /**
        * Identify the checkin data based on the input fill with a boolean value
        * stating whether or it is a successful or not successful check.
        * 
        * @param isSimpleCheckIn
        *            boolean.
        * @param argImplicitfeature
        *            Implcit feature.
        * @param argExplicitfeature
        *            Explicit feature.
        * @param argFeatureDetails
        *            Feature details.
        * @param argSuccessAction
        *            Use the constant from AutopassNConstant. It determines the
        *            type of operation on success
        * @return
        */
       private CheckInData getCheckInData(bool isSimpleCheckIn,
           Feature argImplicitfeature, Feature argExplicitfeature,
           FeatureDetails argFeatureDetails, int argSuccessAction)
       {
           // The remove action given here decides the follow-up work processCheckInResponse does
           // after a successful check-in.
           CheckInData checkInData = new CheckInData();
           checkInData.setSimpleCheckIn(isSimpleCheckIn);
           checkInData.setImplicitFeature(argImplicitfeature);
           checkInData.setExplicitFeature(argExplicitfeature);
           checkInData.setFeatureDetails(argFeatureDetails);
           checkInData.setRemove(argSuccessAction);
           // Simple check-ins draw the explicit feature's licenses from the floating store,
           // commuter ones from the commuter store, both filtered by the current lock.
           if (isSimpleCheckIn)
           {
               checkInData.setLicenseList(validateLicensesWithLock(m_licenseStore
                   .getLicense(argExplicitfeature)));
           }
           else
           {
               checkInData.setLicenseList(validateLicensesWithLock(m_commuterLicenseStore
                   .getLicense(argExplicitfeature)));
           }
           // An empty list after filtering throws code 5997 with the feature appended to the
           // message, which callers turn into an invalid Result.
           if (checkInData.getLicenseList().Count == 0)
           {
               throw new AutopassNException(5997,
                   MESSAGES.getMessage(MessageKeys.info_Licenses_not_found_checkin_feature)
                   + " " + argExplicitfeature);
           }
           return checkInData;
       }

       /**
        * Validates the licenses with the server lock.
        * 
        * @param argLicenseList
        *            List of licenses.
        * @return Return the validated list of licenses.
        */
       private List<License> validateLicensesWithLock(List<License> argLicenseList)
       {
           // Keeps licenses whose lock data match m_lock for the product's server lock types. A
           // license is added once per accepting lock type and value, so with two lock types that
           // both have no values a license appears twice.
           List<License> validatedLicenseCheckInList = new List<License>();
           List<String> lockList = new List<String>();

           List<String> lockType = new List<String>();

           lockType = m_productDefinition.ServerLockType;
           int ii;
           foreach (License license in argLicenseList)
           {
               foreach (String serverLockType in lockType)
               {
                   // Server lock types are numeric strings; Convert.ToInt32 throws FormatException
                   // for non-numeric text.
                   ii = Convert.ToInt32(serverLockType);
                   lockList = m_lock.getValue(ii);

                   // No values for a lock type mean no restriction and the license is kept.
                   if (lockList == null)
                   {
                       validatedLicenseCheckInList.Add(license);
                   }
                   else
                   {
                       foreach (String lockValue in lockList)
                       {
                           // A blank lock value also accepts the license.
                           if ((lockValue == null) || (lockValue.Trim().Length <= 0))
                           {
                               validatedLicenseCheckInList.Add(license);
                           } 
                           else {
                               
                                   // Type 1 compares the license's IPAddress, accepting "*.*.*.*"
                                   // as a match for any value.
                                   if (ii == 1)
                                   {
                                       if (((lockValue.Equals("*.*.*.*")) || (license.IPAddress.Equals(lockValue)))) {
                                           validatedLicenseCheckInList.Add(license);
                                       }
                                   }
                                   else if (ii == 2){
                                      
                                       if (((lockValue.Equals("any")) || (license.HostID.Equals(lockValue)))) {
                                           validatedLicenseCheckInList.Add(license);
                                       }
                                   } else if (ii == AutopassNConstants.LOCK_TYPE_HOST_ADDRESS)
                                   {
                                      
                                       if (((lockValue.Equals("any")) || (license.DeviceID.Equals(lockValue)))) {
                                           validatedLicenseCheckInList.Add(license);
                                       }
                                   }
                               }
                           }
                       
                   }
               }
           }
           return validatedLicenseCheckInList;
       }

       /**
        * Identifies the checkin data based on the string that is inputted either
        * as a valid uuid string or a description.
        * 
        * @param isCheckInOnDescription
        *            Flag indicating whether the check can happen on a description.
        * @param argValue
        *            String. Could be valid uuid or a description.
        * @return Returns the list of checkindata.
        */
       private List<CheckInData> getCheckInData(bool isCheckInOnDescription, String argValue)
       {
           // Fetched again so the lookup runs against the commuter store the configuration
           // currently holds.
           m_commuterLicenseStore = ConfigurationManager.getConfiguration(m_autopassGroup)
               .getCommuterLicenseStore();
           // The commuter store matches licenses on the description or on the unique id, depending
           // on the flag.
           List<License> licenseMap = m_commuterLicenseStore.getLicense(isCheckInOnDescription, argValue);

           // An empty match throws with ClockTamper.exception_license_not_available and the
           // searched value in the message.
           if (licenseMap.Count == 0)
           {
               ErrorDetails errorDetail = com.hp.autopassn.exception.ExceptionUtility.getErrorDetails(ClockTamper.exception_license_not_available,
                   MESSAGES.getFormattedMessage(MessageKeys.info_Licenses_not_found_checkin,
                       argValue));

               throw new AutopassNException(errorDetail);
           }

           List<Feature> features = m_productDefinition.Features;
           Feature fe = null;

           List<CheckInData> list = new List<CheckInData>();
           Boolean availableInFeatureList = false;
           foreach (License iter in licenseMap)
           {
               // Clock-tamper licenses are never checked in.
               if (iter.FeatureID != ClockTamper.CLOCK_TAMPER_FEATURE_ID)
               {
                   FeatureDetails cfd = new FeatureDetails();
                   cfd.FeatureID = iter.FeatureID;
                   cfd.FeatureVersion = iter.FeatureVersion;
                   // Licenses locked in the floating store are already part of another check-in
                   // and are skipped.
                   if (m_licenseStore.isLicenseLocked(iter))
                   {
                       continue;
                   }
                   // Ends true only when a product feature with the same id and version is found;
                   // a license whose feature the product no longer defines is dropped.
                   foreach (Feature feature in features)
                   {
                       if ((feature.FeatureID == cfd.FeatureID) && (feature
                           .FeatureVersion.Equals(cfd.FeatureVersion)))
                       {
                           fe = feature;
                           availableInFeatureList = true;
                           break;
                       }
                       else
                       {
                           availableInFeatureList = false;
                       }
                   }
                   if (availableInFeatureList)
                   {
                       CheckInData cd = new CheckInData();
                       // These entries are commuter check-ins, filtered by the current lock.
                       cd.setSimpleCheckIn(false);
                       cd.setImplicitFeature(null);
                       cd.setExplicitFeature(fe);
                       cd.setFeatureDetails(cfd);
                       cd
                           .setRemove(AutopassNConstants.CHECK_IN_SUCCESS_EXPLICIT_CHECK_IN_FALSE);
                       List<License> licenses = new List<License>();
                       licenses.Add(iter);

                       cd.setLicenseList(validateLicensesWithLock(licenses));
                       list.Add(cd);
                   }

               }
           }
           return list;
       }

       /**
        * Sends the checkin and release all request to the corresponding license
        * server defined in the request map.Thread dies after a successful sending
        * of the request.
        * 
        * @param requestMap
        *            Map with a license server key and mapped to a request.
        * @param action
        *            Action to be taken. either checkin or release all.
        * @return List of response. If two or more license servers hae been
        *         specified two or more responses will be available here.
        */
       private List<Response> sendCheckInRequest(
           Dictionary<LicenseServer, Request> argRequestMap, Request.Actions action)
       {
               // lock(this) keeps two check-in or release sends on this handler from interleaving,
               // and also excludes sendRenewRequest and the store update in processRenewResponse
               // while the waits run.
               lock (this)
           {
               List<Response> responseList = new List<Response>();
               Dictionary<LicenseServer, Request>.Enumerator iterator = argRequestMap.GetEnumerator();
               // The map entries are copied into a set before queuing workers; the set's count
               // sizes the reset-event array.
               HashSet<KeyValuePair<LicenseServer, Request>> entrySet =
                   new HashSet<KeyValuePair<LicenseServer, Request>>();
               while (iterator.MoveNext())
               {
                   entrySet.Add(iterator.Current);
               }
               int resetEventCount = entrySet.Count;
               int threadCount = 0;
               // A fresh static event array and a fresh response dictionary are created before any
               // worker starts, so each worker finds both ready when it runs.
               checkinRequestresetEvents = new ManualResetEvent[resetEventCount];
               checkinRequestResponseList = new Dictionary<Int32, Response>();
               foreach (KeyValuePair<LicenseServer, Request> entry in entrySet)
               {
                   LicenseServer licenseServer = entry.Key;
                   Request request = entry.Value;
                   checkinRequestresetEvents[threadCount] = new ManualResetEvent(false);
                   try
                   {
                       LOG.debug(
                           "sendCheckInRequest()",
                           MESSAGES.getFormattedMessage(MessageKeys.info_Creating_callable_object_sending_request_url,
                               licenseServer.ToString()));
                       CheckInRequestData cirData
                           = new CheckInRequestData();
                       cirData.m_threadID = threadCount;
                       cirData.m_licenseServer = licenseServer;
                       cirData.m_request = request;
                       cirData.chekinProdDef = m_productDefinition;
                       // RELEASE_ALL uses submitReleaseRequest; every other action uses
                       // submitCheckInRequest.
                       if (action == Request.Actions.RELEASE_ALL)
                       {
                           ThreadPool.QueueUserWorkItem(
                           new WaitCallback(this.submitReleaseRequest), cirData);
                       }
                       else
                       {
                           ThreadPool.QueueUserWorkItem(
                               new WaitCallback(this.submitCheckInRequest), cirData);
                       }
                   }
                   catch (AutopassNException e)
                   {
                       // An AutopassNException from queuing is rethrown; other exceptions are
                       // ignored, and the worker counter still advances so event slots stay
                       // aligned with worker numbers.
                       throw e;
                   }
                   catch (Exception) { }
                   threadCount++;
               }
               // Waits up to TIME_OUT on each worker that has not yet stored a response; three
               // silent servers can take up to 3 × 21 s = 63 s.
               if (checkinRequestResponseList.Count != threadCount)
                   for (int i = 0; i < threadCount; i++)
                   {
                       if (checkinRequestResponseList.ContainsKey(i))
                       {
                           continue;
                       }
                       else
                           checkinRequestresetEvents[i].WaitOne(TIME_OUT);
                   }
               // Servers that timed out, or whose worker stored nothing, are simply missing from
               // the returned list.
               if (checkinRequestResponseList.Count != 0)
               {
                   Dictionary<Int32, Response>.ValueCollection valueCollection
                    = checkinRequestResponseList.Values;
                   Dictionary<Int32, Response>.ValueCollection.Enumerator enumerator
                       = valueCollection.GetEnumerator();
                   while (enumerator.MoveNext())
                   {
                       responseList.Add(enumerator.Current);
                   }
               }
               else
               {
                   LOG.debug("sendCheckInRequest", MESSAGES.getMessage(MessageKeys.info_request_processed));
               }
               return responseList;
           }
       }

       /// <summary>
       /// Thread pool worker for one license server. On success it stores the response and sets its
       /// event under the dictionary's lock; on an AutopassNException it stores a synthetic failure
       /// response; any other exception only sets the event, so the caller receives no response for
       /// that server.
       /// </summary>
       private void submitCheckInRequest(Object o)
       {
           CheckInRequestData RequestData = (CheckInRequestData)o;
           Response response = null;
           try
           {
               ClientRequestResponseHandler handler =
                   new ClientRequestResponseHandler(RequestData.m_request, RequestData.chekinProdDef, m_autopassGroup);
               handler.setLicenseServer(RequestData.m_licenseServer);
               response = handler.processClientRequest();
               lock (checkinRequestResponseList)
               {
                   checkinRequestResponseList.Add(RequestData.m_threadID, response);
                   checkinRequestresetEvents[RequestData.m_threadID].Set();
               }
           }
           catch (AutopassNException e)
           {
               // Error details from the exception are logged and copied into every synthetic
               // ClientResponse.
               ErrorDetails ed = e.AutopassNErrorDetails;
               LOG.error("submitRenewRequest", "Error Code : " + ed.ErrorCode
                   + " Error Message :" + ed.ErrorMessage + "Error Custome message :" + ed.CustomMessage);
               response = new ResponseImpl();
               List<ClientResponse> clientResponseList = new List<ClientResponse>();
               List<String> licenses = null;
               // One synthetic ClientResponse with ClientResponseCode 404 is built per license
               // sent, so each license still produces an invalid Result downstream.
               List<String> serverLicenses = RequestData.m_request.ClientRequest.CheckInRequest.ServerLicenses;
               if (serverLicenses != null)
               {
                   foreach (String lic in serverLicenses)
                   {
                       licenses = new List<String>();
                       ClientResponse clientResponse = new ClientResponseImpl();
                       clientResponse.ErrorCode = ed.ErrorCode;
                       clientResponse.ErrorMessage = ed.ErrorMessage;
                       clientResponse.CustomMessage = ed.CustomMessage;
                       clientResponse.ClientResponseCode = 404;
                       licenses.Add(lic);
                       clientResponse.Licenses = licenses;
                       try
                       {
                           // Parsing recovers the feature id and version, and unlocking lets a
                           // later check-in retry the license; a parse failure leaves both unset.
                           FloatingLicense fl = new FloatingLicense(lic);
                           clientResponse.FeatureID = fl.FeatureID;
                           clientResponse.FeatureVersion = fl.FeatureVersion;
                           ConfigurationManager.getConfiguration(m_autopassGroup).
                               getFloatingLicenseStore().unlockLicense(fl);
                       }
                       catch (Exception) { }
                       clientResponseList.Add(clientResponse);
                   }
               }
               response.ClientResponse = clientResponseList;
               checkinRequestResponseList.Add(RequestData.m_threadID, response);
               checkinRequestresetEvents[RequestData.m_threadID].Set();
           }
           catch (Exception te)
           {
               // The event is set even though nothing was stored, so the sender does not wait out
               // TIME_OUT.
               checkinRequestresetEvents[RequestData.m_threadID].Set();
               LOG.error("", "Message : " + te.Message + ",at" + te.StackTrace);
           }
       }

       /// <summary>
       /// Release worker; on success it stores the response and sets its event under the
       /// dictionary's lock. An AutopassNException is caught without setting the event, so the
       /// sender's wait for that slot runs for the full TIME_OUT.
       /// </summary>
       private void submitReleaseRequest(Object o)
       {
           CheckInRequestData RequestData = (CheckInRequestData)o;
           Response response = null;
           try
           {
               ClientRequestResponseHandler handler =
                   new ClientRequestResponseHandler(RequestData.m_request, RequestData.chekinProdDef, m_autopassGroup);
               handler.setLicenseServer(RequestData.m_licenseServer);
               response = handler.processClientRequest();
               lock (checkinRequestResponseList)
               {
                   checkinRequestResponseList.Add(RequestData.m_threadID, response);
                   checkinRequestresetEvents[RequestData.m_threadID].Set();
               }
           }
           catch (AutopassNException ) { }
           catch (Exception te)
           {
               checkinRequestresetEvents[RequestData.m_threadID].Set();
               LOG.error("", "Message : " + te.Message + ",at" + te.StackTrace);
           }
       }

       /**
        * Process the checkin response
        * 
        * @param response
        *            Response from the checkin request
        * @param checkInDataList
        *            List of checkindata that was passed as request.
        * @return Returns a list of result.
        * @throws AutopassException
        */
       private List<Result> processCheckInResponse(Response argResponse,
           List<CheckInData> argCheckInDataList, Boolean argIsSimpleCheckIn)
       {
           // Matches each response license against the licenses in the check-in data by LicenseID,
           // removes successful ones from the floating or commuter store, and builds a valid or
           // invalid Result per match.
           List<Result> resultList = new List<Result>();

           //This method never uses the m_resultList
           Feature explicitFeature = null;
           Feature implicitFeature = null;
           // Stores are fetched again before removing anything.
           m_licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup)
               .getFloatingLicenseStore();
           m_commuterLicenseStore = ConfigurationManager.getConfiguration(m_autopassGroup)
               .getCommuterLicenseStore();

           if (argResponse != null)
           {
               List<ClientResponse> clientResponses = argResponse.ClientResponse;
               List<String> licList = new List<String>();

               List<License> licenseList = new List<License>();

               FloatingLicense fl = null;
               String raw = null;
               String blockLicense = null;
               foreach (ClientResponse clientResponse in clientResponses)
               {
                   
                   try
                   {
                       // Only the first license string of each ClientResponse is read; a response
                       // without licenses makes the index throw and is skipped.
                       raw = clientResponse.Licenses[0];
                   }
                   catch (Exception) { continue; }

                   // A license string already handled in this response is not processed again.
                   if (!(licList.Contains(raw)))
                   {
                       licList.Add(raw);
                       foreach (CheckInData cd in argCheckInDataList)
                       {
                           foreach (License license in cd.getLicenseList())
                           {
                               if (license.FeatureID == ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                                   continue;

                               blockLicense = clientResponse.Licenses[0];
                               // The response license is parsed again for each stored license it
                               // is compared with.
                               fl = new FloatingLicense(blockLicense);
                               if (((FloatingLicense)license).LicenseID.Equals(fl.LicenseID))
                               {
                                   try
                                   {
                                       // Success or error code 563 removes the license from the
                                       // local store; 563 still produces an invalid Result.
                                       if (clientResponse.ClientResponseCode == AutopassNConstants.RESPONSE_SUCCESS ||
                                           clientResponse.ErrorCode == 563)
                                       {
                                           if (argIsSimpleCheckIn)
                                           {
                                               m_licenseStore.removeLicense(fl,
                                                   FloatingLicenseStatusManager.LicenseAction.CHECKIN);
                                           }
                                           else
                                           {
                                               m_commuterLicenseStore.removeLicense(fl,
                                                   FloatingLicenseStatusManager.LicenseAction.CHECKIN);
                                           }
                                           if (clientResponse.ErrorCode == 563)
                                           {
                                               resultList.Add(getInvalidCheckInResult(clientResponse, cd));
                                           }
                                           else
                                           {
                                               resultList.Add(getValidCheckInResult(cd, fl));
                                           }
                                           // The remove action decides the follow-up: list cleanup
                                           // and explicit-false only refresh the license list for
                                           // simple check-ins, explicit-true also removes the
                                           // explicit-implicit mapping once no floating licenses
                                           // of the explicit feature remain, and any other value
                                           // yields an invalid Result.
                                           switch ((int)(cd.getRemove()))
                                           {
                                               case AutopassNConstants.CHECK_IN_SUCCESS_LIST_CLEANUP:
                                                   explicitFeature = cd.getExplicitFeature();
                                                   implicitFeature = cd.getImplicitFeature();
                                                   if (argIsSimpleCheckIn)
                                                   {
                                                       licenseList = m_licenseStore
                                                           .getLicense(explicitFeature);
                                                   }
                                                   break;
                                               case AutopassNConstants.CHECK_IN_SUCCESS_EXPLICIT_CHECK_IN_TRUE:
                                                   explicitFeature = cd.getExplicitFeature();
                                                   implicitFeature = cd.getImplicitFeature();
                                                   if (argIsSimpleCheckIn)
                                                   {
                                                       licenseList = m_licenseStore
                                                           .getLicense(explicitFeature);
                                                       if ((licenseList == null || licenseList.Count == 0))
                                                       {
                                                           String PDKey =
                                                               ConfigurationManager.ProductDefinitionStore.getProductDefinitionKey(m_productDefinition);
                                                           m_explicitImplicitStore.removeMapping(explicitFeature,
                                                               implicitFeature, PDKey);
                                                       }
                                                   }
                                                   break;
                                               case AutopassNConstants.CHECK_IN_SUCCESS_EXPLICIT_CHECK_IN_FALSE:
                                                   explicitFeature = cd.getExplicitFeature();
                                                   if (argIsSimpleCheckIn)
                                                   {
                                                       licenseList = m_licenseStore
                                                           .getLicense(explicitFeature);
                                                   }
                                                   break;
                                               default:

                                                   resultList.Add(getInvalidCheckInResult(clientResponse, cd));
                                                   continue;
                                           }
                                       }
                                       else
                                       {
                                           // A server failure leaves the license in the store;
                                           // getInvalidCheckInResult unlocks it so it can be
                                           // checked in again.
                                           resultList.Add(getInvalidCheckInResult(clientResponse, cd));
                                           continue;
                                       }
                                   } catch (LicenseStoreException) 
                                   {
                                       // A store failure during removal turns the match into an
                                       // invalid Result.
                                       resultList.Add(getInvalidCheckInResult(clientResponse, cd));
                                       continue;
                                   }
                               }
                           }
                       }
                   }
               }
           }

           return resultList;

       }

       /// <summary>
       /// Valid check-in Result with the returned license; feature details are copied when check-in
       /// data is present.
       /// </summary>
       private Result getValidCheckInResult(CheckInData argCheckInData, FloatingLicense argFloatingLicense)
       {
           Result result = new Result();
           result.setValid(true);
           result.setLicense(argFloatingLicense);
           if (argCheckInData != null)
               result.setFeatureDetails(argCheckInData.getFeatureDetails());
          
           return result;
       }

       /// <summary>
       /// Builds an invalid check-in Result from a ClientResponse. When the first license string
       /// parses, the license is unlocked in the floating store and attached, so a later check-in
       /// can pick it up again; error fields come from the ClientResponse.
       /// </summary>
       private Result getInvalidCheckInResult(ClientResponse argClientResponse, CheckInData argCheckInData)
       {
           Result result = new Result();
           result.setValid(false);
           result.setFeatureDetails(argCheckInData.getFeatureDetails());
           List<String> licenses = argClientResponse.Licenses;
           License license = null;
           if ((licenses != null) && (licenses.Count != 0) && (!"".Equals(licenses[0])))
           {
               license = getLicense(licenses[0]);
               if (license != null)
               {
                   m_licenseStore.unlockLicense(license);
                   result.setLicense(license);
                   result.setFeatureDetails(argCheckInData.getFeatureDetails());
               }
           }
          
           ErrorDetails errorDetails = getErrorDetails(argClientResponse.ErrorCode,
               argClientResponse.ErrorMessage, argClientResponse.CustomMessage);

           result.setErrorDetails(errorDetails);
          
           return result;
       }

       /// <summary>
       /// Invalid Result for a local rejection, carrying no license.
       /// </summary>
       private Result getNotValidCheckin(FeatureDetails argFeatureDetails, ErrorDetails argErrorDetails)
       {
           Result result = new Result();
           result.setValid(false);
           result.setLicense(null);
           result.setFeatureDetails(argFeatureDetails);
           result.setErrorDetails(argErrorDetails);
          
           return result;
       }

       /// <summary>
       /// Packs the three error values into a new ErrorDetails.
       /// </summary>
       private ErrorDetails getErrorDetails(int argErrorCode,
           String argErrorMessage, String argCustomMessage)
       {
           return new ErrorDetails() { ErrorCode = argErrorCode, 
                   ErrorMessage = argErrorMessage, CustomMessage = argCustomMessage };
       }

       /**
        * This method only forms teh base request. Rest of the attributes are
        * added at the different places.
        * 
        * @param argAction
        *            String.
        * @param argClientProperties .
        * @param argCustomProperties .
        * @return Returns a request.
        */
       private Request getRequestTemplate(String argAction,
           Properties argClientProperties, Properties argCustomProperties, String[] productDefinition)
       {
           // Builds the common header for check-in, renew and release requests; the caller adds
           // the ClientRequest body. Any exception while building makes the method return null.
           Request request = new RequestImpl();
           try
           {
               Dictionary<int, List<String>> customLock = new Dictionary<int, List<String>>();
               List<String> serLockType = m_productDefinition.ServerLockType;
               Int32 ii=0;
               foreach (String serverLockType in serLockType)
               {
                   // Lock types that are not numbers are skipped; a repeated type overwrites its
                   // key.
                   if (Int32.TryParse(serverLockType, out ii))
                   {
                       if (customLock.ContainsKey(ii))
                       {
                           customLock[ii] = m_lock.getValue(ii);
                       }
                       else
                       {
                           customLock.Add(ii, m_lock.getValue(ii));
                       }
                   }
               }

               m_autopassjConfigData = ConfigurationManager.getConfiguration(m_autopassGroup).
                   getAutopassJConfigData();

               request.Action = argAction;
               request.ClientServerTimeDifference = ConfigurationManager.
                   getConfiguration(m_autopassGroup).getConfigurationManager().getClientServerTimeDifference();
               // A four-element PDF array overrides the product identity: PDF id, PDF version,
               // product code and product version at indexes 0 to 3. The version is formatted as
               // "0.0", so "2" becomes "2.0"; Convert.ToDecimal parses with the current culture.
               if (productDefinition != null)
               {
                   request.PdfID = com.hp.autopassn.common.util.StringUtils.getIntegerValue(productDefinition[0]);
                   request.PdfCurrentVersion= Convert.ToDecimal(productDefinition[1]).ToString("0.0");
                   request.ProductCode = productDefinition[2];
                   request.ProductVersion = productDefinition[3];
               }
               else
               {
                   request.PdfID = m_productDefinition.PdfId;
                   request.PdfCurrentVersion = m_productDefinition.PdfCurrentVersion.ToString(Constants.APP_DECIMAL_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
                   request.ProductCode = m_productDefinition.ProductCode;
                   request.ProductVersion = m_productDefinition.ProductCurrentVersionStr;
               }
               request.LocaleLanguage = m_autopassjConfigData.getUserDefinedLocale();
               // Supplied client properties replace the lock-derived ones entirely.
               if (argClientProperties != null)
               {
                   request.RequestProperties = new[] { argClientProperties };
               }
               else
               {
                   request.RequestProperties = new[] { ConfigurationManager.getConfiguration(m_autopassGroup).
                   getConfigurationManager().getClientProperties(customLock) };
               }
               // Supplied custom properties are paired with the lock-free client properties;
               // otherwise the context custom properties take their place.
               if (argCustomProperties != null)
               {
                   request.CustomProperties = new[] { argCustomProperties, 
                   ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties(null) };
               }
               else
               {
                   request.CustomProperties = new[] { ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getContextCustomProperties(), 
                   ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties(null) };
               }
           }
           catch (Exception )
           {
               request = null;
           }
           return request;
       }

       /// <summary>
       /// Builds one check-in request per license server from the grouped licenses; a server whose
       /// request template could not be built is left out of the map.
       /// </summary>
       private Dictionary<LicenseServer, Request> getCheckInRequest(List<CheckInData>
           argCheckInDataList, String argActionType, Properties argClientProperties,
           Properties argContextCustomProperties, string[] argPdfileData)
       {
           Dictionary<LicenseServer, Request> reqProps =
               new Dictionary<LicenseServer, Request>();
           Dictionary<LicenseServer, List<com.hp.autopassn.common.interfaces.ServerLicense>>.Enumerator enumerator =
               getServerLicenseMap(argCheckInDataList).GetEnumerator();
           HashSet<KeyValuePair<LicenseServer, List<com.hp.autopassn.common.interfaces.ServerLicense>>> entrySet =
               new HashSet<KeyValuePair<LicenseServer, List<com.hp.autopassn.common.interfaces.ServerLicense>>>();
           while (enumerator.MoveNext())
           {
               entrySet.Add(enumerator.Current);
           }
           int resetEventCount = entrySet.Count;
           Request req;
           // Each server's request carries only the raw licenses grouped under that server.
           foreach (KeyValuePair<LicenseServer, List<com.hp.autopassn.common.interfaces.ServerLicense>> entry in entrySet)
           {
               //For Request only add License Servers Based on Entitlement
               req = formCheckInRequest(entry.Value, argActionType,
                       argClientProperties, argContextCustomProperties,
                       argPdfileData);
               if (req != null)
               {
                   reqProps.Add(entry.Key, req);
               }
           }
           return reqProps;
       }

       private Request formCheckInRequest(List<com.hp.autopassn.common.interfaces.ServerLicense> argServerLicenseList,
           String argActionType, Properties argClientProperties,
           Properties argContextCustomProperties, string[] argPdfileData)
       {
           // A null template is passed straight back, which getCheckInRequest uses to drop that
           // server.
           Request request = getRequestTemplate(argActionType, argClientProperties,
               argContextCustomProperties, argPdfileData);
           if (request != null)
           {
               CheckInRequest checkInRequest = new CheckInRequestImpl();
               ClientRequest clientRequest = new ClientRequestImpl();

               // The licenses travel as raw strings; the unique id is sent empty.
               checkInRequest.ServerLicenses = getServerLicenseRawList(argServerLicenseList);
               checkInRequest.UniqueID = "";
               clientRequest.CheckInRequest = checkInRequest;
               request.ClientRequest = clientRequest;
           }
           return request;
       }

       /// <summary>
       /// Extracts the raw license text of each server license, keeping order.
       /// </summary>
       private List<String> getServerLicenseRawList(List<com.hp.autopassn.common.interfaces.ServerLicense>
           argServerLicenseCheckInList)
       {
           List<String> licenses = new List<String>();
           foreach (com.hp.autopassn.common.interfaces.ServerLicense serverLicenseCheckIn in argServerLicenseCheckInList)
           {
               licenses.Add(serverLicenseCheckIn.RawLicense);
           }
           return licenses;
       }

       /// <summary>
       /// Groups the licenses of the check in data by their license server and
       /// locks each license taken into the map.
       /// </summary>
       /// <param name="argCheckInDataList"></param>
       /// <returns></returns>
       public Dictionary<LicenseServer, List<com.hp.autopassn.common.interfaces.ServerLicense>> getServerLicenseMap(
           List<CheckInData> argCheckInDataList)
       {
           // Grouping depends on LicenseServer equality as used by Dictionary, and each license's
           // server comes from getLicenseServer.
           Dictionary<LicenseServer, List<com.hp.autopassn.common.interfaces.ServerLicense>> serverLicensesMap =
               new Dictionary<LicenseServer, List<com.hp.autopassn.common.interfaces.ServerLicense>>();
           List<com.hp.autopassn.common.interfaces.ServerLicense> serverLicenseList = null;
           LicenseServer licenseServer = null;
           com.hp.autopassn.common.interfaces.ServerLicense serverLicense = null;
           FloatingLicense fl = null;
           foreach (CheckInData checkInData in argCheckInDataList)
           {
               foreach (License license in checkInData.getLicenseList())
               {
                   // Clock-tamper licenses and licenses already locked are left out.
                   if (license.FeatureID == ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                   {
                       continue;
                   }
                   if (m_licenseStore.isLicenseLocked(license))
                   {
                       continue;
                   }
                   // The license is locked before it is grouped; within this class it is unlocked
                   // again by the failure paths of submitCheckInRequest and
                   // getInvalidCheckInResult.
                   m_licenseStore.lockLicense(license);
                   serverLicense = new ServerLicenseImpl();
                   // Licenses here are expected to be FloatingLicense instances; any other type
                   // makes the cast throw.
                   fl = (FloatingLicense)license;
                   serverLicense.RawLicense = fl.RawLicense;
                   licenseServer = getLicenseServer(fl);
                   if (serverLicensesMap.ContainsKey(licenseServer))
                   {
                       serverLicenseList = serverLicensesMap[licenseServer];
                       serverLicenseList.Add(serverLicense);
                   }
                   else
                   {
                       serverLicenseList = new List<com.hp.autopassn.common.interfaces.ServerLicense>();
                       serverLicenseList.Add(serverLicense);
                       serverLicensesMap.Add(licenseServer, serverLicenseList);

                   }
               }
           }
           return serverLicensesMap;
       }

       /// <summary>
       /// Resolves the license server named in a floating license. If the configured list holds an
       /// equal server, that configured instance is used and may be changed; a redundant host then
       /// becomes its only secondary, so a license with host a and redundant host b yields server a
       /// with secondaries [b].
       /// </summary>
       public LicenseServer getLicenseServer(FloatingLicense argFloatingLicense)
       {
           String licenseServerProtocol = argFloatingLicense.getServerProtocol();
           int licenseServerPort = argFloatingLicense.ServerPort;
           String licenseServerHostName = argFloatingLicense.ServerHostName;
           String redundantServerHostName = argFloatingLicense.getRedundantServerHostName();
           LicenseServer licenseServer = new LicenseServer(licenseServerHostName,
               licenseServerPort, licenseServerProtocol);

           LicenseServerManager licenseServerManager = ConfigurationManager.getConfiguration(m_autopassGroup)
               .getLicenseServerManager();
           List<LicenseServer> licenceServerList = licenseServerManager.getLicenseServers();
           // IndexOf relies on LicenseServer equality; -1 means the server is not configured and
           // the new instance is used.
           int size = licenceServerList.IndexOf(licenseServer);
           if (size != -1)
           {
               licenseServer = licenceServerList[size];
           }

           // A null, blank or literal "null" redundant host leaves the secondary list untouched.
           if ((redundantServerHostName != null) &&
               (!redundantServerHostName.Equals("null", StringComparison.InvariantCultureIgnoreCase)) && 
              (redundantServerHostName.Trim().Length > 0))
           {
               LicenseServer redundantLicenseServer = new LicenseServer(redundantServerHostName,
                   licenseServerPort, licenseServerProtocol);
               List<LicenseServer> redundantLicenseServerList = new List<LicenseServer>();
               redundantLicenseServerList.Add(redundantLicenseServer);

               licenseServer.setSecondaryList(redundantLicenseServerList);
           }
           return licenseServer;
       }

       /// <summary>
       /// Concatenates protocol, Constants.PROTOCOL_SPECIFIER, host, Constants.NAME_SEPARATOR, port
       /// and the fixed client request path; the Uri constructor throws UriFormatException when the
       /// result is not a valid URI.
       /// </summary>
       public virtual Uri getURL(String argProtocol, String argHostName, Int32 argPort)
       {
           StringBuilder url = new StringBuilder();

           url.Append(argProtocol);
           url.Append(Constants.PROTOCOL_SPECIFIER);
           url.Append(argHostName);
           url.Append(Constants.NAME_SEPARATOR);
           url.Append(argPort);
           url.Append("/autopass/cs/clientrequest");

           return new Uri(url.ToString());
       }

       /// <summary>
       /// Looks up the product feature by id and version; null when the product defines none.
       /// </summary>
       private Feature getFeature(FeatureDetails argFd)
       {
           Feature feature = ProductDefinitionUtility.getFeature(m_productDefinition,
               argFd.FeatureID, argFd.FeatureVersion);

           return feature;
       }

       /// <summary>
       /// Renews licenses already checked out for the given features, building RenewData per
       /// explicit feature, grouping licenses by server, sending in parallel and updating the
       /// stores from the response; features without licenses become invalid Results.
       /// </summary>
       public List<Result> renew(bool isSimpleRenew, bool isExplicit,
           List<FeatureDetails> argFeatureDetails, Lock argLock)
       {
           List<Result> resultList = new List<Result>();
           List<RenewData> renewList = new List<RenewData>();
           String actionType = Request.Actions.RENEW.ToString();

           if (isSimpleRenew)
           {
               RenewData renewData = null;
               if (isExplicit)
               {
                   foreach (FeatureDetails cfd in argFeatureDetails)
                   {
                       Feature feature = getFeature(cfd);
                       renewData = getRenewData(isSimpleRenew, null,
                           feature, cfd);
                       // A feature with no stored licenses, or none left after the lock filter, is
                       // reported with code 574.
                       if ((renewData != null) && (renewData.getLicenseList().Count != 0))
                       {
                           // Contains relies on RenewData equality to avoid sending the same data
                           // twice.
                           if (!renewList.Contains(renewData))
                           {
                               renewList.Add(renewData);
                           }
                       }
                       else
                       {
                           ErrorDetails errorDetails = getErrorDetails(
                               574,
                               MESSAGES.getMessage(
                                   MessageKeys.info_concurrent_license_exists_Feature_cant_renewed),
                               cfd.ToString());
                           resultList.Add(getInValidRenewResult(cfd, errorDetails));
                       }
                   }
               }
               else
               {
                   String pdKey =
                       ConfigurationManager.ProductDefinitionStore.getProductDefinitionKey(m_productDefinition);
                   foreach (FeatureDetails cfd in argFeatureDetails)
                   {
                       Feature feature = getFeature(cfd);
                       // Implicit renewal renews every explicit feature mapped to the requested
                       // one under the current lock.
                       List<Feature> explicitList = 
                           m_explicitImplicitStore.getAllExplicitFeatures(feature, pdKey, m_lock);
                       if (explicitList.Count != 0)
                       {
                           foreach (Feature fe in explicitList)
                           {
                               feature = fe;

                               renewData = getRenewData(isSimpleRenew, null,
                                   feature, cfd);

                               // Mapped explicit features without licenses are skipped silently;
                               // code 566 is reported only when no mapping exists.
                               if ((renewData != null) && (renewData.getLicenseList().Count != 0))
                               {
                                   if (!renewList.Contains(renewData))
                                       {
                                       renewList.Add(renewData);
                                   }
                               }
                           }
                       }
                       else
                       {
                           ErrorDetails errorDetails = getErrorDetails(
                               566,
                               MESSAGES.getMessage(
                                   MessageKeys.info_concurrent_license_exists_Feature_cant_renewed)
                               , MESSAGES.getFormattedMessage(
                                   MessageKeys.info_Feature_cant_renewed, cfd.ToString()));
                           resultList.Add(getInValidRenewResult(cfd, errorDetails));
                       }
                   }
               }
           }
           else
           {
               // Commuter renewals look up licenses in the commuter store with the same
               // per-feature handling in both branches.
               if (isExplicit)
               {
                   RenewData renewData = null;
                   foreach (FeatureDetails cfd in argFeatureDetails)
                   {
                       Feature feature = getFeature(cfd);
                       renewData = getRenewData(isSimpleRenew, null,
                           feature, cfd);

                       if ((renewData != null) && (renewData.getLicenseList().Count != 0))
                       {
                           if (!renewList.Contains(renewData))
                           {
                               renewList.Add(renewData);
                           }
                       }
                       else
                       {
                           ErrorDetails errorDetails = getErrorDetails(
                               574,
                               MESSAGES.getMessage(
                                   MessageKeys.info_concurrent_license_exists_Feature_cant_renewed),
                               cfd.ToString());
                           resultList.Add(getInValidRenewResult(cfd, errorDetails));
                       }
                   }
               }
               else
               {
                   RenewData renewData = null;
                   foreach (FeatureDetails cfd in argFeatureDetails)
                   {
                       Feature feature = getFeature(cfd);
                       renewData = getRenewData(isSimpleRenew, null,
                           feature, cfd);
                       if ((renewData != null) && (renewData.getLicenseList().Count != 0))
                       {
                           if (!renewList.Contains(renewData))
                           {
                               renewList.Add(renewData);
                           }
                       }
                       else
                       {
                           ErrorDetails errorDetails = getErrorDetails(
                               574,
                               MESSAGES.getMessage(
                                   MessageKeys.info_concurrent_license_exists_Feature_cant_renewed),
                               cfd.ToString());
                           resultList.Add(getInValidRenewResult(cfd, errorDetails));
                       }
                   }
               }
           }

           if (renewList.Count != 0)
           {
               // checkoutData is the server license map i.e licenseservers and
               // licenses for checkout.

               Dictionary<LicenseServer, Request> reqProps = getRenewRequestN(
                   renewList, actionType);

               // sendRenewRequest returns responses only for servers that answered within the
               // timeout.
               List<Response> responses = sendRenewRequest(reqProps);
               foreach (Response response in responses)
               {
                   resultList.AddRange(processRenewResponse(response, renewList,
                       isSimpleRenew));
               }
           }
           // Floating or commuter renew events are queued from the valid results.
           if (resultList != null && resultList.Count > 0)
           {
               if (isSimpleRenew)
               {
                   queueFloatingEvent(EventType.FLOATING_RENEW, resultList, argLock);
               }
               else
               {
                   queueFloatingEvent(EventType.COMMUTER_RENEW, resultList, argLock);
               }
           }
           return resultList;
       }

       /**
        * Renewal after the license has expired or near the expires can be done by
        * this method.
        * 
        * @param argIsSimpleCheckIn
        *            Flag to decide wheteher is simple checkin or commuter licenes
        *            renew.
        * @param argFloatingLicenseList
        *            The licenses from the essentials file.
        * @return The list of results containing success details for the renewal.
        * @exception AutopassException
        *                Unable to process the renew request.
        */
       public List<Result> renew(bool argIsSimpleCheckIn, List<FloatingLicense>
           argFloatingLicenseList)
       {
           // Renews licenses handed in directly, for example from an essentials file, instead of
           // looking them up by feature.
           List<Result> resultList = new List<Result>();
           List<RenewData> renewList = new List<RenewData>();
           String actionType = Request.Actions.RENEW.ToString();
           // prepares the renewList to be consumed by the processRequest.
           renewList = getRenewDataFromLicenses(argIsSimpleCheckIn,
               argFloatingLicenseList, resultList);
           if (renewList.Count != 0)
           {
               // checkoutData is the server license map i.e licenseservers and
               // licenses for checkout.

               Dictionary<LicenseServer, Request> reqProps = getRenewRequestN(
                   renewList, actionType);

               List<Response> responses = sendRenewRequest(reqProps);
               foreach (Response response in responses)
               {
                   resultList.AddRange(processRenewResponse(response, renewList,
                       argIsSimpleCheckIn));
               }
           }
           // notify the events listening for floating feature renew
           if (argIsSimpleCheckIn)
           {
               // queueFloatingEvent uses only valid results, so an empty or all-failed list queues
               // nothing.
               queueFloatingEvent(EventType.FLOATING_RENEW, resultList, m_lock);
           }
           else
           {
               queueFloatingEvent(EventType.COMMUTER_RENEW, resultList, m_lock);
           }
           return resultList;
       }

       /**
        * Renewal after the license has expired or near the expires can be done by
        * this method.
        * 
        * @param argLicenseDetailsList
        *            List of license details obtained from the command line
        *            shortcuts.
        * @return The list of results containing success details for the renewal.
        * @exception AutopassException
        *                Unable to process the renew request.
        */
       public List<Result> renew(List<LicenseDetails> argLicenseDetailsList)
       {
           // Renews commuter licenses from license details; every license is treated as commuter,
           // so the response is processed with the simple flag false.
           List<Result> resultList = new List<Result>();
           List<RenewData> renewList = new List<RenewData>();
           String actionType = Request.Actions.RENEW.ToString();
           // prepares the renewList to be consumed by the processRequest.
           renewList = getRenewDataFromLicenses(argLicenseDetailsList, resultList);
           if (renewList.Count != 0)
           {
               // checkoutData is the server license map i.e licenseservers and
               // licenses for checkout.
               Dictionary<LicenseServer, Request> reqProps = getRenewRequestN(
                   renewList, actionType);

               List<Response> responses = sendRenewRequest(reqProps);
               foreach (Response response in responses)
               {
                   resultList.AddRange(processRenewResponse(response, renewList,
                       false));
               }
           }
           //notify the events listening for commuter feature renew
           queueFloatingEvent(EventType.COMMUTER_RENEW, resultList, m_lock);
           return resultList;
       }

       /**
        * Checks in the already check out commuter licenses.
        * 
        * @param argIsCheckInOnDescription
        *            Flag indicating whether the check can happen on a description.
        * @param argValue
        *            Unique of the descriptions wbased on which the licenses have
        *            to be checked in.
        * @return List of licenses checked in.
        * @exception AutopassException
        *                unable to process due to various communication error with
        *                license server.
        */
       public List<String> remoteCommutercheckIn(Boolean argIsCheckInOnDescription,
           String argValue, Lock argLock)
       {
           // Checks in commuter licenses locally for a remote hand-off: matching licenses are
           // removed from the commuter store without contacting a server. The returned list starts
           // with the product and client information from RemoteCommuterHandler, followed by the
           // raw text of each removed license.
           List<String> checkedInLicenses = new List<String>();
           List<License> checkedInLicensesForEvent = new List<License>();

           m_commuterLicenseStore = ConfigurationManager.getConfiguration(m_autopassGroup)
               .getCommuterLicenseStore();
           //remote commuter checkin
           RemoteCommuterHandler rch = new RemoteCommuterHandler(m_autopassGroup);
           String productAndClientInfo = rch.getProductAndClientInfo(m_productDefinition, m_lock);
           checkedInLicenses.Add(productAndClientInfo);
           // Throws when the commuter store holds nothing matching the value; an empty list after
           // filtering throws NO_LICENSES_FOUND.
           List<CheckInData> checkInDataList = getCheckInData(argIsCheckInOnDescription,
               argValue);
           if (checkInDataList.Count == 0)
           {
               ErrorDetails errorDetail =
                   getErrorDetails(AutopassNConstants.NO_LICENSES_FOUND,
                   MESSAGES.getFormattedMessage(MessageKeys.info_Licenses_not_found_checkin,
                       argValue), " ");
               throw new AutopassNException(errorDetail);
           }
           List<License> licenseList;
           foreach (CheckInData checkInData in checkInDataList)
           {
               licenseList = checkInData.getLicenseList();
               foreach (License license in licenseList)
               {
                   if (license != null)
                   {
                       // Clock-tamper licenses stay in the store and are not returned.
                       if (license.FeatureID != ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                       {
                           m_commuterLicenseStore.removeLicense(license,
                               FloatingLicenseStatusManager.LicenseAction.CHECKIN);
                           checkedInLicenses.Add(license.RawLicense);
                           checkedInLicensesForEvent.Add(license);
                       }
                   }
               }
               // An entry left with no licenses after the lock filter clears everything gathered
               // so far, including the information string; later entries append again. For
               // example, entry A with two licenses followed by empty entry B returns an empty
               // list.
               if (licenseList.Count == 0)
               {
                   checkedInLicenses.Clear();
               }
           }
           // Events are queued for every removed license even when the returned list was cleared.
           if (checkedInLicensesForEvent.Count > 0)
           {
               queueCommuterEvent(EventType.REMOTE_COMMUTER_CHECKIN,
                   checkedInLicensesForEvent, argLock);
           }
           return checkedInLicenses;
       }

       /**
	    * Returns the renew data for the feature. each renew data consists of only
	    * one explicit feature which was inputted in the argFeatures.
	    * 
	    * @param argImplicitfeature
	    *            Implicit feature.
	    * @param argExplicitfeature
	    *            Explicit feature.
	    * @param argFeatureDetails
	    *            Feature details i.e. featureId, featureVersion, capacity,
	    *            expiry and commuting days.
	    * @return renew data.
	    */
       private RenewData getRenewData(Boolean isSimpleRenew,
           Feature argImplicitfeature, Feature argExplicitfeature,
           FeatureDetails argFeatureDetails)
       {
           // Returns null when the store holds no licenses for the explicit feature; otherwise the
           // lock-filtered list, which can be empty, so callers check both.
           RenewData renewData = new RenewData();
           renewData.setSimpleRenew(isSimpleRenew);
           renewData.setImplicitFeature(argImplicitfeature);
           renewData.setExplicitFeature(argExplicitfeature);
           renewData.setFeatureDetails(argFeatureDetails);
           m_licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).
               getFloatingLicenseStore();
           m_commuterLicenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).
               getCommuterLicenseStore();
           List<License> licenseList = new List<License>();
           // Simple renewals read the floating store, commuter renewals the commuter store.
           if (isSimpleRenew)
               licenseList = m_licenseStore
                   .getLicense(argExplicitfeature);
           else
               licenseList = m_commuterLicenseStore
                   .getLicense(argExplicitfeature);

           if ((licenseList == null) || (licenseList.Count == 0))
               return null;

           renewData.setLicenseList(validateLicensesWithLock(licenseList));

           return renewData;
       }

       /// <summary>
       /// Invalid renew Result for a local rejection, carrying no license.
       /// </summary>
       private Result getInValidRenewResult(FeatureDetails argFeatureDetails,
           ErrorDetails argErrorDetails)
       {
           Result result = new Result();
           result.setValid(false);
           result.setLicense(null);
           result.setFeatureDetails(argFeatureDetails);
           result.setErrorDetails(argErrorDetails);
           return result;
       }

       //==============================New Renew Request Preparation==================
       /**
        * Forms the renew request.
        * 
        * @param argRenewDataList
        *            Renew data list.
        * @param argActionType
        *            Action for this request.
        * @return Renew request.
        */
       private Dictionary<LicenseServer, Request> getRenewRequestN(
           List<RenewData> argRenewDataList, String argActionType)
       {
           // Builds one renew request per license server from the grouped licenses; no client or
           // custom properties are passed, so the template uses the configured ones.
           Dictionary<LicenseServer, Request> requestMap =
               new Dictionary<LicenseServer, Request>();
           Dictionary<LicenseServer, List<RenewLicenseData>>.Enumerator enumerator =
               getRenewServerLicenseMapN(argRenewDataList).GetEnumerator();
           HashSet<KeyValuePair<LicenseServer, List<RenewLicenseData>>> entrySet =
               new HashSet<KeyValuePair<LicenseServer, List<RenewLicenseData>>>();
           while (enumerator.MoveNext())
           {
               entrySet.Add(enumerator.Current);
           }
           foreach (KeyValuePair<LicenseServer, List<RenewLicenseData>> iter in entrySet)
           {
               requestMap.Add(iter.Key, formRenewRequestN(iter.Value, argActionType, null, null));
           }

           return requestMap;
       }


       /// <summary>
       /// Wraps one LicenseRequestData per feature group into a renew request on top of the common
       /// template.
       /// </summary>
       private Request formRenewRequestN(
           List<RenewLicenseData> argRenewLicenseDataList, String argActionType,
           Properties argClientProperties, Properties argCustomProperties)
       {
           Request request = getRequestTemplate(argActionType,
               argClientProperties,
               argCustomProperties, null);

           RenewRequest renewRequest = new RenewRequestImpl();
           ClientRequest clientRequest = new ClientRequestImpl();
           List<LicenseRequestData> licenseRequestDataList = new List<LicenseRequestData>();

           LicenseRequestData licenseRequestData;
           // Each group carries its raw licenses and the feature data derived from its feature
           // details.
           foreach (RenewLicenseData reqData in argRenewLicenseDataList)
           {
               licenseRequestData = new LicenseRequestDataImpl();
               licenseRequestData.ServerLicenses =
                   getServerLicenseRawList(reqData.getServerLicenseList());
               licenseRequestData.FeatureData =
                   getFeatureDataList(reqData.getFeatureDetails());
               licenseRequestDataList.Add(licenseRequestData);
           }

           renewRequest.LicenseRequestData = licenseRequestDataList;
           renewRequest.UniqueID = "";
           // The renew body gets an empty custom property array and the current time in
           // milliseconds.
           renewRequest.CustomProperties = new Properties[] { };
           renewRequest.RequestTime = AutopassNDate.currentTimeMillis();
           clientRequest.RenewRequest = renewRequest;
           request.ClientRequest = clientRequest;

           return request;
       }

       /// <summary>
       /// Copies capacity, commuter days, id and version from the feature details; ExpiryInMinutes
       /// is multiplied by 1000L, so 30 becomes 30,000.
       /// </summary>
       private FeatureData getFeatureDataList(FeatureDetails argFeatureDetails)
       {

           FeatureData FeatureData = new FeatureDataImpl();
           FeatureData.Capacity = argFeatureDetails.Capacity;
           FeatureData.CommuterNoOfDays = argFeatureDetails.NoOfCommuterDays;
           FeatureData.ExpiryInMillis = argFeatureDetails.ExpiryInMinutes * 1000L;
           FeatureData.FeatureID = argFeatureDetails.FeatureID;
           FeatureData.FeatureVersion = argFeatureDetails.FeatureVersion;

           return FeatureData;
       }

       /**
	    * Identifies all associated servers
	    * 
	    * @param argRenewDataList
	    * @return
	    */
       public Dictionary<LicenseServer, List<RenewLicenseData>> getRenewServerLicenseMapN(
           List<RenewData> argRenewDataList)
       {
           // Groups renew licenses by license server and, within a server, by feature details, so
           // one request can carry several features. Clock-tamper licenses are skipped.
           Dictionary<LicenseServer, List<RenewLicenseData>> renewServerLicenseMap =
                  new Dictionary<LicenseServer, List<RenewLicenseData>>();
           RenewLicenseData renewLicenseData = null;
           List<com.hp.autopassn.common.interfaces.ServerLicense> serverLicenseList = null;
           foreach (RenewData rd in argRenewDataList)
           {

               List<License> licenseList = rd.getLicenseList();
               foreach (License license in licenseList)
               {
                   if (license.FeatureID == ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                   {
                       continue;
                   }
                   com.hp.autopassn.common.interfaces.ServerLicense serverLicense = new ServerLicenseImpl();
                   FloatingLicense fl = (FloatingLicense)license;
                   serverLicense.RawLicense = fl.RawLicense;
                   LicenseServer licenseServer = getLicenseServer(fl);
                   // For an existing server, a license whose feature details equal an entry's
                   // details is appended to that entry; reaching an entry with other details
                   // starts a new entry, so a server holding [A] that receives a license of B ends
                   // with [A, B].
                   if (renewServerLicenseMap.ContainsKey(licenseServer))
                   {
                       List<RenewLicenseData> rdList = renewServerLicenseMap[licenseServer];
                       Boolean isAdded = true;
                       foreach (RenewLicenseData renewLicData in rdList)
                       {
                           if (rd.getFeatureDetails().Equals(
                               renewLicData.getFeatureDetails()))
                           {
                               serverLicenseList = renewLicData.getServerLicenseList();
                               serverLicenseList.Add(serverLicense);
                           }
                           else
                           {
                               isAdded = false;
                               break;
                           }
                       }
                       if (!isAdded)
                       {
                           renewLicenseData = new RenewLicenseData();
                           serverLicenseList = new List<com.hp.autopassn.common.interfaces.ServerLicense>();
                           serverLicenseList.Add(serverLicense);
                           renewLicenseData.setServerLicenseList(serverLicenseList);
                           renewLicenseData.setFeatureDetails(rd.getFeatureDetails());
                           rdList.Add(renewLicenseData);
                           renewServerLicenseMap.Remove(licenseServer);
                           renewServerLicenseMap.Add(licenseServer, rdList);
                       }
                   }
                   else
                   {
                       // The first license for a server creates its list; Remove followed by Add
                       // simply stores the new list under the key.
                       renewLicenseData = new RenewLicenseData();
                       serverLicenseList = new List<com.hp.autopassn.common.interfaces.ServerLicense>();
                       serverLicenseList.Add(serverLicense);
                       renewLicenseData.setServerLicenseList(serverLicenseList);
                       renewLicenseData.setFeatureDetails(rd.getFeatureDetails());
                       List<RenewLicenseData> list = new List<RenewLicenseData>();
                       list.Add(renewLicenseData);
                       renewServerLicenseMap.Remove(licenseServer);
                       renewServerLicenseMap.Add(licenseServer, list);
                   }
               }
           }
           return renewServerLicenseMap;
       }

       /// <summary>
       /// Renew worker for one license server. processClientRequest runs inside the lock on
       /// renewRequestResponseList, so the renew workers of one send make their network calls one
       /// after another; on an AutopassNException a synthetic failure response is stored, and other
       /// exceptions only set the event.
       /// </summary>
       private void submitRenewRequest(Object o)
       {
           RenewRequestData RequestData = (RenewRequestData)o;
           Response response = null;
           try
           {
               ClientRequestResponseHandler handler =
                   new ClientRequestResponseHandler(RequestData.m_request, RequestData.renewProd, m_autopassGroup);
               handler.setLicenseServer(RequestData.m_licenseServer);
               lock (renewRequestResponseList)
               {
                   response = handler.processClientRequest();
                   renewRequestResponseList.Add(RequestData.m_threadID, response);
                   renewRequestresetEvents[RequestData.m_threadID].Set();
               }
           }
           catch (AutopassNException e)
           {
               ErrorDetails ed = e.AutopassNErrorDetails;
               List<String> licenseList_1 = new List<String>();
               LOG.error("submitRenewRequest", "Error Code : " + ed.ErrorCode
                   + " Error Message :" + ed.ErrorMessage + "Error Custome message :" + ed.CustomMessage);
               response = new ResponseImpl();
               List<ClientResponse> clientResponseList = new List<ClientResponse>();
               List<String> licenses = null;
               // Synthetic ClientResponses with code 404 are built for every license in every
               // LicenseRequestData of the failed request.
               RenewRequest rr = RequestData.m_request.ClientRequest.RenewRequest;
               List<LicenseRequestData> licenseRequestDataList = rr.LicenseRequestData;

               foreach (LicenseRequestData lrd in licenseRequestDataList)
               {
                   licenseList_1.AddRange(lrd.ServerLicenses);
               }
               foreach (String lic in licenseList_1)
               {
                   licenses = new List<String>();
                   ClientResponse clientResponse = new ClientResponseImpl();
                   clientResponse.ErrorCode = ed.ErrorCode;
                   clientResponse.ErrorMessage = ed.ErrorMessage;
                   clientResponse.CustomMessage = ed.CustomMessage;
                   clientResponse.ClientResponseCode = 404;
                   licenses.Add(lic);
                   clientResponse.Licenses = licenses;
                   try
                   {
                       // A license that fails to parse is logged and its ClientResponse keeps no
                       // feature id or version.
                       FloatingLicense fl = new FloatingLicense(lic);
                       clientResponse.FeatureID = fl.FeatureID;
                       clientResponse.FeatureVersion = fl.FeatureVersion;
                   }
                   catch (Exception ex)
                   {
                       LOG.error("SubmitRenewRequest", ex.ToString(), ex);
                   }
                   clientResponseList.Add(clientResponse);
               }

               response.ClientResponse = clientResponseList;
               renewRequestResponseList.Add(RequestData.m_threadID, response);
               renewRequestresetEvents[RequestData.m_threadID].Set();
           }
           catch (Exception te)
           {
               renewRequestresetEvents[RequestData.m_threadID].Set();
               LOG.error("", "Message : " + te.Message + ",at" + te.StackTrace);
           }
       }

       private List<Response> sendRenewRequest(Dictionary<LicenseServer, Request>
           argRequestMap)
       {
           // lock(this) serializes renew sends with check-in and release sends on this handler.
           lock (this)
           {
               // A fresh dictionary and static event array are set up before any worker is queued.
               renewRequestResponseList = new Dictionary<Int32, Response>();
               List<Response> responseList = new List<Response>();
               Dictionary<LicenseServer, Request>.Enumerator enumerator = argRequestMap.GetEnumerator();
               HashSet<KeyValuePair<LicenseServer, Request>> entrySet =
                   new HashSet<KeyValuePair<LicenseServer, Request>>();
               while (enumerator.MoveNext())
               {
                   entrySet.Add(enumerator.Current);
               }
               int threadCount = 0;
               renewRequestresetEvents = new ManualResetEvent[entrySet.Count];
               foreach (KeyValuePair<LicenseServer, Request> entry in entrySet)
               {
                   LicenseServer licenseServer = entry.Key;
                   Request request = entry.Value;
                   renewRequestresetEvents[threadCount] = new ManualResetEvent(false);
                   try
                   {
                       LOG.debug(
                           "sendRenewRequest()",
                           MESSAGES.getFormattedMessage(MessageKeys.info_Creating_callable_object_sending_request_url,
                               licenseServer.ToString()));
                       RenewRequestData rrData = new RenewRequestData();
                       rrData.m_threadID = threadCount;
                       rrData.m_licenseServer = licenseServer;
                       rrData.m_request = request;
                       rrData.renewProd = m_productDefinition;
                       ThreadPool.QueueUserWorkItem(
                           new WaitCallback(this.submitRenewRequest), rrData);
                   }
                   catch (Exception ex)
                   {
                       // A failure while queuing is logged at debug level; the counter still
                       // advances, so that slot is waited on until TIME_OUT.
                       LOG.debug("sendRenewRequest", "Exception in renew : " + ex.Message);
                   }
                   threadCount++;
               }
               // Waits up to TIME_OUT on each worker that has not yet stored a response.
               if (renewRequestResponseList.Count != threadCount)
                   for (int i = 0; i < threadCount; i++)
                   {
                       if (renewRequestResponseList.ContainsKey(i))
                       {
                           continue;
                       }
                       else
                           renewRequestresetEvents[i].WaitOne(TIME_OUT);
                   }
               if (renewRequestResponseList.Count != 0)
               {
                   Dictionary<Int32, Response>.ValueCollection valueCollection
                    = renewRequestResponseList.Values;
                   Dictionary<Int32, Response>.ValueCollection.Enumerator valueEnumerator
                       = valueCollection.GetEnumerator();
                   while (valueEnumerator.MoveNext())
                   {
                       responseList.Add(valueEnumerator.Current);
                   }
               }
               else
               {
                   LOG.debug("sendRenewRequest", MESSAGES.getMessage(MessageKeys.info_request_processed));
               }
               // Values were already copied into responseList, so clearing the dictionary does not
               // affect the returned list.
               renewRequestResponseList.Clear();
               return responseList;
           }
       }

       /**
        * Processes the renew response.
        * 
        * @param argResponse
        * @param argRenewDataList
        * @return
        */
       private List<Result> processRenewResponse(Response argResponse,
           List<RenewData> argRenewDataList, Boolean argIsSimpleCheckIn)
       {
           // Turns a renew response into Results and store updates; a returned license with the
           // same LicenseID but different raw text as a stored one replaces it, while an identical
           // raw text counts as unchanged.
           List<Result> resultList = new List<Result>();
           HashSet<License> renewedLicenses = new HashSet<License>();
           List<License> notifyRenewLicenseList = new List<License>();
           List<ClientResponse> clientResponses = new List<ClientResponse>();
           List<String> allLicenses = new List<String>();
           List<License> currentLicenses = new List<License>();
           List<RenewLicenseBean> replaceLicenses = new List<RenewLicenseBean>();
           m_licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).
               getFloatingLicenseStore();
           m_commuterLicenseStore = ConfigurationManager.getConfiguration(m_autopassGroup)
               .getCommuterLicenseStore();
           if (argResponse != null)
           {
               List<ClientResponse> responses = argResponse.ClientResponse;
               foreach (ClientResponse dummy in responses)
               {
                   ClientResponse response = dummy;
                  String licenses = null;
                  // Responses are de-duplicated by their first license string; responses without
                  // any license are kept.
                  try
                  {
                      licenses = response.Licenses[0];
                      }
                      catch (Exception ) { }
                  if (licenses == null)
                  {
                     clientResponses.Add(response);
                 }
                  else if (!allLicenses.Contains(licenses))
                  {
                     clientResponses.Add(response);
                     allLicenses.Add(licenses);
                 }
              }

               foreach (ClientResponse dummy in clientResponses)
               {
                   ClientResponse response = dummy;
                  foreach (RenewData renewData in argRenewDataList)
                  {
                      // Responses are matched to renew data by feature id only; the version is not
                      // compared.
                      Int32 rVal = response.FeatureID;
                      Int32 fId = renewData.getExplicitFeature().FeatureID;
                       if (rVal == fId)
                       {
                          Feature explicitFeature = renewData.getExplicitFeature();
                         if (response.ClientResponseCode == AutopassNConstants.RESPONSE_SUCCESS)
                         {
                            List<String> rawLicenses = response.Licenses;
                             if (argIsSimpleCheckIn)
                             {
                                if (rawLicenses != null)
                                {
                                    if (rawLicenses.Count != 0)
                                   {
                                       // Unparseable strings are dropped by getFloatingLicense.
                                       List<License> licenses = getFloatingLicense(rawLicenses);
                                       List<License> matchedLicences = new List<License>();
                                       currentLicenses = renewData.getLicenseList();
                                      foreach (License newLicense in licenses)
                                      {
                                          foreach (License oldLicense in currentLicenses)
                                          {
                                              if (oldLicense.FeatureID == ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                                                  continue;

                                              FloatingLicense nLic = (FloatingLicense)newLicense;
                                              FloatingLicense oLic = (FloatingLicense)oldLicense;

                                              // For example, stored L1 with raw r1 and returned L1
                                              // with raw r2 records a replacement and gives a
                                              // valid Result; a returned r1 is dropped as
                                              // unchanged and yields no Result; a returned license
                                              // with no stored counterpart yields a valid Result
                                              // without a replacement.
                                              if (nLic.LicenseID.Equals(oLic.LicenseID))
                                              {
                                                  if (!oldLicense.getRawLicense().Equals(newLicense.getRawLicense()))
                                                  {
                                                      RenewLicenseBean renewLicenseBean = new RenewLicenseBean();
                                                      renewLicenseBean.setOldLicense(oldLicense);
                                                      renewLicenseBean.setNewLicense(newLicense);
                                                      replaceLicenses.Add(renewLicenseBean);
                                                  }
                                                  else
                                                  {
                                                      matchedLicences.Add(newLicense);
                                                  }
                                              }
                                          }
                                      }
                                       if (matchedLicences.Count > 0)
                                       {
                                           foreach (License matchedLicense in matchedLicences)
                                           {
                                               if (licenses.Contains(matchedLicense))
                                                   licenses.Remove(matchedLicense);
                                           }
                                       }
                                      foreach (License license in licenses)
                                      {
                                          renewedLicenses.Add(license);
                                      }
                                      foreach (License license in licenses)
                                      {
                                          resultList.Add(getValidRenewResult(renewData, (FloatingLicense)license));
                                      }
                                  }
                                  else
                                  {
                                      // A successful response without license strings is reported
                                      // as an invalid renew Result.
                                      resultList.Add(getInValidRenewResult(response, renewData));
                                  }
                              }
                          }
                          else {
                                // The commuter branch applies the same comparison; there a null
                                // license list is also reported as invalid.
                                if (rawLicenses != null)
                                {
                                    if (rawLicenses.Count != 0)
                                   {
                                       List<License> licenses = getFloatingLicense(rawLicenses);
                                       List<License> matchedLicences = new List<License>();

                                       currentLicenses = renewData.getLicenseList();
                                      foreach (License newLicense in licenses)
                                      {

                                          foreach (License oldLicense in currentLicenses)
                                          {
                                              if (oldLicense.FeatureID == ClockTamper.CLOCK_TAMPER_FEATURE_ID)
                                                  continue;

                                              FloatingLicense nLic = (FloatingLicense)newLicense;
                                              FloatingLicense oLic = (FloatingLicense)oldLicense;

                                              if (nLic.LicenseID.Equals(oLic.LicenseID))
                                              {
                                                  if (!oldLicense.getRawLicense().Equals(newLicense.getRawLicense()))
                                                  {
                                                      RenewLicenseBean renewLicenseBean = new RenewLicenseBean();
                                                      renewLicenseBean.setOldLicense(oldLicense);
                                                      renewLicenseBean.setNewLicense(newLicense);
                                                      replaceLicenses.Add(renewLicenseBean);
                                                  }
                                                  else
                                                  {
                                                      matchedLicences.Add(newLicense);
                                                  }

                                              }
                                          }
                                      }
                                      if (matchedLicences.Count > 0)
                                      {
                                          foreach (License matchedLicense in matchedLicences)
                                          {
                                              if (licenses.Contains(matchedLicense))
                                                  licenses.Remove(matchedLicense);
                                          }
                                      }
                                      foreach (License license in licenses)
                                      {
                                          renewedLicenses.Add(license);
                                      }
                                      foreach (License license in licenses)
                                      {
                                          resultList.Add(getValidRenewResult(renewData, (FloatingLicense)license));
                                      }
                                  }
                                  else
                                  {
                                      resultList.Add(getInValidRenewResult(response, renewData));

                                  }
                              }
                              else
                             {
                               resultList.Add(getInValidRenewResult(response, renewData));
                           }
                       }
                   }
                   else
                   {
                      // A failed response is reported against each RenewData with the same feature
                      // id.
                      resultList.Add(getInValidRenewResult(response, renewData));
                  }
                      }
                  }
              }
          }

           try
           {
               // Store replacement and notification run under lock(this), so they do not overlap a
               // send on this handler.
               lock (this)
               {
                   notifyRenewLicenseList.AddRange(renewedLicenses);
                   if (replaceLicenses.Count != 0)
                   {
                       // Each replacement goes to the floating store for simple renewals and to
                       // the commuter store otherwise.
                       foreach (RenewLicenseBean rlb in replaceLicenses)
                       {
                           if (argIsSimpleCheckIn)
                           {
                               m_licenseStore
                                   .replace(rlb.getOldLicense(), rlb.getNewLicense());
                           }
                           else
                           {
                               m_commuterLicenseStore.replace(rlb.getOldLicense(), rlb.getNewLicense());
                           }
                       }
                   }
                   // currentLicenses holds the license list of the last matched renew data, or an
                   // empty list when nothing matched.
                   FloatingLicenseStatusManager.notifyRenew(currentLicenses, notifyRenewLicenseList);
               }
           }
           catch (LicenseStoreException e)
           {
               // A store failure is logged and the Results built above are still returned.
               LOG.error("processRenewRequest", e.ToString());
           }
           notifyRenewLicenseList = null;
           return resultList;
       }

       /// <summary>
       /// Parses each raw string, skipping those getLicense cannot parse, so the result may be
       /// shorter than the input.
       /// </summary>
       private List<License> getFloatingLicense(List<String> argLicenseList)
       {
           List<License> licenseList = new List<License>();

           License license;

           foreach (String iter in argLicenseList)
           {
               license = getLicense(iter);
               if (license != null)
                   licenseList.Add(license);
           }

           return licenseList;
       }

       /// <summary>
       /// Invalid renew Result; its error code is the ClientResponseCode, for example 404 for
       /// synthetic failures, not the ClientResponse's ErrorCode; the first license is attached
       /// when it parses.
       /// </summary>
       private Result getInValidRenewResult(ClientResponse argClientResponse,
           RenewData argRenewData)
       {
           Result result = new Result();
           result.setValid(false);
           result.setFeatureDetails(argRenewData.getFeatureDetails());
           List<String> licenses = argClientResponse.Licenses;
           if (licenses != null && licenses.Count != 0)
           {
               result.setLicense(getLicense(licenses[0]));
           }
           ErrorDetails errorDetails = getErrorDetails(argClientResponse.ClientResponseCode,
                   argClientResponse.ErrorMessage, argClientResponse.CustomMessage);
           result.setErrorDetails(errorDetails);
           
           return result;
       }

       /// <summary>
       /// Valid renew Result carrying the renewed license and the renew data's feature details.
       /// </summary>
       private Result getValidRenewResult(RenewData argRenewData,
           FloatingLicense argFloatingLicense)
       {
           Result result = new Result();
           result.setValid(true);
           result.setLicense(argFloatingLicense);
           result.setFeatureDetails(argRenewData.getFeatureDetails());

           return result;
       }

       /**
        * Takes the information of each license and prepares a list of renew data
        * to be processed for the renew process.
        * 
        * @param argLicenseDetailsList
        *            License details list. This list will contain the license
        *            instance and the commuter days
        * @param resultList
        *            List of results constructed.
        * @return List of renew data which will be processed finally.
        */
       private List<RenewData> getRenewDataFromLicenses(
           List<LicenseDetails> argLicenseDetailsList, List<Result> resultList)
       {
           // Builds commuter renew data from license details, one RenewData per feature id;
           // licenses missing from the commuter store are reported with code 5997.
           List<RenewData> renewList = new List<RenewData>();
           FeatureDetails rFeatureDetails = null;

           Dictionary<Int32, RenewData> licenseMap = new Dictionary<Int32, RenewData>();
           Boolean isAvailable = true;
           foreach (LicenseDetails licenseDetails in argLicenseDetailsList)
           {
               FloatingLicense license = licenseDetails.getFloatingLicense();
               rFeatureDetails = new FeatureDetails();
               rFeatureDetails.FeatureID = license.FeatureID;
               rFeatureDetails.FeatureVersion = license.FeatureVersion;
               rFeatureDetails.CapacityLong = license.CapacityLong;
               rFeatureDetails.NoOfCommuterDays = licenseDetails.getCommuterNoOfDays();

               isAvailable = m_commuterLicenseStore.checkIfLicenseExists(license);
               if (isAvailable)
               {
                   // Keyed on feature id only; a license not yet in the entry's list is appended
                   // and the whole list is filtered against the lock again.
                   if (licenseMap.ContainsKey(rFeatureDetails.FeatureID))
                   {
                       RenewData renewData = licenseMap[rFeatureDetails.FeatureID];

                       List<License> licenseList = renewData.getLicenseList();

                       if (!licenseList.Contains(license))
                       {
                           renewData.getLicenseList().Add(license);
                           renewData
                               .setLicenseList(validateLicensesWithLock(renewData
                                   .getLicenseList()));
                       }
                   }
                   else
                   {
                       // A new entry requires the feature among the product definition cache's
                       // floating features; a license whose feature is not listed is dropped
                       // without a Result.
                       ProductDefinitionCacheFactory productDefinitionCacheFactory = ProductDefinitionCacheFactory.getInstance();
                       ProductDefinitionCache productDefinitionCache =
                           productDefinitionCacheFactory.getProductDefinitionCache(m_productDefinition);
                       List<Feature> floatingFeatures = productDefinitionCache.getFloatingFeatures();
                       foreach (Feature feature in floatingFeatures)
                       {
                           if ((feature.FeatureID == rFeatureDetails.FeatureID)
                               && (feature.FeatureVersion
                                   .Equals(rFeatureDetails.FeatureVersion)))
                           {
                               List<License> licenseList = new List<License>();
                               licenseList.Add(license);
                               RenewData renewData = new RenewData();
                               renewData.setSimpleRenew(false);
                               renewData.setImplicitFeature(null);
                               renewData.setExplicitFeature(feature);
                               renewData.setFeatureDetails(rFeatureDetails);
                               renewData
                                   .setLicenseList(validateLicensesWithLock(licenseList));
                               licenseMap.Add(rFeatureDetails.FeatureID, renewData);
                               break;
                           }
                       }
                   }
               }
               else
               {
                   ErrorDetails errorDetails = getErrorDetails(
                       5997,
                       MESSAGES.getMessage(MessageKeys.info_conncurrent_license_does_not_exists_to_renew),
                       MESSAGES.getFormattedMessage(MessageKeys.info_license_cant_be_renewed, rFeatureDetails.ToString()));
                   resultList.Add(getInValidRenewResult(rFeatureDetails, errorDetails));
               }
           }

           renewList.AddRange(licenseMap.Values);

           return renewList;
       }

       private List<RenewData> getRenewDataFromLicenses(bool argIsSimpleCheckIn,
           List<FloatingLicense> argFloatingLicenseList, List<Result> resultList)
       {

           // Builds renew data from licenses handed in directly, choosing the floating or commuter
           // store per license by its password type, one RenewData per feature id.
           List<RenewData> renewList = new List<RenewData>();
           FeatureDetails featureDetail = null;

           Dictionary<Int32, RenewData> licenseMap = new Dictionary<Int32, RenewData>();
           List<Feature> features = m_productDefinition.Features;
           Boolean isAvailable = true;

           RenewData renewData;
           foreach (FloatingLicense iter in argFloatingLicenseList)
           {
               featureDetail = new FeatureDetails();
               featureDetail.FeatureID = iter.FeatureID;
               featureDetail.FeatureVersion = iter.FeatureVersion;
               featureDetail.CapacityLong = iter.CapacityLong;
               if (iter.PasswordType == AutopassNConstants.PWD_TYPE_FLOATING_LICENSE)
                   isAvailable = m_licenseStore.checkIfLicenseExists(iter);
               else
                   isAvailable = m_commuterLicenseStore.checkIfLicenseExists(iter);

               if (isAvailable)
               {

                   if (licenseMap.ContainsKey(featureDetail.FeatureID))
                   {
                       // Later licenses of the same feature id are appended and the list is
                       // filtered against the lock again.
                       renewData = licenseMap[featureDetail.FeatureID];
                       renewData.getLicenseList().Add(iter);
                       renewData
                           .setLicenseList(validateLicensesWithLock(renewData
                                   .getLicenseList()));
                   }
                   else
                   {
                       // Without a break, every matching product feature rebuilds the entry, so
                       // the last match is kept.
                       foreach (Feature feature in features) {
                           if ((feature.FeatureID == featureDetail.FeatureID)
                               && (feature.FeatureVersion
                                   .Equals(featureDetail.FeatureVersion))) {
                               List<License> licenseList = new List<License>();
                               licenseList.Add(iter);
                               renewData = new RenewData();
                               renewData
                                   .setSimpleRenew(argIsSimpleCheckIn);
                               renewData.setImplicitFeature(null);
                               renewData.setExplicitFeature(feature);
                               renewData.setFeatureDetails(featureDetail);
                               renewData
                                   .setLicenseList(validateLicensesWithLock(licenseList));

                               if (!licenseMap.ContainsKey(featureDetail.FeatureID))
                               {
                                   licenseMap.Add(featureDetail.FeatureID,
                                       renewData);
                               }
                               else
                               {
                                   licenseMap[featureDetail.FeatureID] = renewData;
               }
                           }
                       }
                   }
               }
               else {
                   ErrorDetails errorDetails = getErrorDetails(
                       5997,
                       MESSAGES.getMessage(MessageKeys.info_conncurrent_license_does_not_exists_to_renew),
                       MESSAGES.getFormattedMessage(MessageKeys.info_license_cant_be_renewed, featureDetail.ToString()));
                   resultList.Add(getInValidRenewResult(featureDetail, errorDetails));

               }
           }
           // Map values become the renew list in the dictionary's enumeration order.
           foreach (RenewData rd in licenseMap.Values)
           {
               renewList.Add(rd);
           }
           return renewList;
       }

       /**
        * Checks out commuter licenses for another client from the request
        * stored in the given file.
        * 
        * @param argFileName
        *            File holding the remote commuter request.
        * @param argLicenseServer
        *            License server to be used, may be null.
        * @return List of results of the checkout.
        */
       public List<Result> remoteCommuterCheckOutForOtherClient(String argFileName, LicenseServer argLicenseServer)
       {

           // Checks out commuter licenses for another client from a request file read by
           // RemoteCommuterHandler; the results are returned and nothing is added to the local
           // stores here.
           List<Result> results = null;
           RemoteCommuterHandler rch = new RemoteCommuterHandler(m_autopassGroup);
           Request request = rch.remoteCheckOut(new FileInfo(argFileName));
           // The file's request gets this group's current time difference.
           request.ClientServerTimeDifference =
               ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientServerTimeDifference();
           Response responses = null;
           try
           {
               ClientRequestResponseHandler ch = new ClientRequestResponseHandler(request, m_autopassGroup);
               if (argLicenseServer != null)
               {
                   ch.setLicenseServer(argLicenseServer);
               }
               responses = ch.processClientRequest();
               if ((responses != null) && (responses.ResponseCode == AutopassNConstants.RESPONSE_SUCCESS))
               {
                   // Passing false takes the non-null, whole-license parsing path of
                   // addResponseLicense.
                   results = addResponseLicense(responses, false);
               }
               else
               {
                   results = getErrorDetails(responses);
               }
           }
           catch (CommunicationException e)
           {
               // Communication failures are rethrown as AutopassNException with the original text.
               throw new AutopassNException(e.ToString());
           }
           return results;
       }

       /// <summary>
       /// Asks a license server to re-issue the licenses it holds for this client and stores the
       /// returned floating and commuter licenses again with the REISSUE action.
       /// </summary>
       public List<Result> reIssueTokens(LicenseServer argLicenseServer)
       {
           m_licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup)
               .getFloatingLicenseStore();
           m_commuterLicenseStore = ConfigurationManager.getConfiguration(m_autopassGroup)
               .getCommuterLicenseStore();

          
                // Reuses the commuter checkout request without groups or description; the action
                // is replaced with RE_ISSUE just below.
                Request request = getRequest(false, null, null, null);
                Response response = null;

                List<License> floatingLicenses = new List<License>();
                List<License> commuterLicenses = new List<License>();
                List<Result> results = new List<Result>();


                request.Action =  Request.Actions.RE_ISSUE.ToString();


                try
                {
                    ClientRequestResponseHandler handler = new ClientRequestResponseHandler(request, m_autopassGroup);
                    handler.setLicenseServer(argLicenseServer);
                    response = handler.processClientRequest();
                    // The null flag selects the re-issue format, in which each raw string carries
                    // its own checkout id before the delimiter.
                    results = getLicensesFromResponse(request, response, null);
                }
                catch (CommunicationException e)
                {
                    throw new AutopassNException(e.ToString());
                }

                if (results.Count != 0)
                {
                    DescriptionBean db = null;
                    UniqueIdBean uidb = null;
                    License license = null;
                    List<UniqueIdBean> uids = null;
                    foreach (Result res in results)
                    {

                        license = res.getLicense();

                        if (license != null)
                        {
                            // Floating-type licenses go back to the floating store; every other
                            // type is treated as commuter.
                            if (license.PasswordType == AutopassNConstants.PWD_TYPE_FLOATING_LICENSE)
                            {
                                floatingLicenses.Add(license);
                            }
                            else
                            {
                                db = new DescriptionBean();
                                // The description is the checkout id up to its last colon, so
                                // "desc:abc" gives "desc".
                                db.Description = res.getCheckOutId().Substring(
                                    0, res.getCheckOutId().LastIndexOf(':'));
                                uidb = new UniqueIdBean();
                                uidb.UniqueId = res.getCheckOutId();
                                commuterLicenses.Add(license);
                                uids = new List<UniqueIdBean>();
                                uids.Add(uidb);
                                db.UIds = uids;
                            }
                        }
                    }
                    // Every commuter license is stored under the description bean built for the
                    // last commuter result.
                    if (commuterLicenses.Count != 0 && db != null)
                    {
                        m_commuterLicenseStore.addLicense(commuterLicenses, db,
                        FloatingLicenseStatusManager.LicenseAction.REISSUE);
                    }
                    if (floatingLicenses.Count != 0)
                    {
                        m_licenseStore.addLicense(floatingLicenses,
                            FloatingLicenseStatusManager.LicenseAction.REISSUE);
                    }
                }

           return results;
       }

       /// <summary>
       /// Removes the first result of the given feature from the result list.
       /// </summary>
       public void ifFeatureExistsInResultSetRemoveIt(FeatureDetails featureDetails)
       {
           // Removes only the first result with the same feature id and version and returns at
           // once, so the list is not changed while being enumerated further.
           if ((m_resultList != null) && (m_resultList.Count > 0))
           {
               FeatureDetails tmpFD;
               foreach (Result availableResult in m_resultList)
               {
                   tmpFD = availableResult.getFeatureDetails();
                   if ((tmpFD.FeatureID == featureDetails.FeatureID) && 
                       (featureDetails.FeatureVersion
                           .Equals(tmpFD.FeatureVersion)))
                   {
                       m_resultList.Remove(availableResult);
                       return;
                   }
               }
           }

       }

       /**
        * The method is used to free all the licenses issued for the client from 
        * the server. 
        * 
        * @return 
        * @exception AutopassNException
        */
       public List<Result> releaseAll()
       {
           // Releases every license this client holds on every known server with a wildcard lock
           // value, then clears the product's licenses from the floating store. Licenses in the
           // store that no server reported are still returned as valid Results.
           List<Result> resultList = new List<Result>();
           String actionType = Request.Actions.RELEASE_ALL.ToString();
           ICollection<LicenseServer> licenseServers = getLicenseServers();
           Dictionary<LicenseServer, Request> requestMap
               = new Dictionary<LicenseServer, Request>();

           // The release uses only the first server lock type of the product definition.
           int lockType = Convert.ToInt32(m_productDefinition.ServerLockType[0]);
           Properties.Property relProperty = null;
           String lockValue = null, lockT = null;

           // Each known lock type gets a wildcard property and value; an unknown type leaves all
           // three null, so no request property is replaced.
           switch (lockType)
           {
               case AutopassNConstants.LOCK_TYPE_IP_ADDRESS:
                   relProperty = new PropertyImpl(Constants.IP_ADDRESS ,
                           new String[] { Constants.WILDCARD_STAR });
                   lockValue = Constants.WILDCARD_STAR;
                   lockT = Constants.IP_ADDRESS;
                   break;

               case AutopassNConstants.LOCK_TYPE_HOST_ADDRESS:
                   relProperty = new PropertyImpl(Constants.DEVICE_ID,
                           new String[] { Constants.ANY });
                   lockValue = Constants.ANY;
                   lockT = Constants.DEVICE_ID;
                   break;

               case AutopassNConstants.LOCK_TYPE_HOST_NAME:
                   relProperty = new PropertyImpl(Constants.HOST_NAME,
                           new String[] { Constants.ANY });
                   lockValue = Constants.ANY;
                   lockT = Constants.HOST_NAME;
                   break;

               case AutopassNConstants.LOCK_TYPE_MAC:
                   relProperty = new PropertyImpl(Constants.MACADDRESS,
                           new String[] { Constants.ANY });
                   lockValue = Constants.ANY;
                   lockT = Constants.MACADDRESS;
                   break;

               default:
                   break;
           }
           // m_lock is replaced for the rest of this handler's life, holding only the wildcard
           // value for that lock type.
           m_lock = new Lock();
           m_lock.putValue(lockType, lockValue);
           Request req = formreleaseAllRequest(actionType, null,
               null, null);

           // Request properties named after the lock type are replaced in place with the wildcard
           // property, so the request asks for all licenses under that lock type.
           Properties[] rqPrpList = req.RequestProperties;
           int cnt = rqPrpList.Length;
           for (int j = 0; j < cnt; j++)
           {
               Properties.Property[] lstPrpty = rqPrpList[j].getProperty;
               int lp = lstPrpty.Length;
               for (int k = 0; k < lp; k++)
               {
                   if (lstPrpty[k].Name.Equals(lockT))
                   {
                       lstPrpty[k] = relProperty;
                   }
               }
           }
           // The same request object is sent to every server.
           foreach (LicenseServer lserver in licenseServers) 
           {
               requestMap.Add(lserver, req);
           }


           // Stored licenses are captured before sending so they can be compared with what the
           // servers report.
           List<License> licenseList = m_licenseStore.getAllLicenses(m_productDefinition);

           List<Response> responses = sendCheckInRequest(
                       requestMap, Request.Actions.RELEASE_ALL);
               foreach (Response response in responses)
               {

                   resultList.AddRange(processReleaseResponse(response));

               }
               // Any stored license that no server reported is added as a valid Result; licenses
               // that cannot be parsed are logged and skipped.
               if (licenseList != null)
               {
                   foreach (License lass in licenseList)
                   {
                       Boolean ifAvailable = true;
                       foreach (Result innerResult in resultList)
                       {
                           Result result = innerResult;

                           if ((result.getLicense() != null) && (result.getLicense()
                               .RawLicense.Equals(lass.RawLicense)))
                           {
                               ifAvailable = false;
                           }
                       }
                       if(ifAvailable)
                       {
                           FloatingLicense fl= null;
                           try
                            {
                               fl = new FloatingLicense(lass.RawLicense);
                            }
                           catch (Exception e) {
                               LOG.error("releaseAll", e.ToString(), e);
                            continue;
                            }

                            Result result = new Result();
                            result.setValid(true);
                            result.setLicense(fl);
                            FeatureDetails fd = new FeatureDetails();
                            fd.FeatureID = fl.FeatureID;
                            fd.FeatureVersion = fl.FeatureVersion;
                            result.setFeatureDetails(fd);
                            resultList.Add(result);
                        }
                   }
                   // Every stored license of the product is removed, whether or not a server
                   // reported it.
                   m_licenseStore.removeLicense(licenseList,FloatingLicenseStatusManager.LicenseAction.RELEASE_ALL);
               }
               // With no results at all, a single NO_LICENSES_ISSUED failure is returned. Its
               // custom message names the product as PdfId_PdfCurrentVersion followed directly by
               // ProductCode_ProductCurrentVersionStr, for example 12_1.0P_2.
               if (resultList.Count == 0)
               {
                   Result result = new Result();
                   result.setValid(false);
                   ErrorDetails errorDetail = new ErrorDetails();
                   errorDetail.ErrorCode = AutopassNConstants.NO_LICENSES_ISSUED;
                   errorDetail.ErrorMessage = MESSAGES.getMessage(MessageKeys.no_issued_licenses);
                   errorDetail.CustomMessage = MESSAGES.getFormattedMessage(MessageKeys.no_issued_licenses_product,
                       m_productDefinition.PdfId + "_" + m_productDefinition.PdfCurrentVersion +
                       m_productDefinition.ProductCode + "_" + m_productDefinition.ProductCurrentVersionStr);
               result.setErrorDetails(errorDetail);
               resultList.Add(result);
               }

           return resultList;
       }




       public List<Result> releaseAllByProperties(com.hp.autopassn.common.interfaces.Properties reqProperties,
          com.hp.autopassn.common.interfaces.Request.Actions action)
       {
           // Releases licenses using caller-supplied properties and action; unlike releaseAll, it
           // removes from the floating store only the licenses the servers reported as released.
           List<Result> resultList = new List<Result>();
           ICollection<LicenseServer> licenseServers = getLicenseServers();
           // An empty server collection throws ERR_LICENSE_SERVER_NOT_CONFIGURED before anything
           // is built.
           if(licenseServers!=null && licenseServers.Count ==0){

               ErrorDetails err = new ErrorDetails();
               err.ErrorCode = AutopassNConstants.ERR_LICENSE_SERVER_NOT_CONFIGURED;
               String errMsg = MESSAGES.getMessage(MessageKeys.info_ls_not_configured_autodiscover_dissabled);
               err.ErrorMessage = errMsg;
               err.CustomMessage = errMsg;
               AutopassNException ae = new AutopassNException(err);
               throw ae;
           }
           Dictionary<LicenseServer, Request> requestMap
               = new Dictionary<LicenseServer, Request>();

           int lockType = Convert.ToInt32(m_productDefinition.ServerLockType[0]);
           Properties.Property relProperty = null;
           String lockValue = null, lockT = null;

           switch (lockType)
           {
               case AutopassNConstants.LOCK_TYPE_IP_ADDRESS:
                   relProperty = new PropertyImpl(Constants.IP_ADDRESS,
                           new String[] { Constants.WILDCARD_STAR });
                   lockValue = Constants.WILDCARD_STAR;
                   lockT = Constants.IP_ADDRESS;
                   break;

               case AutopassNConstants.LOCK_TYPE_HOST_ADDRESS:
                   relProperty = new PropertyImpl(Constants.DEVICE_ID,
                           new String[] { Constants.ANY });
                   lockValue = Constants.ANY;
                   lockT = Constants.DEVICE_ID;
                   break;

               case AutopassNConstants.LOCK_TYPE_HOST_NAME:
                   relProperty = new PropertyImpl(Constants.HOST_NAME,
                           new String[] { Constants.ANY });
                   lockValue = Constants.ANY;
                   lockT = Constants.HOST_NAME;
                   break;

               case AutopassNConstants.LOCK_TYPE_MAC:
                   relProperty = new PropertyImpl(Constants.MACADDRESS,
                           new String[] { Constants.ANY });
                   lockValue = Constants.ANY;
                   lockT = Constants.MACADDRESS;
                   break;

               default:
                   break;
           }
           // As in releaseAll, m_lock is replaced with a wildcard lock that persists on this
           // handler.
           m_lock = new Lock();
           m_lock.putValue(lockType, lockValue);
           // Sends empty client properties and the caller's properties as the sole custom set; the
           // action string is the one supplied.
           Request req = formreleaseAllRequestWithProp(action.ToString(), new PropertiesImpl(ClientProperties.getEmptyProperties()), reqProperties,
               null);

           foreach (LicenseServer lserver in licenseServers) 
           {
               requestMap.Add(lserver, req);
           }


           // Workers are chosen as release workers regardless of the action passed in.
           List<Response> responses = sendCheckInRequest(
                       requestMap, Request.Actions.RELEASE_ALL);
               foreach (Response response in responses)
               {

                   resultList.AddRange(processReleaseResponse(response));

               }

           // Only valid results that carry a license are removed from the store.
           var activeLicencesToBeDeleted = resultList.Where(result => result.isValid() && result.getLicense() != null).Select(result => result.getLicense()).ToList();
           if (activeLicencesToBeDeleted.Any())
           {
               m_licenseStore.removeLicense(activeLicencesToBeDeleted, FloatingLicenseStatusManager.LicenseAction.RELEASE_ALL);
           }

           if (resultList.Count == 0)
           {
               Result result = new Result();
               result.setValid(false);
               ErrorDetails errorDetail = new ErrorDetails();
               errorDetail.ErrorCode =AutopassNConstants.NO_LICENSES_ISSUED;
               errorDetail.ErrorMessage = MESSAGES.getMessage(MessageKeys.no_issued_licenses);
               errorDetail.CustomMessage = MESSAGES.getFormattedMessage(MessageKeys.no_issued_licenses_product,
                   m_productDefinition.PdfId + "_" + m_productDefinition.PdfCurrentVersion +
                   m_productDefinition.ProductCode + "_" + m_productDefinition.ProductCurrentVersionStr);
               result.setErrorDetails(errorDetail);
               resultList.Add(result);
           }

           return resultList;
       }

       /// <summary>
       /// Wraps an empty release body, with an empty unique id, around the property-based header.
       /// </summary>
       private Request formreleaseAllRequestWithProp(String argActionType, Properties argClientProperties,
           Properties argContextCustomProperties, String[] argPdfileData)
       {
           Request request = getRequestReleaseAllWithProp(argActionType, argClientProperties,
               argContextCustomProperties, argPdfileData);

           ReleaseRequest releaseRequest = new ReleaseRequestImpl();
           ClientRequest clientRequest = new ClientRequestImpl();
           releaseRequest.UniqueID = "";

           clientRequest.ReleaseRequest = releaseRequest;
           request.ClientRequest = clientRequest;

           return request;
       }

       private Request getRequestReleaseAllWithProp(String argAction,
           Properties argClientProperties, Properties argCustomProperties, string[] productDefinition)
       {
           // Same header as getRequestTemplate, except that supplied custom properties are sent
           // alone without the client properties; any exception yields null.
           Request request = new RequestImpl();
           try
           {
               Dictionary<int, List<String>> customLock = new Dictionary<int, List<String>>();
               List<String> serLockType = m_productDefinition.ServerLockType;
               Int32 ii=0;
               foreach (String serverLockType in serLockType)
               {
                   if (Int32.TryParse(serverLockType, out ii))
                   {
                       if (customLock.ContainsKey(ii))
                       {
                           customLock[ii] = m_lock.getValue(ii);
                       }
                       else
                       {
                           customLock.Add(ii, m_lock.getValue(ii));
                       }
                   }
               }
               m_autopassjConfigData = ConfigurationManager.getConfiguration(m_autopassGroup).
                   getAutopassJConfigData();

               request.Action = argAction;
               request.ClientServerTimeDifference = ConfigurationManager.getConfiguration(m_autopassGroup).
                   getConfigurationManager().getClientServerTimeDifference();

               if (productDefinition != null)
               {
                   request.PdfID = com.hp.autopassn.common.util.StringUtils.getIntegerValue(productDefinition[0]);
                   request.PdfCurrentVersion = Convert.ToDecimal(productDefinition[1]).ToString("0.0");
                   request.ProductCode = productDefinition[2];
                   request.ProductVersion = productDefinition[3];
               }
               else
               {
                   request.PdfID = m_productDefinition.PdfId;
                   request.PdfCurrentVersion = m_productDefinition.PdfCurrentVersion.ToString(Constants.APP_DECIMAL_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
                   request.ProductCode = m_productDefinition.ProductCode;
                   request.ProductVersion = m_productDefinition.ProductCurrentVersionStr;
               }
               request.LocaleLanguage = m_autopassjConfigData.getUserDefinedLocale();
               if (argClientProperties != null)
               {
                   request.RequestProperties = new[] { argClientProperties };
               }
               else
               {
                   request.RequestProperties = new[] { ConfigurationManager.getConfiguration(m_autopassGroup).
                   getConfigurationManager().getClientProperties(customLock) };
               }
               if (argCustomProperties != null)
               {
                   request.CustomProperties = new[] { argCustomProperties};
               }
               else
               {
                   request.CustomProperties = new[] { ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getContextCustomProperties(), 
                   ConfigurationManager.getConfiguration(m_autopassGroup).
               getConfigurationManager().getClientProperties(null) };
               }
           }
           catch (Exception )
           {
               request = null;
           }
           return request;
       }

       /// <summary>
       /// Collects the servers to release from: one per distinct host among the stored floating
       /// licenses, plus the configured servers. When the stored licenses name no server every
       /// configured server is used.
       /// </summary>
       private ICollection<LicenseServer> getLicenseServers()
       {
           List<License> currentLicenseList = m_licenseStore.getAllLicenses();

           ICollection<LicenseServer> allLicenseServerList = new HashSet<LicenseServer>();

           ICollection<LicenseServer> autoDiscoveredLicenseServerList = new HashSet<LicenseServer>();
           LicenseServer newLicenseServer = null;
           FloatingLicense fLicense;
           foreach (License currentLicense in currentLicenseList) 
           {

               // Clock-tamper licenses name no server and are skipped.
               if (currentLicense.FeatureID == ClockTamper.CLOCK_TAMPER_FEATURE_ID)
               {
                   continue;
               }
               fLicense = null;

               fLicense = (FloatingLicense)currentLicense;
               newLicenseServer = getLicenseServer(fLicense);

               if (allLicenseServerList.Count == 0)
               {
                   allLicenseServerList.Add(newLicenseServer);
               }
               else {
                   // Hosts are compared as exact strings, so the same machine under a name and an
                   // IP counts twice.
                   Boolean isNewHost = true;
                   foreach (LicenseServer licenseServer in allLicenseServerList) 
                   {
                      if(licenseServer.HostName.Equals(newLicenseServer.HostName)){
                         isNewHost = false;
                         break;
                      }
                   }
                   if (isNewHost)
                   {
                       allLicenseServerList.Add(newLicenseServer);
                   }
               }
           }
           foreach (LicenseServer licenseServer in allLicenseServerList) 
           {
               autoDiscoveredLicenseServerList.Add(licenseServer);
           }

           List<LicenseServer> licenseServersConfigurationManager =
               ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseServerManager().getLicenseServers();
           Boolean newServer = false;

           if (allLicenseServerList.Count == 0)
           {
               
               foreach (LicenseServer licenseServer in licenseServersConfigurationManager)
               {
                   autoDiscoveredLicenseServerList.Add(licenseServer);
               }

           }
           else
           {
               foreach (LicenseServer licenseServer in licenseServersConfigurationManager)
               {
                   newServer = true;
                   foreach (LicenseServer licenseServerA in allLicenseServerList)
                   {
                       try
                       {
                           IPAddress ip1 = IPAddress.Parse(licenseServerA.HostName);
                           IPAddress ip2 = IPAddress.Parse(licenseServer.HostName);
                           if (ip1.Equals(ip2))
                           {
                               newServer = false;
                               break;
                           }
                       }
                       catch (Exception ) { }
                   }
                       if (newServer)
                       {
                           autoDiscoveredLicenseServerList.Add(licenseServer);
                       }
               }
           }
           

           // The result is a HashSet, so servers equal under LicenseServer equality collapse into
           // one.
           return autoDiscoveredLicenseServerList;
       }

       /// <summary>
       /// Wraps an empty release body, with an empty unique id, around the common request template.
       /// </summary>
       private Request formreleaseAllRequest(String argActionType, Properties argClientProperties,
           Properties argContextCustomProperties, String[] argPdfileData)
       {
           Request request = getRequestTemplate(argActionType, argClientProperties,
               argContextCustomProperties, argPdfileData);

           ReleaseRequest releaseRequest = new ReleaseRequestImpl();
           ClientRequest clientRequest = new ClientRequestImpl();
           releaseRequest.UniqueID = "";
          
           clientRequest.ReleaseRequest = releaseRequest;
           request.ClientRequest = clientRequest;

           return request;
       }

       /// <summary>
       /// Turns a release response into Results: a successful ClientResponse with a license gives
       /// one valid Result per distinct license string, and a failed one gives an invalid Result
       /// without feature details.
       /// </summary>
       private List<Result> processReleaseResponse(Response argResponse)
       {
           List<Result> resultList = new List<Result>();

           if (argResponse != null)
           {
               List<ClientResponse> clientResponses = argResponse.ClientResponse;
               List<String> licenses = new List<String>();
               String license = null;
               foreach (ClientResponse clientResponse in clientResponses)
               {
                   if (clientResponse.ClientResponseCode == AutopassNConstants.RESPONSE_SUCCESS)
                   {
                       try
                       {
                           // An empty license list on a successful response leaves the license
                           // variable as it was before.
                           if (clientResponse.Licenses != null && clientResponse.Licenses.Any())
                           {
                               license = clientResponse.Licenses[0];
                           }
                       }
                       catch (Exception) { continue; }
                       if(license != null)
                       {
                           if (!(licenses.Contains(license)))
                           {
                               licenses.Add(license);
                               FloatingLicense floatingLicense = new FloatingLicense(license);
                               Result result = new Result();
                               result.setValid(true);
                               result.setLicense(floatingLicense);
                               FeatureDetails featureDetails = new FeatureDetails();
                               featureDetails.FeatureID = floatingLicense.FeatureID;
                               featureDetails.FeatureVersion = floatingLicense.FeatureVersion;
                               result.setFeatureDetails(featureDetails);
                               resultList.Add(result);
                           }
                       }

                       // A successful response with no license still counts as released for a
                       // feature with license model 7, giving a valid Result without a license.
                       if(license == null){

                           Feature fe = ProductDefinitionUtility.getFeature(
                                           m_productDefinition, clientResponse.FeatureID, clientResponse.FeatureVersion);
                                           if ((fe != null) && (fe.LicenseModel == 7))
                                           {
                                               Result result = new Result();
                                               result.setValid(true);
                                               FeatureDetails featureDetails = new FeatureDetails();
                                               featureDetails.FeatureID = clientResponse.FeatureID;
                                               featureDetails.FeatureVersion = clientResponse.FeatureVersion;
                                               result.setFeatureDetails(featureDetails);
                                               resultList.Add(result);
                                           }
                        }
                   }
                   else
                   {
                       Result result = new Result();
                       result.setValid(false);
                       ErrorDetails errDetails = getErrorDetails(clientResponse.ErrorCode,
                          clientResponse.ErrorMessage, clientResponse.CustomMessage);
                       result.setErrorDetails(errDetails);
                       resultList.Add(result);
                   }
            }
         }
           return resultList;
       }

       /// <summary>
       /// Notify the events listening for floating feature transactions
       /// </summary>
       private void queueFloatingEvent(EventType argEventType,
           List<Result> resultList, Lock argLock)
       {
           // Queues a FloatingEvent, marked as an explicit feature and carrying the given lock,
           // for each license in a valid Result to every event manager of that license's feature
           // that listens to the event type.
           List<License> licenseList = new List<License>();
           foreach (Result result in resultList)
           {
               if (result.isValid())
               {
                   licenseList.Add(result.getLicense());
               }
           }
           int count = 0;
           // Nothing is queued when no result is valid.
           if (licenseList.Count > 0)
           {
               List<AutopassEventManager> autopassEventManage;
               foreach (License license in licenseList)
               {
                   autopassEventManage = com.hp.autopassn.core.config.ConfigurationManager
                       .getConfiguration(m_autopassGroup).getAutopassEventManager(license.FeatureID,
                       license.FeatureVersion);
                   foreach (AutopassEventManager eventManager in autopassEventManage)
                   {
                       if (eventManager.isListeningTo(argEventType)) {
                           String productCode = eventManager.getProductCode();
                           String productVersion = eventManager.getProductVersion();
                           String productDescription = eventManager.getProductDescription();
                           AutopassEvent autopassEvent = new FloatingEvent(argEventType,
                               m_autopassGroup, productCode, productVersion,
                               productDescription, license, license.FeatureID, license.FeatureVersion,
                                        FEATURE_TYPE.EXPLICIT_FEATURE, argLock);
                           eventManager.queueEvent(autopassEvent);
                       }
                   }
                   count++;
               }
           }
       }

       /// <summary>
       /// Notify the events listening for commuter license transactions.The Descriptions/UID based
       /// methods.
       /// </summary>
       private void queueCommuterEvent(EventType argEventType,
           List<License> licenseList, Lock argLock)
       {
           // Same event delivery as queueFloatingEvent, but driven by a license list instead of
           // Results.
           if (licenseList.Count > 0)
           {
               int count = 0;
               List<AutopassEventManager> autopassEventManage;
               foreach (License license in licenseList)
               {
                   autopassEventManage = com.hp.autopassn.core.config.ConfigurationManager
                       .getConfiguration(m_autopassGroup).getAutopassEventManager(license.FeatureID,
                       license.FeatureVersion);
                   foreach (AutopassEventManager eventManager in autopassEventManage)
                   {
                       if (eventManager.isListeningTo(argEventType)) {
                           String productCode = eventManager.getProductCode();
                           String productVersion = eventManager.getProductVersion();
                           String productDescription = eventManager.getProductDescription();
                           AutopassEvent autopassEvent = new FloatingEvent(argEventType,
                               m_autopassGroup, productCode, productVersion,
                               productDescription, license, license.FeatureID, license.FeatureVersion,
                                        FEATURE_TYPE.EXPLICIT_FEATURE, argLock);
                           eventManager.queueEvent(autopassEvent);
                       }
                   }
                   count++;
               }
           }
       }

       /// <summary>
       /// Notify the events listening for insufficient capacity status
       /// </summary>
       /// <param name="resultList"></param>
       private void queueInsufficientCapacity(List<Result> resultList, Lock argLock, List<FeatureDetails> argFeatureDetails, bool argIsExplicit)
       {
           // Queues insufficient-capacity events for failed checkout results with error codes 302
           // through 306. Results are paired with argFeatureDetails by position, so the nth result
           // uses the nth requested feature; licensesAvailable is passed as -1.
           int count = 0;
           int licensesAvailable = -1;


           List<AutopassEventManager> autopassEventManage = null;
           foreach (Result result in resultList)
           {
               if (!result.isValid())
               {
                   Int32 errorCode = result.getErrorDetails().ErrorCode;
                   switch ((int)errorCode)
                   {
                       // For example, results [valid, invalid 303] make the second result use
                       // argFeatureDetails[1], because the counter advances for every result.
                       case 302:
                       case 303:
                       case 304:
                       case 305:
                       case 306:
                            int featureId = 0; String featureVersion = "";
                            int impFeatureId = 0;String impFeatureVersion = "";
                            int requiredCapacity = 0;
                            // Explicit requests report the requested feature; implicit ones report
                            // the requested feature as implicit and the feature named in the
                            // result as explicit.
                            if (argIsExplicit)
                            {
                                 
                                featureId = argFeatureDetails[count].FeatureID;
                                featureVersion = argFeatureDetails[count].FeatureVersion;
                            }
                            else
                            {
                                
                                impFeatureId = argFeatureDetails[count].FeatureID;
                                impFeatureVersion = argFeatureDetails[count].FeatureVersion;
                                featureId = (Int32)result.getFeatureDetails().FeatureID;
                                featureVersion = result.getFeatureDetails().FeatureVersion;

                            }
                            requiredCapacity = argFeatureDetails[count].Capacity;
                            // Implicit requests also get an event sent to the managers of the
                            // implicit feature, before the explicit feature's managers are
                            // notified.
                            if (!argIsExplicit)
                            {
                                autopassEventManage = com.hp.autopassn.core.config.ConfigurationManager
                                    .getConfiguration(m_autopassGroup).getAutopassEventManager(impFeatureId, impFeatureVersion);
                                foreach (AutopassEventManager eventManager in autopassEventManage)
                                {
                                    if (eventManager.isListeningTo(EventType.INSUFFICIENT_CAPACITY)) {
                                        String productCode = eventManager.getProductCode();
                                        String productVersion = eventManager.getProductVersion();
                                        String productDescription = eventManager.getProductDescription();
                                        AutopassEvent insufficientCapacityEvent = new InsufficientCapacityEvent(
                                                EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode,
                                                productVersion, productDescription, impFeatureId, impFeatureVersion,
                                                FEATURE_TYPE.IMPLICIT_FEATURE, requiredCapacity, licensesAvailable, null, argLock);
                                        eventManager.queueEvent(insufficientCapacityEvent);
                                    }
                                }
                            }

                            autopassEventManage = com.hp.autopassn.core.config.ConfigurationManager
                                .getConfiguration(m_autopassGroup).getAutopassEventManager(featureId, featureVersion);
                            foreach (AutopassEventManager eventManager in autopassEventManage)
                            {
                                if (eventManager.isListeningTo(EventType.INSUFFICIENT_CAPACITY)) {
                                    String productCode = eventManager.getProductCode();
                                    String productVersion = eventManager.getProductVersion();
                                    String productDescription = eventManager.getProductDescription();
                                    AutopassEvent insufficientCapacityEvent = new InsufficientCapacityEvent(
                                            EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode,
                                            productVersion, productDescription, featureId, featureVersion,
                                            FEATURE_TYPE.EXPLICIT_FEATURE, requiredCapacity, licensesAvailable, null, argLock);
                                    eventManager.queueEvent(insufficientCapacityEvent);
                                }
                            }

                           break;
                   }
                   // The counter advances for every result, valid or not, keeping positions
                   // aligned with argFeatureDetails.
                   count++;
               }
               else
               {
                   count++;
               }
           }
       }
       #endregion
   }
}
