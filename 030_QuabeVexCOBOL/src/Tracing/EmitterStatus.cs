using System;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Defines properties for <see cref="IEmitter"/> objects.
    /// </summary>
    [Flags]
    public enum EmitterStatus
    {
        /// <summary>
        /// <para>
        /// None
        /// </para>
        /// </summary>
        None = 0,

        /// <summary>
        /// <para>
        /// Initialized
        /// </para>
        /// </summary>
        Initialized = 0x1,

        // the spellings the emitter parts use
        INITIALISED = Initialized,
        EmitterInitialised = Initialized,
        NOT_INITIALISED = None,
        NotInitialised = None,
        STATUS_DEINIT = None
    }
}
