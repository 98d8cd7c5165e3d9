using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    /// <summary>
    /// The JSON-RPC contract of "dncobol debug-server": the compiler's expression-evaluator and
    /// symbol-helper operations, served over the process's standard streams.
    /// </summary>
    public interface IDebugServer : IExpressionEvaluator, ISymbolHelper
    {
    }
}
