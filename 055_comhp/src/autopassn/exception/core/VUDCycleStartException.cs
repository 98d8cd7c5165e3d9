/*
 * An AutopassNException subtype for VUD cycle start failures, built only from an error code plus a
 * custom message.
 */
namespace com.hp.autopassn.exception.core
{
    public class VUDCycleStartException : AutopassNException
    {
        private const long serialVersionUID = -4718811308617260165L;

        public VUDCycleStartException(int argErrorCode, string argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }
    }
}
