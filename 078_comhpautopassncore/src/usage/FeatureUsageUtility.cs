using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.host;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.xml;

using IPAddressImpl = System.Net.IPAddress;
using MetricsLock = com.hp.autopassn.core.license.Lock;
using XmlSerializer = System.Xml.Serialization.XmlSerializer;

namespace com.hp.autopassn.core.usage
{
    using Assembly = System.Reflection.Assembly;


    /// <summary>
    /// Class that holds utility methods for Feature Use functionality
    /// </summary>

    using MessageSource = com.hp.autopassn.common.message.MessageImpl;
    using MessageFactory = com.hp.autopassn.common.message.MessageFactory;
    using usage = com.draroro.autopass.pas.core.client.beans.usage;
    using responseFeatureUsage = com.draroro.autopass.pas.core.client.beans.responseFeatureUsage;

    /// <summary>
    /// Shared helpers for usage: node type, lock checks and filling, input validation, and XML
    /// conversion.
    /// </summary>
    public class FeatureUsageUtility
    {

        /// <summary>
        /// Stores the Assembly instance of this class.
        /// </summary>
        private static readonly Assembly PACKAGE;

        /// <summary>
        /// Stores the Class name of this class.
        /// </summary>
        private static readonly string CLASS;

        /// <summary>
        /// Stores the MessageSource of AutopassN.
        /// </summary>
        private static MessageSource MESSAGES;

        /// <summary>
        /// Logs messages from the class to the configured logs.
        /// </summary>
        private static Logger LOG;

        /// <summary>
        /// Filled once by the static initialiser. If the lookup fails, the list stays empty and the
        /// host name stays null.
        /// </summary>
        private static readonly List<string> hostIpAddressList;
        private static string hostName;
        /// <summary>
        /// Static initialization block.
        /// </summary>
        static FeatureUsageUtility()
        {
            hostIpAddressList = new List<string>();
            hostName = null;
            PACKAGE = typeof(AutopassN).Assembly;
            CLASS = typeof(FeatureUsageUtility).FullName;
            MESSAGES = MessageFactory.getMessageSource();

            LOG = Logger.getLogger(CLASS);

            // Runs when the type is first used, so host lookup failures are swallowed at that
            // point and never reach callers.
            initHostDetails();

        }

        /// <summary>
        /// Provides the node type from the given product definition
        /// </summary>
        /// <param name="argProdDef"> product definition object  </param>
        /// <returns> node type </returns>
        public static int determineNodeType(ProductDefinition argProdDef)
        { 
            List<string> nodeTypeStrList = argProdDef.getNodeType();
            // Only the first node type of the product definition is used. An empty list throws.
            return Convert.ToInt32( nodeTypeStrList[0]);
        }

        /// <summary>
        /// Checks if the given lock has a unique value for given node type or not
        /// </summary>
        /// <param name="nodeType">  node type </param>
        /// <param name="argLock"> the lock object </param>
        /// <param name="argShouldCheckForWildCard"> bool flag to check if the lock value is wildcarded </param>
        private static void checkLockValue(int nodeType, MetricsLock argLock, bool argShouldCheckForWildCard)
        {
            List<string> lockValuesList = argLock.getValue(nodeType);
            string errMsg;
            // The lock must hold exactly one value for the node type; a missing or multi-valued
            // lock raises error 8028.
            if (lockValuesList == null || lockValuesList.Count != 1)
            {
                errMsg = MESSAGES.getFormattedMessage("exception.unique.lock.value.not.specified", nodeType);
                LOG.debug("FeatureUsageUtility.determineFeatureUsageLockValue", errMsg);
                throw new AutopassNException(8028, errMsg);
            }

            if (argShouldCheckForWildCard)
            {
                string lockStr = lockValuesList[0];
                // Because && binds tighter than ||, "*" is rejected only for IP locks, while "any"
                // is rejected for every node type.
                if (nodeType == (int)NodeType.IP && lockStr.Contains("*") || lockStr.Equals("any"))
                {
                    errMsg = MESSAGES.getFormattedMessage("exception.wildcarded.lock.value.specified.use.feature", lockStr, nodeType);
                    LOG.debug("FeatureUsageUtility.determineFeatureUsageLockValue", errMsg);
                    throw new AutopassNException(8028, errMsg);
                }
            }
        }


        /// <summary>
        /// Update the lock object from the user based on NODETYPE attribute of the PD
        /// </summary>
        /// <param name="argLock">the lock object which will be used for computing </param>
        /// <param name="nodeType">  node type </param>
        /// <returns> the updated lock object </returns>
        private static MetricsLock checkForEmptyLock(MetricsLock argLock, int nodeType)
        {
            MetricsLock updatedLock = argLock;
            List<string> lockValuesList = argLock.getValue(nodeType);
            // checkLockValue has already ensured exactly one value, so index 0 exists.
            string lockStr = lockValuesList[0];
            if (lockStr == null || lockStr.Length == 0)
            {
                // A new lock is built instead of changing the caller's lock. It carries only the
                // filled-in node type.
                updatedLock = new MetricsLock();
                if (nodeType == (int)NodeType.IP)
                {
                    // Puts every filtered local IP address into the lock, which may be an empty
                    // list if the lookup failed.
                    updatedLock.putValue((int)NodeType.IP, hostIpAddressList);
                }
                else if (nodeType == (int)NodeType.GN)
                {
                    updatedLock.putValue((int)NodeType.GN, hostName);
                }
                else
                {
                    string errMsg = MESSAGES.getFormattedMessage("exception.empty.lock.value.specified", nodeType);
                    LOG.debug("FeatureUsageUtility.checkAndPopulateEmptyLock",errMsg);
                    throw new AutopassNException(8028, errMsg);             
                }
            }
            return updatedLock;
        }

        /// <summary>
        /// Initializes IP address and hostname
        /// </summary>
        private static void initHostDetails()
        {
            Host host = new Host();
            try
            {
                List<IPAddressImpl> hostIpAddressImpls = host.getFilteredLocalHostInetAddresses();
                hostName = host.HostName;
                foreach (IPAddressImpl hostIpAddressImpl in hostIpAddressImpls)
                {
                    hostIpAddressList.Add(hostIpAddressImpl.ToString());
                }
            }
            catch (IPAddressException)
            {
            }
        }

        /// <summary>
        /// Process the lock before using it.
        /// </summary>
        /// <param name="argNodeType">  node type </param>
        /// <param name="argLock"> the lock object </param>
        /// <param name="argShouldCheckForWildCard"> bool flag to check if the lock value is wildcarded </param>
        /// <returns> the updated lock </returns>
        public static Lock checkAndProcessLock(int argNodeType, MetricsLock argLock, bool argShouldCheckForWildCard)
        {
            Lock updatedLock;
            // Validation must come first, because checkForEmptyLock reads index 0 without
            // checking.
            checkLockValue(argNodeType, argLock, argShouldCheckForWildCard);
            updatedLock = checkForEmptyLock(argLock, argNodeType);

            return updatedLock;
        }


        /// <summary>
        /// Feature usage needs a positive id, a version that is not blank, and a metric value of
        /// zero or more. Each failure raises error 18100.
        /// </summary>
        public static void validateMandatoryFeatureUsageParameters(int argFeatureID, string argFeatureVersion, double argMetricValue)
        {
            string methodName = "validateMandatoryFeatureUsageParameters()";
            ErrorDetails errDetails;
            string msg;
            if (!(argFeatureID > 0))
            {
                errDetails = new ErrorDetails();
                errDetails.ErrorCode = 18100;
                msg = MESSAGES.getMessage("error.use.feature.id.invalid");
                errDetails.ErrorMessage = msg;
                LOG.info(methodName, msg);
                throw new AutopassNException(errDetails);
            }

            if (StringUtils.isNullOrWhitespace(argFeatureVersion))
            {
                errDetails = new ErrorDetails();
                errDetails.ErrorCode = 18100;
                msg = MESSAGES.getMessage("error.use.feature.version.invalid");
                errDetails.ErrorMessage = msg;
                LOG.info(methodName, msg);
                throw new AutopassNException(errDetails);
            }

            if (argMetricValue < 0)
            {
                errDetails = new ErrorDetails();
                errDetails.ErrorCode = 18100;
                msg = MESSAGES.getMessage("error.use.metric.value.invalid");
                errDetails.ErrorMessage = msg;
                LOG.info(methodName, msg);
                throw new AutopassNException(errDetails);
            }
        }

        /// <summary>
        /// Custom usage needs a metric name that is not blank and a metric value of zero or more.
        /// Each failure raises error 18100.
        /// </summary>
        public static void validateMandatoryCustomUsageParameters(string argMetricName, double argMetricValue)
        {
            string methodName = "validateMandatoryCustomUsageParameters()";
            ErrorDetails errDetails;
            string msg;
            if (StringUtils.isNullOrWhitespace(argMetricName))
            {
                errDetails = new ErrorDetails();
                errDetails.ErrorCode = 18100;
                msg = MESSAGES.getMessage("error.use.metric.name.invalid");
                errDetails.ErrorMessage = msg;
                LOG.info(methodName, msg);
                throw new AutopassNException(errDetails);
            }

            if (argMetricValue < 0)
            {
                errDetails = new ErrorDetails();
                errDetails.ErrorCode = 18100;
                msg = MESSAGES.getMessage("error.use.metric.value.invalid");
                errDetails.ErrorMessage = msg;
                LOG.info(methodName, msg);
                throw new AutopassNException(errDetails);
            }

        }

        public static string getXmlStringUsageRequest(usage argUsageObj)
        {
            XmlSerializer serializer = APXmlSerializerFactory.Instance.getXmlSerializer( argUsageObj.GetType());
            string requestUsageXmlStr = null;

            using (MemoryStream stream = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)))
                {
                    // The writer is not flushed before ToArray, so the buffered bytes may not yet
                    // be in the stream.
                    serializer.Serialize(writer, argUsageObj);

                    byte[] arrByte = stream.ToArray();

                    // The UTF8 encoding used by the writer emits no byte order mark, so the
                    // string starts with the XML text itself.
                    requestUsageXmlStr = Encoding.UTF8.GetString(arrByte);
                }
            }

            return requestUsageXmlStr;
        }

        /// <summary>
        /// Generates the responseUsage object from the xml string.
        /// </summary>
        public static responseFeatureUsage getUsageResponseFromXMLString(string objXMLStr)
        {
            XmlSerializer serializer = APXmlSerializerFactory.Instance.getXmlSerializer(typeof(responseFeatureUsage));

            responseFeatureUsage someObject = (responseFeatureUsage)serializer.Deserialize(new StringReader(objXMLStr));

            return someObject;            
        }

        /// <summary>
        /// Generates the responseUsage object from the stream.
        /// </summary>
        public static responseFeatureUsage getUsageResponseFromStream(Stream objStream)
        {
            responseFeatureUsage obj = null;

            XmlSerializer serializer = APXmlSerializerFactory.Instance.getXmlSerializer( typeof(responseFeatureUsage));

            obj = (responseFeatureUsage)serializer.Deserialize(objStream);

            return obj;
        }
    }

}
