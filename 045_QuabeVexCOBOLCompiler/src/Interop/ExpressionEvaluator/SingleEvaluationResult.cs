namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents the result of an Evaluator result with just one single member. This could be a record,
    /// or an 88-level or any such scalar object.
    /// </summary>
    public class SingleEvaluationResult : EvaluationResult, ISingleEvaluationResult
    {
    }
}
