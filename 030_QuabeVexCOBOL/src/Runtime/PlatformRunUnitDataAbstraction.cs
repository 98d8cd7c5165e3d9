using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Provides plaform specific run unit data operations for SetupEnv
    /// </summary>
    public abstract class PlatformRunUnitDataAbstraction
    {
        /// <summary>
        /// External data references kept for each run unit.
        /// </summary>
        internal abstract Reference[] SolbenorExternalData { get; set; }
    }
}
