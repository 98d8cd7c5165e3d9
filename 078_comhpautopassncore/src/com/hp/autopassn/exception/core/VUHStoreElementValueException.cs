namespace com.hp.autopassn.exception.core
{
    /// <summary>A value of the VUH tracking store that cannot be read or is not valid.</summary>
    public class VUHStoreElementValueException : AutopassNException
    {
        public VUHStoreElementValueException(int argErrorCode, string argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }
    }
}
