using System;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Base for the front end's handling of access violations raised in native engine calls: the
    /// violation is logged, and the front end is told through RaiseNotification.
    /// </summary>
    public abstract class EngineExceptionHandling : IEngineExceptionHandling
    {
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineExceptionHandling));

        public void ReportException(AccessViolationException ex)
        {
            g_logger.LogError(ex);
            RaiseNotification(ex);
        }

        public abstract void RaiseNotification(AccessViolationException ave);
    }
}
