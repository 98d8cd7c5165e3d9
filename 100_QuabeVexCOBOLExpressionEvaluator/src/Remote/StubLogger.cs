/*
 * Offers debug, warning and error logging calls with empty bodies, so every message and argument
 * is discarded.
 */
namespace QuabeVex.COBOL.ExpressionEvaluator
{
    internal class StubLogger
    {
        internal void LogDebug(string message)
        {
          
        }

        internal void LogWarn(string message, params object[] args)
        {
        }

        internal void LogError(string message, params object[] args)
        {
        }
    }
}
