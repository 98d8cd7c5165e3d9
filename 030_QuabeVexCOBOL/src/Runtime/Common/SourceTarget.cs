using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// One decoded operand descriptor of an intermediate-code instruction: the data item, its
    /// type, length and scale, and for edited items the edit string.
    /// </summary>
    internal class SourceTarget
    {
        internal uint st_type;
        internal uint st_len;
        internal int st_start;
        internal Reference st_ref;
        internal int st_align;
        internal int st_digits;
        internal Reference st_edesc;
        internal int st_elen;
        internal int st_mod;
    }
}
