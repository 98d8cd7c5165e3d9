using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
using ExpressionTypeFlags = QuabeVex.COBOL.Garbelio.Types.ExpressionTypeFlags;

namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
    /// <summary>
    /// What the debug server said about an operand: the evaluation item, the name it was asked by
    /// and the kind of expression. AsRemote turns it into the form the result provider reads.
    /// </summary>
    internal class ParseOperandResult
    {
        internal ParseOperandResult(EvaluationItem item, string name, ExpressionTypeFlags expressionType)
        {
            Item = item;
            Name = name;
            ExpressionType = expressionType;
            ChildCount = item.ChildCount;
        }

        internal EvaluationItem Item { get; }
        internal string Name { get; }
        internal ExpressionTypeFlags ExpressionType { get; }
        internal int Id => Item.Id;
        internal int ChildCount { get; set; }
        internal bool HasOccurs => (Item.Flags & EvaluationItemFlags.HasOccurs) != 0;
    }

    internal static class PORExtensions
    {
        /// <summary>
        /// The occurs counts become the subscript items, in the 16 slots the remote form holds.
        /// </summary>
        internal static QuabeVex.COBOL.Garbelio.Types.ParseOperandResult AsRemote(this ParseOperandResult por)
        {
            EvaluationItemFlags flags = por.Item.Flags;
            var remote = new QuabeVex.COBOL.Garbelio.Types.ParseOperandResult(por.Id, por.Name,
                (flags & EvaluationItemFlags.HasBrother) != 0, (flags & EvaluationItemFlags.HasChild) != 0,
                (flags & EvaluationItemFlags.HasOccurs) != 0, (flags & EvaluationItemFlags.SubOccurs) != 0,
                (flags & EvaluationItemFlags.HasParent) != 0);
            remote.ChildCount = por.ChildCount;
            remote.ExpressionType = por.ExpressionType;
            int[] subscripts = new int[16];
            int[] occurs = por.Item.OccursCounts;
            int count = occurs != null ? System.Math.Min(occurs.Length, subscripts.Length) : 0;
            for (int i = 0; i < count; i++)
            {
                subscripts[i] = occurs[i];
            }
            remote.SubscriptCount = count;
            remote.SubscriptItems = subscripts;
            return remote;
        }
    }

    /// <summary>
    /// Result of a block parse: 0 when the server gave a result.
    /// </summary>
    internal enum PROCESS_PARSE_ERR
    {
        PPE_OK = 0,
        PPE_ERROR = 1
    }
}
