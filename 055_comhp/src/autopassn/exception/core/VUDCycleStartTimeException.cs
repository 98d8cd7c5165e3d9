/*
 * An AutopassNException subtype built only from a custom message, without an error code.
 */
namespace com.hp.autopassn.exception.core
{
    public class VUDCycleStartTimeException : AutopassNException
    {
        public VUDCycleStartTimeException(string argCustomErrorMessage)
            : base(argCustomErrorMessage)
        {
        }
    }
}
