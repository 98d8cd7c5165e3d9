namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents an Evaluator result with just one single member. This could be a record,
    /// or an 88-level or any such scalar object.
    /// </summary>
    public interface ISingleEvaluationResult : IEvaluationResult
    {
        EvaluationItem Item { get; }

    }
}
