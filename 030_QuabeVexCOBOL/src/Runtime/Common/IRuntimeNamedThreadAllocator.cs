namespace QuabeVex.COBOL.Runtime.Common {
    /// <summary>
    ///Interface that allows runtime to create thread locals beyond the scope of any single runtime object
    /// </summary>
    public interface IRuntimeNamedThreadAllocator {
        /// <summary>
        /// Gets the named thread local store for this thread
        /// </summary>
        object GetData();
        
        /// <summary>
        /// Stores the value for the calling thread only.
        /// </summary>
        void SetData(object value);
    }

}
