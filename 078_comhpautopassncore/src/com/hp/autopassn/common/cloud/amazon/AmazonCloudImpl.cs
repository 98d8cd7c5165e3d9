/*
 * Answers questions about the Amazon instance this process runs on by handing each one to a single
 * AmazonMetaData object built in the constructor. Most getters pass a fixed metadata key, such as
 * "local-ipv4", "mac" or "hostname", and return the list that comes back. refresh calls
 * clearMetaData on that same object. Several members are aliases: getDeviceId and getInstanceId
 * both read "instance-id", and getAmazonInstanceID and getAmazonMachineImageID route through
 * getInstanceId and getTemplateId.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.common.util;

namespace com.hp.autopassn.common.cloud.amazon
{
    /// <summary>
    /// The Amazon instance this process runs on, as its metadata service describes it. The service
    /// address is the property AmazonCloudConstants.AMAZON_METADATA_URL, else the standard one.
    /// </summary>
    public class AmazonCloudImpl : AmazonCloud
    {
        /// <summary>
        /// Built once and shared by every getter and by getAmazonMetaData.
        /// </summary>
        private readonly AmazonMetaData m_metaData;

        public AmazonCloudImpl(Properties argProperties)
        {
            // A null Properties object is treated the same as a missing key.
            string baseUrl = argProperties == null ? null : argProperties.getProperty(AmazonCloudConstants.AMAZON_METADATA_URL);
            // A blank or whitespace-only value counts as unset, e.g. "  " leads to
            // AMAZON_BASE_URL.
            if (StringUtils.isNullOrWhitespace(baseUrl))
            {
                baseUrl = AmazonCloudConstants.AMAZON_BASE_URL;
            }
            m_metaData = new AmazonMetaData(baseUrl);
        }

        public List<string> getMachineIPAddress() { return m_metaData.getMetaData("local-ipv4"); }

        /// <summary>
        /// Reads the same key as getInstanceId, so the device ID is always the instance ID.
        /// </summary>
        public List<string> getDeviceId() { return m_metaData.getMetaData("instance-id"); }

        public List<string> getMacAddress() { return m_metaData.getMetaData("mac"); }

        public List<string> getProductCodes() { return m_metaData.getProductCode(); }

        public List<string> getMetaData(string argMetaDataID) { return m_metaData.getMetaData(argMetaDataID); }

        public List<string> getHostName() { return m_metaData.getMetaData("hostname"); }

        public List<string> getInstanceId() { return m_metaData.getMetaData("instance-id"); }

        public List<string> getTemplateId() { return m_metaData.getAmazonMachineImageId(); }

        public CloudType getCloudType() { return CloudType.AMAZON; }

        /// <summary>
        /// Whatever clearMetaData discards applies to every getter, because they all share
        /// m_metaData.
        /// </summary>
        public void refresh() { m_metaData.clearMetaData(); }

        /// <summary>An instance with product codes runs a predefined (marketplace) image; any other brings its own licence.</summary>
        public DEPLOYMENT_TYPE getDeploymentType()
        {
            List<string> productCodes = getProductCodes();
            // A null or empty list gives BYOL; any list holding at least one code gives
            // PREDIFINED.
            return productCodes != null && productCodes.Count > 0 ? DEPLOYMENT_TYPE.PREDIFINED : DEPLOYMENT_TYPE.BYOL;
        }

        public List<string> getElasticIP() { return m_metaData.getPublicIPv4(); }

        public List<string> getAmazonInstanceID() { return getInstanceId(); }

        public List<string> getAmazonMachineImageID() { return getTemplateId(); }

        public AmazonMetaData getAmazonMetaData() { return m_metaData; }
    }
}
