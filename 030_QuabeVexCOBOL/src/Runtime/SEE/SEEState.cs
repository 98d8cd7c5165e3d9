using System;

namespace QuabeVex.COBOL.Runtime.SEE
{
    /// <summary>
    /// Denotes the SEE state of the current thread.
    /// </summary>
    [Flags]
    public enum SEEState : int
    {
        /// <summary>
        /// Flags, so Server | Container (3) marks a thread as both.
        /// </summary>
        None = 0,

        Server = 1,

        Container = 2
    }
}
