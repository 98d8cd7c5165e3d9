/*
 * Bit flags marking an entry as referenced, modified, or both with value 3.
 */
using System;

namespace QuabeVex.COBOL.Garbelio
{
    [Flags]
    public enum DictInfoFlags : int
    {
        Ref = 1,
        Mod = 2,
    }
}
