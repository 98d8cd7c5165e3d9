/*
 * Runs a chain of continuations over a DkmWorkList. A routine stored with ContinueWith is run by
 * Execute, and that routine may store the next one, so Execute keeps going until none is left.
 * Exceptions accepted by the non-fatal error filter are passed to the onException callback.
 */
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.Runtime;
using System;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    /// <summary>
    /// A work-list wrapper that adds continuations.
    /// It also captures and reports fatal errors.
    /// </summary>
    internal class WorkList
    {
        internal readonly DkmWorkList _innerWorkList;
        private readonly CompletionRoutine<Exception> _onException;
        /// <summary>
        /// Holds at most one pending routine; a second ContinueWith before Execute runs replaces
        /// the first.
        /// </summary>
        private CompletionRoutine _completionRoutine;

        internal WorkList(DkmWorkList workList, CompletionRoutine<Exception> onException)
        {
            _innerWorkList = workList;
            _onException = onException;
        }

        internal void ContinueWith(CompletionRoutine completionRoutine)
        {
            _completionRoutine = completionRoutine;
        }

        internal void Execute()
        {
            while (_completionRoutine != null)
            {
                var routine = _completionRoutine;
                // Cleared before the call so the routine can queue its successor with
                // ContinueWith. If it queues nothing, the loop ends.
                _completionRoutine = null;
                try
                {
                    // An exception is caught only when the reporting filter returns true; the
                    // filter runs before the stack unwinds, and otherwise the exception leaves
                    // Execute. After a caught exception, the loop continues only if the failed
                    // routine had already queued a successor.
                    routine();
                }
                catch (Exception exception) when (ExpressionEvaluatorFatalError.ReportNonFatalException(exception, DkmComponentManager.ReportCurrentNonFatalException))
                {
                    _onException(exception);
                }
            }
        }

        internal delegate void CompletionRoutine();
        internal delegate void CompletionRoutine<TResult>(TResult result);
    }
}
