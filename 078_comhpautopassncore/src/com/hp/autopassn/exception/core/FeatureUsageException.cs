namespace com.hp.autopassn.exception.core
{
    /// <summary>A usage of a feature the product definition does not hold.</summary>
    public class FeatureUsageException : AutopassNException
    {
        public FeatureUsageException(int argErrorCode, string argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }
    }
}
