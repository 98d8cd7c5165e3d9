using System.Threading.Tasks;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents the set of operations which can be performed by .NET Evaluation
    /// queries, which are general purpose queries on variables and anything that
    /// could be considered an expression.
    /// </summary>
    public interface IExpressionEvaluator
    {
        /// <summary>
        /// Every operation takes the concrete EvaluationContext, not IEvaluationContext. Any other
        /// implementation of the interface cannot be passed in.
        /// </summary>
        Task<EvaluationResult> QueryExpressionAsync(EvaluationContext context);
        Task<EvaluationResult> AssignExpressionAsync(EvaluationContext context);
        Task<EvaluationResult> QueryDereferenceAsync(EvaluationContext context);
        Task<EvaluationResult> QueryChildrenAsync(EvaluationContext context);
        Task<EvaluationResult> QueryBrothersAsync(EvaluationContext context);
        Task<EvaluationResult> QueryElementsAsync(EvaluationContext context);
        Task<EvaluationResult> QueryLocalsAsync(EvaluationContext context);
        Task<EvaluationResult> QueryMembersAsync(EvaluationContext context);
        /// <summary>
        /// Returns a bare count and no EvaluationResult, so errors cannot be carried in an item
        /// Message.
        /// </summary>
        Task<int> QueryMembersCountAsync(EvaluationContext context);
    }
}
