/*
 * Bit flags, combined with OR, telling whether an item has a parent, children, brothers or occurs.
 */
using System;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    [Flags]
    public enum EvaluationItemFlags
    {
        HasParent = 0x0001,
        HasChild = 0x0002,
        HasBrother = 0x0004,
        HasOccurs = 0x0008,
        SubOccurs = 0x0010
    }
}
