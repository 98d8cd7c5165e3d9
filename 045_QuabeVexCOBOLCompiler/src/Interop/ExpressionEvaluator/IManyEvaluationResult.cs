using System.Collections.Generic;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents an Evaluator result that is a collection of more than one item.
    /// </summary>
    public interface IManyEvaluationResult : IEvaluationResult
    {
        IList<EvaluationItem> Items { get; set; }

    }
}
