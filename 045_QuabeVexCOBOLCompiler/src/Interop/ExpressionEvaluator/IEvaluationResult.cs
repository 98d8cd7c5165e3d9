namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents an object wrapping the native Evaluator result struct.
    /// </summary>
    public interface IEvaluationResult
    {
        /// <summary>
        /// MemberCount counts children and is separate from the number of Items.
        /// </summary>
        ExpressionTypeFlags ExpressionTypeFlags { get; }
        int MemberCount { get; }
        byte[] CompiledExpression { get; }

    }
}
