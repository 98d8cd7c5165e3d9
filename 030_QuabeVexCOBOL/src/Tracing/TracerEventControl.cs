using System;

namespace QuabeVex.COBOL.Tracing
{
    [Flags]
    public enum TracerEventControl
    {
        None = 0x0,

        Forced = 0x01,

        Array = 0x02,

        /// <summary>
        /// The event is live (made for output rather than kept as a template).
        /// </summary>
        Active = 0x04,

        /// <summary>
        /// Is64Bit sits at 0x8000, apart from the low bits; Forced | Array gives 0x3.
        /// </summary>
        Is64Bit = 0x8000
    }
}
