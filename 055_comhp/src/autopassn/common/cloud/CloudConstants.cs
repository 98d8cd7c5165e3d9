namespace com.hp.autopassn.common.cloud
{

    /// <summary>
    /// Common Cloud constants
    /// </summary>
    
    public class CloudConstants
    {
        
        /// <summary>
        /// Configures the application for the respective cloud type (EC2, Azure, etc.)
        /// </summary>
        public const string CLOUD_TYPE = "com.hp.autopass.cloud.type";

        /// <summary>
        /// Configures the agent or server to use AmazonCloudService.
        /// </summary>
        public const string AMAZON_CLOUD = "Amazon";
        
    }
}
