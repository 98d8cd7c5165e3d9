namespace com.hp.autopassn.exception.core
{
    /// <summary>A value of the tracker store that cannot be read or is not valid.</summary>
    public class TrackerStoreElementValueException : AutopassNException
    {
        public TrackerStoreElementValueException(int argErrorCode, string argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }
    }
}
