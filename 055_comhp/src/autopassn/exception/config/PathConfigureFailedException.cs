using System;

namespace com.hp.autopassn.exception.config
{

    /// <summary>
    /// <para>
    /// An exception to indicate that the configuring the path at which Autopass instance should be instantiated has failed.
    /// </para>
    /// <para>
    /// A possible reason could be a proper permission not being available on the configured path, or the path not being available at all.
    /// </para>
    /// </summary>
    [Serializable]
    public class PathConfigureFailedException : AutopassNException
    {
       private const long serialVersionUID = 1L;


       /// <summary>
       /// Error code and message are passed through to AutopassNException unchanged.
       /// </summary>
       public PathConfigureFailedException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
       {
       }

       public PathConfigureFailedException(string argCustomErrorMessage) : base(argCustomErrorMessage)
       {
       }

       /// <summary>
       /// Use this form when the caller already holds a filled ErrorDetails describing why the path
       /// could not be configured.
       /// </summary>
       public PathConfigureFailedException(ErrorDetails argErrorDetails) : base(argErrorDetails)
       {
       }

        public override String ToString()
        {
			return base.ToString();
        }

    }
}
