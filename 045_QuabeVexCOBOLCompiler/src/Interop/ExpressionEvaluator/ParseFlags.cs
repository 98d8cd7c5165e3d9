/*
 * Bit flags, combined with OR, that steer an evaluation parse through EvaluationContext.Flags. The
 * first group takes one bit each, from 0x1 up to 0x100.
 */
using System;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    [Flags]
    public enum ParseFlags
    {
        InPerformMethod = 0x00000001,
        InStaticMethod = 0x00000002,
        Hex = 0x00000004,
        LocalsArgsOnly = 0x00000008,
        MemberCountOnly = 0x00000010,
        InAnonMethod = 0x00000020,
        InMemoryIL = 0x00000040,
        ResultAsString = 0x00000080,
        NumericHexQuery = 0x00000100,
        // The names 037's evaluation contexts set these flags under.
        None = 0,
        /// <summary>
        /// Each alias reuses its base member's value, so either name sets and tests the same bit;
        /// for example ArgumentsOnly and LocalsArgsOnly are both 0x8.
        /// </summary>
        InstancePerform = InPerformMethod,
        StaticQuery = InStaticMethod,
        NumericHexRadix = Hex,
        ArgumentsOnly = LocalsArgsOnly,
        GetMemberCounts = MemberCountOnly,
        AnonMethod = InAnonMethod,
        /// <summary>
        /// RTEdition and AcceptWs take the next bits after NumericHexQuery (0x100), so they overlap
        /// no other member.
        /// </summary>
        RTEdition = 0x00000200,
        AcceptWs = 0x00000400
    }
}
