using System;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Specifies flags when a <see cref="IEmitter"/> object is deinitialized.
    /// </summary>
    [Flags]
    public enum EmitterDeinitFlags
    {
        /// <summary>
        /// <para>
        /// None
        /// </para>
        /// </summary>
        None = 0,

        /// <summary>
        /// Process termination using C9POST or similar.
        /// </summary>
        ProcessTermination = (1 << 0),

        /// <summary>
        /// Terminated with STOP RUN.
        /// </summary>
        StopRun = (1 << 1),

        /// <summary>
        /// The application domain is ending (not the whole process).
        /// </summary>
        AppDomainTermination = (1 << 2),

        // the spellings the tracing parts use for the end of the runtime
        DueToRuntimeTermination = ProcessTermination,
        TERMINATION = ProcessTermination | AppDomainTermination
    }
}
