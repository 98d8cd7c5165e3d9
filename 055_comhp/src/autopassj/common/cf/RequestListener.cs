namespace com.hp.autopassj.common.cf
{
    /// <summary>
    /// Handles one Operation at a time. init is called before any processRequest.
    /// </summary>
    public interface RequestListener
    {
        void processRequest(Operation argOperation);

            /// <summary>
            /// Get the last modified time of this component
            /// </summary>
        long LastModified
        {
            get;
        }

        void init();
    }
}
