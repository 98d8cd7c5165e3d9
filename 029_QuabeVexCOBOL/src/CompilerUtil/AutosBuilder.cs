using System;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CompilerUtil
{
    public partial class AutosBuilder
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe AutosBuilder()
        {
            // Starts uninitialised, with no native builder attached.
            _bInitialized = false;
            _pMFAutosBuilder = null;
        }


        /// <summary>
        /// Callback to indicate a handled exception has been detected. The exception is logged
        /// and kept as the exception raised during the parse.
        /// </summary>
        /// <param name="e">Exception object to be kept</param>
        public void HandleException(Exception e)
        {
            g_logger.LogError(e);
            _ExceptionDuringParse = e;
        }

        #region "Private/Protected"

        private static ILogger g_logger = LogFactory.GetLogger("MF.IDE.NATIVE.AutosBuilder");

        private Exception _ExceptionDuringParse;
        private bool _bInitialized;
        #endregion "Private/Protected"
    }
}
