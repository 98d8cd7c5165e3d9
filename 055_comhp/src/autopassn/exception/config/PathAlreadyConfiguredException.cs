using System;

namespace com.hp.autopassn.exception.config
{

    /// <summary>
    /// <para>
    ///  An exception to indicate that the configured path at which Autopass instance should be instantiated and to which write permission is available
    ///  is already configured for use be another instance.
    /// </para>
    /// </summary>
    [Serializable]
    public class PathAlreadyConfiguredException : AutopassNException
    {
       private const long serialVersionUID = 1L;


       /// <summary>
       /// Error code and message are passed through to AutopassNException unchanged.
       /// </summary>
       public PathAlreadyConfiguredException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
       {
       }

        public PathAlreadyConfiguredException(string argCustomErrorMessage) : base(argCustomErrorMessage)
       {
       }

       /// <summary>
       /// Use this form when the caller already holds a filled ErrorDetails for a path that another
       /// instance has configured.
       /// </summary>
       public PathAlreadyConfiguredException(ErrorDetails argErrorDetails) : base(argErrorDetails)
       {
       }

        public override String ToString()
        {
             return base.ToString();
        }

    }
}
