namespace QuabeVex.COBOL.ExpressionEvaluator.Remote
{
    /// <summary>
    /// Logging calls are accepted and dropped.
    /// </summary>
    internal class StubLogger
    {
        internal void LogDebug(string message)
        {
          
        }
    }
}
