using System.Linq;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Four packed bytes; the order must match the native structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 4)]
    [ComVisible(false)]
    public struct ExpressionTypeAttribs
    {
        public byte familyFlags;    /* whether the length is known */
        public byte sectionType;    /* Data Definition section that this symbol is from */
        public byte pointerType;    /* What sort of memory pointer */
        public byte expressionType;  /* Whether its data, a condition name or a file definition */
                                    
    }
}
