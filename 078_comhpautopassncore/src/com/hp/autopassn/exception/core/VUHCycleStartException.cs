/*
 * Carries the error code and messages of a VUH cycle start failure to AutopassNException, with or
 * without a separate base error message.
 */
namespace com.hp.autopassn.exception.core
{
    /// <summary>The VUH usage cycle cannot be started.</summary>
    public class VUHCycleStartException : AutopassNException
    {
        public VUHCycleStartException(int argErrorCode, string argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }

        /// <summary>
        /// Passes the base error message and the custom message to the base class unchanged.
        /// </summary>
        public VUHCycleStartException(int argErrorCode, string argErrorMessage, string argCustomErrorMessage)
            : base(argErrorCode, argErrorMessage, argCustomErrorMessage)
        {
        }
    }
}
