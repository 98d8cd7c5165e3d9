namespace QuabeVex.COBOL.Runtime.Common {
    public class RuntimeNamedThreadAllocator : IRuntimeNamedThreadAllocator {

        private IRuntimeNamedThreadAllocator allocator;

        public RuntimeNamedThreadAllocator()
        {
            // A null name is passed on to the platform allocator as is.
            allocator = RuntimePlatform.GetNamedThreadAllocator(null);
        }

        public RuntimeNamedThreadAllocator(string tlsName)
        {
            allocator = RuntimePlatform.GetNamedThreadAllocator(tlsName);
        }

        /// <summary>
        /// Gets the data on the local thread from the allocated memory
        /// </summary>
        /// <returns> The data on that particular thread or null if no data </returns>
        public object GetData()
        {
            return allocator.GetData();
        }

        /// <summary>
        /// Sets the data for the local thread
        /// </summary>
        /// <param name="value"></param>
        public void SetData(object value)
        {
            allocator.SetData(value);
        }
    }
}
