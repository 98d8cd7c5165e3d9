/*
 * An AutopassNException subtype whose only constructor takes an error code and a custom message,
 * both passed unchanged to the base class.
 */
namespace com.hp.autopassn.exception.core
{
    public class VUDStoreElementValueException : AutopassNException
    {
        private const long serialVersionUID = -5741515782817798974L;
        /// <summary>VUD Store Element Value exception constructor</summary>
        public VUDStoreElementValueException(int argErrorCode, string argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }
    }
}
