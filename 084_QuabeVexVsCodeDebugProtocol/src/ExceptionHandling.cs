/*
 * Reports an AccessViolationException raised in the engine to the client. RaiseNotification
 * ignores the exception's details and sends the fixed fatal-error string through the adapter given
 * to the constructor.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared.Properties;
namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Handles external exceptions.
    /// </summary>
    public class ExceptionHandling : Debugger.Shared.EngineExceptionHandling
    {
        private readonly DebugAdapter _adapter;

        public ExceptionHandling(DebugAdapter adapter)
        {
            _adapter = adapter;
        }

        public override void RaiseNotification(AccessViolationException ave)
        {
            _adapter.OutputError(DebugStrings.fatalError);
        }
    }
}
