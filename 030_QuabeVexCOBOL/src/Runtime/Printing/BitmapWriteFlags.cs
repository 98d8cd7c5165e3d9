using System;

namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// Flags controlling how a bitmap is written.
    /// </summary>
    [Flags]
    public enum BitmapWriteFlags
    {
        /// <summary>
        /// Flags combine by OR; FixAspect | UseXY gives 0x101.
        /// </summary>
        FixAspect = 0x1,
        FixAspectCenter = 0x2,
        UseXY = 0x100,

        // the names the printing module (093) uses
        PD_KEEPASPECT = FixAspect,
        PD_CENTERBITMAP = FixAspectCenter,
        PD_BITMAPABSOLUTE = UseXY
    }
}
