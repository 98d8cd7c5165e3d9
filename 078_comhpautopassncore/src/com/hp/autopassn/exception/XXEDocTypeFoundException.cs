namespace com.hp.autopassn.exception
{
    /// <summary>A licence or configuration file that holds a document type declaration (refused, as it may carry an XML external entity).</summary>
    public class XXEDocTypeFoundException : AutopassNException
    {
        public XXEDocTypeFoundException(int argErrorCode, string argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }
    }
}
