/*
 * Fetches instance metadata values over HTTP and caches them by metadata name, so a name read
 * through the cache is requested once until clearMetaData empties it. The constructor turns the
 * base URL into a metadata root that ends in a slash. getMetaData looks the name up in the map
 * and, on a miss, calls getMetaDataContent, which appends the name to that root, sends a GET
 * through an Amazon helper and splits the response body into a list. The typed getters and setters
 * share the same map, so a list given to a setter is later returned without any request.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.common.cf.net;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.common.cloud.amazon
{
	public class AmazonMetaData
	{
	    private static readonly string CLASS = typeof(AmazonCloudImpl).FullName;
	    private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
	    private static Logger LOG = Logger.getLogger(CLASS);
	    
	    /// <summary>
	    /// Cache keyed by metadata name; failed or non-200 fetches are stored here as empty lists
	    /// too, so they count as hits and are not retried until the map is cleared.
	    /// </summary>
	    private Dictionary<string, List<string>> m_metaDataMap = new Dictionary<string,List<string>>();
	    
	    private string m_baseURL = null;
	    
	    /// <summary>
	    /// Root that getMetaDataContent puts in front of every name; it stays null when the
	    /// constructor got a null base URL.
	    /// </summary>
	    private string m_amazonMetaDataURL = null;
	    
	    public AmazonMetaData(string argBaseUrl)
	    {
	        
	        m_baseURL = argBaseUrl;
	        // init has to run here, because every request URL is built from m_amazonMetaDataURL.
	        init();
	        
	    }
	    
	    private void init()
	    {
	        
	        if (m_baseURL != null)
	        {
	            m_amazonMetaDataURL = Amazon.costructAmazonLatestMetaDataURL(m_baseURL);
	            // The slash makes the name its own path segment: a root "x" becomes "x/", so
	            // "ami-id" gives "x/ami-id" instead of "xami-id".
	            if (!m_amazonMetaDataURL.EndsWith("/"))
	            {
	                m_amazonMetaDataURL = m_amazonMetaDataURL + "/";
	            }
	        }
	        
	    }
	    
	    public List<string> getAmazonMachineImageId()
	    {
	        return getMetaData("ami-id");
	    }
	    
	    public void setAmazonMachineImageId(List<string> argAmazonMachineImageId)
	    {
	        // Overwrites any fetched value, so later getAmazonMachineImageId calls return this
	        // list as is, with no request.
	        m_metaDataMap["ami-id"] = argAmazonMachineImageId;
	    }
	    
	    public List<string> getPublicIPv4()
	    {
	        return getMetaData("public-ipv4");
	    }
	    
	    public void setPublicIPv4(List<string> argPublicIPv4)
	    {
	        m_metaDataMap["public-ipv4"] = argPublicIPv4;
	    }
	    
	    public List<string> getProductCode()
	    {
	        return getMetaData("product-codes");
	    }
	    
	    public void setProductCode(List<string> argProductCode)
	    {
	        m_metaDataMap["product-codes"] = argProductCode;
	    }
	    
	    public List<string> getMetaData(string argMetaDataId)
	    {
	        List<string> metaValues = new List<string>();
	        // A null, empty or whitespace name skips the cache lookup and always fetches
	        // "product-codes", which also replaces that name's cached entry.
	        if (!StringUtils.isNullOrWhitespace(argMetaDataId))
	        {
	            
	            if (m_metaDataMap.ContainsKey(argMetaDataId))
	            {
	                // Returns the stored list itself, so any change a caller makes to it shows up
	                // in later calls for the same name.
	                metaValues = m_metaDataMap[argMetaDataId];
	            }
	            else
	            {
	                metaValues = getMetaDataContent(argMetaDataId);
	            }
	        }
	        else
	        {
	            // Assume as PC Metadata, as PC is does not have any Metadata information 
	            metaValues = getMetaDataContent("product-codes");
	        }
	        
	        
	        return metaValues;
	    }
	    
	    private List<string> getMetaDataContent(string argMetaDataId)
	    {
	        List<string> metaValues = new List<string>();
	        
	        Uri url = null;
	        try
	        {
	            url = new Uri(m_amazonMetaDataURL + argMetaDataId);
	        
	            HttpResponse response = processRequest(url);
	        
	            // Only status 200 fills the list; any other status is logged and an empty list is
	            // cached under the name.
	            if(response.StatusCode == 200)
	            {
	                string str = response.ResponseAsString;
	                // Each piece of the body that StringUtils.split returns for the CR LF
	                // separator becomes one entry, in order.
	                string[] values = StringUtils.split(str, "\r\n");
	                int numberofValues = values.Length;
	                for(int index = 0;index < numberofValues; index++)
	                {
	                    metaValues.Add(values[index]);
	                }
	            
	            }
	            else
	            {
	                LOG.error("AmazonMetaData.getMetaDataContent", "Failed getting metadata value:" + url.AbsolutePath);
	            }
	            
	            m_metaDataMap[argMetaDataId] = metaValues;
	        
	        }
	        catch (System.UriFormatException ufe)
	        {
	            // The empty list is cached before throwing, so a second call for the same name
	            // returns it from the cache instead of raising again.
	            m_metaDataMap[argMetaDataId] = metaValues;
	            LOG.error("AmazonMetaData.getMetaDataContent", "Failed constructing Metadata  :" + ufe);
	            ErrorDetails details = new ErrorDetails();
	            details.ErrorCode = 10101;
	            
	            details.ErrorMessage = MESSAGES.getFormattedMessage("info.metadata.access.failed", url != null ? url.AbsolutePath : null, ufe.ToString());
	            
	            details.CustomMessage = "Failed constructing Metadata";
	        
	            throw new CloudException(details);
	        
	        }
	        catch (Exception e)
	        {
	            // Any other failure, including one from the HTTP call, gets the same handling:
	            // cache an empty list, log, and rethrow as a CloudException with the same error
	            // code.
	            m_metaDataMap[argMetaDataId] = metaValues;
	            LOG.error("AmazonMetaData.getMetaDataContent", "Failed constructing Metadata  :" + e);
	            ErrorDetails details = new ErrorDetails();
	            details.ErrorCode = 10101;
	            
	            details.ErrorMessage = MESSAGES.getFormattedMessage("info.metadata.access.failed", url != null ? url.AbsolutePath : null, e.Message);
	            
	            details.CustomMessage = "Failed constructing Metadata";
	        
	            throw new CloudException(details);
	        
	        }
	    
	        return metaValues;
	    }
	    
	    private HttpResponse processRequest(Uri argUrl)
	    {
	        // A new helper is made for every fetch; this class keeps none between requests.
	        Amazon amazon = new Amazon();
	        
	        return amazon.processGetRequest(argUrl);
	        
	    }
	    
	    protected internal void clearMetaData()
	    {
	        // Removes every entry, including lists given through setters, so the next getter for
	        // each name sends a fresh request.
	        m_metaDataMap.Clear();
	    
	    }
	    
	}
}
