using System;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    /// <summary>
    /// Exception filter helper for the work list: the exception is reported to the debugger and
    /// then handled by the caller.
    /// </summary>
    internal static class ExpressionEvaluatorFatalError
    {
        internal static bool ReportNonFatalException(Exception exception, Func<Exception, bool> report)
        {
            report(exception);
            return true;
        }
    }
}
