using System;

namespace QuabeVex.COBOL.Runtime.SEE
{
    /// <summary>
    /// Flags denoting shared memory properties.
    /// </summary>
    [Flags]
    public enum SharedMemoryFlags : int
    {
        /// <summary>
        /// Denotes no properties.
        /// </summary>
        None                    = 0,

        /// <summary>
        /// Shared memory is mapped to main frame memory.
        /// </summary>
        MapToMainframe          = 0x1
    }
}
