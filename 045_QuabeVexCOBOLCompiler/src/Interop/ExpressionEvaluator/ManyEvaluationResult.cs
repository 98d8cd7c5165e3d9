namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents the result of an result that is a collection of more than one item.
    /// </summary>
    public class ManyEvaluationResult : EvaluationResult, IManyEvaluationResult
    {
    }
}
