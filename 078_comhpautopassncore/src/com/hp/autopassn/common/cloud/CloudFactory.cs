using com.hp.autopassn.common.cloud.amazon;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.common.cloud
{
	/// <summary>
	/// Holds the single process-wide Cloud instance. The static fields are not synchronized.
	/// </summary>
	public class CloudFactory
	{
	    private static readonly string CLASS = typeof(CloudFactory).FullName;

	    private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

	    private static Logger LOG = Logger.getLogger(CLASS);

	    private static Properties s_cloudProperties = null;

	    private static Cloud s_cloud = null;

	    /// <summary> Initializes the Cloud
	    /// 
	    /// </summary>
	    /// <param name="argProperties">
	    /// </param>
	    public static void initializeCloud(Properties argProperties)
	    {
	        s_cloudProperties = argProperties;

	        // Every call replaces the shared instance with a new AmazonCloudImpl, discarding any
	        // earlier one and its state.
	        s_cloud = new AmazonCloudImpl(s_cloudProperties);

	    }

	    /// <summary> Returns the working instance of Cloud
	    /// 
	    /// </summary>
	    public static Cloud getCloud()
	    {
	        return getCloud(false);
	    }

	    /// <summary> Returns the working instance of Cloud. It can also be used for refreshing Cloud instance<br/>
	    /// The refresh parameter can be passed as true if Cloud instance needs to be refreshed.
	    /// 
	    /// </summary>
	    /// <param name="argRefresh">       
	    /// If true this refers the cloud instance is to be refreshed. 
	    /// If false this refers the request to return the cloud instance.
	    /// </param>
	    /// <returns> 
	    /// Returns the instance of Cloud type if available<br/>
	    /// If the instance is not available the return type would be null
	    /// </returns>
	    public static Cloud getCloud(bool argRefresh)
	    {
	        // Before initializeCloud or setCloud the result is null; callers must check for it.
	        if (s_cloud != null)
	        {
	            // Refresh happens on the shared instance in place, so all holders of it see the
	            // refreshed data.
	            if (argRefresh)
	            {
	                s_cloud.refresh();
	            }
	        }
	        else
	        {
	            LOG.debug("CloudFactory.getCloud()", MESSAGES.getMessage("info.cloud.not.initialized"));
	        }
	        return s_cloud;
	    }
	    
	    /// <summary>
	    /// Lets subclasses inject any Cloud, bypassing the properties stored by initializeCloud.
	    /// </summary>
	    protected static void setCloud(Cloud argCloud)
	    {
	        s_cloud = argCloud;
	    }
	}
}
