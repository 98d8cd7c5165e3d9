/*
 * Carries a remote check-out as one text of six fields joined by DOUBLE_COLON: action,
 * description, features, product code, product version and client properties. getUniqueKey builds
 * and encrypts that text, and remoteCheckOut decrypts it and reads the fields back by position
 * into a Request. The client properties come from the configuration of the group given to the
 * constructor. toPropertyString and toProperties convert between Properties and text, and the
 * client id entry is split from the other entries when reading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.cp;
using com.hp.autopassn.remoteCommuter;

namespace com.hp.autopassn.core.license
{
    using Properties = com.hp.autopassn.common.interfaces.Properties;

    /// <summary>
    /// Remote commuter check-out, for a client that cannot reach the licence server: the client
    /// writes a key (its product, features, description and client properties, protected with the
    /// preferred communication protocol); a connected client turns a key file back into the
    /// check-out request; the check-in file starts with the product and client information.
    /// Properties are written as "name=value" entries separated by RemoteCommuterConstants.SEPERATOR.
    /// </summary>
    public class RemoteCommuterHandler
    {
        /// <summary>
        /// Names the configuration that getProductAndClientInfo reads the client properties from.
        /// </summary>
        private readonly string m_autopassGroup;

        public RemoteCommuterHandler(string argAutopassGroup)
        {
            m_autopassGroup = argAutopassGroup;
        }

        /// <summary>The key of a remote check-out of the features of <c>argFeatureList</c>.</summary>
        public string getUniqueKey(string argCheckOutDescription, List<List<Feature>> argFeatureList, string argAction,
            ProductDefinition argProductDefinition, Lock argLock, Properties argCustomProperties)
        {
            StringBuilder features = new StringBuilder();
            // Features of every group are flattened into one list, so the grouping is lost;
            // remoteCheckOut puts them all into a single group.
            foreach (List<Feature> group in argFeatureList)
            {
                foreach (Feature feature in group)
                {
                    // The separator goes only between entries, so an empty feature list leaves the
                    // features field empty.
                    if (features.Length > 0)
                    {
                        features.Append(RemoteCommuterConstants.FEATURE_SEPERATOR);
                    }
                    // Each entry is ID, version and required capacity joined by PIPE, the three
                    // values remoteCheckOut reads by position.
                    features.Append(feature.FeatureID).Append(RemoteCommuterConstants.PIPE).Append(feature.FeatureVersion)
                        .Append(RemoteCommuterConstants.PIPE).Append(feature.RequiredCapacity);
                }
            }
            // A null description becomes empty so the field keeps its position. The description
            // and the property values must not contain DOUBLE_COLON, because remoteCheckOut splits
            // on it.
            string text = argAction + RemoteCommuterConstants.DOUBLE_COLON + (argCheckOutDescription ?? "")
                + RemoteCommuterConstants.DOUBLE_COLON + features
                + RemoteCommuterConstants.DOUBLE_COLON + getProductAndClientInfo(argProductDefinition, argLock);
            return CommProtocolHelper.encrypt(text, CommunicationProtocolFactory.getPreferredCommunicationProtocolsNames());
        }

        /// <summary>The check-out request that the key in <c>argKeyFile</c> asks for.</summary>
        public Request remoteCheckOut(FileInfo argKeyFile)
        {
            string text = CommProtocolHelper.decrpytToString(File.ReadAllText(argKeyFile.FullName).Trim());
            // StringSplitOptions.None keeps empty fields, so an empty description or feature list
            // still holds its position.
            string[] parts = text.Split(new[] { RemoteCommuterConstants.DOUBLE_COLON }, StringSplitOptions.None);
            // Fewer than six fields throws; any fields after the sixth are ignored.
            if (parts.Length < 6)
            {
                throw new FormatException("The remote commuter key is not complete");
            }
            Groups group = new GroupsImpl();
            // An empty features field yields a group with no features.
            foreach (string entry in parts[2].Split(new[] { RemoteCommuterConstants.FEATURE_SEPERATOR }, StringSplitOptions.RemoveEmptyEntries))
            {
                // An entry with fewer than three values, or with a non-numeric ID or capacity,
                // throws here or in Convert.ToInt32.
                string[] values = entry.Split(RemoteCommuterConstants.PIPE);
                FeatureData featureData = new FeatureDataImpl();
                featureData.FeatureID = Convert.ToInt32(values[0]);
                featureData.FeatureVersion = values[1];
                featureData.Capacity = Convert.ToInt32(values[2]);
                group.Features.Add(featureData);
            }
            CheckOutRequest checkOutRequest = new CheckOutRequestImpl();
            checkOutRequest.UniqueID = "";
            checkOutRequest.Groups = new List<Groups> { group };
            // The request time is when the key file is read, not when the key was made, since the
            // key carries no time.
            checkOutRequest.RequestTime = com.hp.autopassn.util.AutopassNDate.currentTimeMillis();
            checkOutRequest.CheckOutDescription = parts[1];
            ClientRequest clientRequest = new ClientRequestImpl();
            clientRequest.CheckOutRequest = checkOutRequest;
            Request request = new RequestImpl();
            request.Action = parts[0];
            request.ProductCode = parts[3];
            request.ProductVersion = parts[4];
            request.ClientRequest = clientRequest;
            // toProperties with false drops the client id entry, so the request gets every client
            // property except the client id.
            request.RequestProperties = new Properties[] { toProperties(parts[5], false) };
            return request;
        }

        /// <summary>Product code, product version and the client properties, separated by RemoteCommuterConstants.DOUBLE_COLON.</summary>
        public string getProductAndClientInfo(ProductDefinition argProductDefinition, Lock argLock)
        {
            // With no lock, getClientProperties is passed null.
            Properties clientProperties = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(argLock == null ? null : argLock.getLockParamListMap());
            return argProductDefinition.ProductCode + RemoteCommuterConstants.DOUBLE_COLON + argProductDefinition.ProductVersion
                + RemoteCommuterConstants.DOUBLE_COLON + toPropertyString(clientProperties);
        }

        /// <summary>The client id entry of a property string.</summary>
        public Properties getClientId(string argPropertyString)
        {
            return toProperties(argPropertyString, true);
        }

        /// <summary>The entries of a property string other than the client id.</summary>
        public Properties getProperties(string argPropertyString)
        {
            return toProperties(argPropertyString, false);
        }

        private static string toPropertyString(Properties argProperties)
        {
            StringBuilder text = new StringBuilder();
            // Null properties, or a null property list, give an empty string.
            if (argProperties != null && argProperties.getProperty != null)
            {
                foreach (Properties.Property property in argProperties.getProperty)
                {
                    if (text.Length > 0)
                    {
                        text.Append(RemoteCommuterConstants.SEPERATOR);
                    }
                    // Values are joined by commas, so name "a" with values {"x","y"} becomes
                    // "a=x,y"; a null value list gives "a=".
                    text.Append(property.Name).Append('=').Append(string.Join(",", property.Value ?? new string[0]));
                }
            }
            return text.ToString();
        }

        private static Properties toProperties(string argPropertyString, bool argClientIdOnly)
        {
            List<Properties.Property> properties = new List<Properties.Property>();
            // Null input is treated as empty, which gives an empty Properties.
            foreach (string entry in (argPropertyString ?? "").Split(new[] { RemoteCommuterConstants.SEPERATOR }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Only the first '=' splits name from value, so later '=' signs stay in the value.
                int index = entry.IndexOf('=');
                string name = index < 0 ? entry : entry.Substring(0, index);
                // Keeps only the client id entries when argClientIdOnly is true, and only the
                // other entries when it is false; the name match is exact.
                if (name.Equals(Properties.CLIENT_ID) == argClientIdOnly)
                {
                    // "a=x,y" reads back as {"x","y"}, and "a=" reads back as one empty value; an
                    // entry without '=' gets no values.
                    properties.Add(new PropertyImpl(name, index < 0 ? new string[0] : entry.Substring(index + 1).Split(',')));
                }
            }
            return new PropertiesImpl(properties.ToArray());
        }
    }
}
