using System.IO;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// An interface to allow emitter to be "known" by the MultiProcFile type
    /// We prefer to do this rather than (say) allowing all emitters to know
    /// about MultiProcFiles since this keeps the system more layered and reduces
    /// the risks involved in undertaking change.
    /// </summary>
    interface IMultiProcFileEmitter
    {
        /// <summary>
        /// CreateFileName builds the name for the current generation, using CurrGeneration for
        /// $(GEN).
        /// </summary>
        string CreateFileName(TracerEvent info);
        /// <summary>
        /// SwitchGenerationFile closes the current output and opens the file for newGen using the
        /// given mode.
        /// </summary>
        void SwitchGenerationFile(int newGen, FileMode fileMode, TracerEvent data);
        int CurrGeneration { get; set; }
        FileMode FileMode { get; set; }
        FileShare FileShare { get; set; }
        int MaxGeneration { get; set; }
    }
}
