namespace QuabeVex.COBOL.MFLANG
{
    /// <summary>
    /// Deliberately memberless; exists only to be referenced and instantiated.
    /// </summary>
    public class LangResources
    {
    
        /// <summary>
        /// Creates a new instance of <code>LangResources</code> .
        /// </summary>
        public LangResources()
        {
        }

    }
}
