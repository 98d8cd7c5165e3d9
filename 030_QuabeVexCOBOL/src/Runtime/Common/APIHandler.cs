namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Base class for runtime API support
    /// </summary>
    [System.CLSCompliant(false)]
    public class APIHandler : RuntimeErrors
    {
        /// <summary>
        /// Carries no state of its own; API classes derive from it to reach the runtime error
        /// support in RuntimeErrors.
        /// </summary>
        public APIHandler()
        {
        }
    }
}
