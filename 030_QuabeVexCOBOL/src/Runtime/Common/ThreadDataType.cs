namespace QuabeVex.COBOL.Runtime.Common
{
    internal enum ThreadDataType
    {
        // ORDER IS IMPORTANT: This list is
        //       used as index when constructing
        //       arrays of configuration options.
        STATIC,         // subsection_is_static
        /// <summary>
        /// DYNAMIC is 1; add new members after it to keep existing indexes.
        /// </summary>
        DYNAMIC,        // subsection_is_dynamic
    }
}
