using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CompilerUtil
{
    /// <summary> This class provides the ability to parse a program and extract the necessary information required by the CompilerService to populate the model. Separates Model information based on Class/Method/Property or File/Top Level Program
    /// </summary>
    public partial class ModelBuilder
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe ModelBuilder()
        {
            // Starts uninitialised, with no native builder attached.
            _bInitialized = false;
            _pMFASTBuilder = null;
        }

        #region "Private/Protected"
        private bool _bInitialized;

        /// <summary>
        /// Logger shared by all ModelBuilder instances.
        /// </summary>
        private static ILogger g_logger = LogFactory.GetLogger("MF.IDE.NATIVE.ModelBuilder");
        #endregion "Private/Protected"
    }
}
