namespace com.hp.autopassn.exception.core
{
    /// <summary>A usage that exceeds the capacity the overage allows.</summary>
    public class OverageUsageException : AutopassNException
    {
        public OverageUsageException(int argErrorCode, string argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }
    }
}
