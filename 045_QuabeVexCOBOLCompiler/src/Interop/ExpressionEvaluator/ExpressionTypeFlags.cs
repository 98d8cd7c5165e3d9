/*
 * Bit flags, combined with OR, that EvaluationResult carries about its expression.
 */
using System;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    [Flags]
    public enum ExpressionTypeFlags
    {
        Modifiable = 0x0001,
        Boolean = 0x0002,
        SideEffects = 0x0004
    }
}
