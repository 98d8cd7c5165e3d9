using System;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Specifies flags when a <see cref="IEmitter"/> object outputs data.
    /// </summary>
    [Flags]
    public enum EmitterOutputFlags
    {
        /// <summary>
        /// <para>
        /// None
        /// </para>
        /// </summary>
        None = 0
    }
}
