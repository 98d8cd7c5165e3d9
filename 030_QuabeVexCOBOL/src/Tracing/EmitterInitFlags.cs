using System;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Specifies flags when a <see cref="IEmitter"/> object is initialized.
    /// </summary>
    [Flags]
    public enum EmitterInitFlags
    {
        /// <summary>
        /// <para>
        /// None
        /// </para>
        /// </summary>
        None = 0
    }
}
