/*
 * Receives AccessViolationException instances for reporting; no other exception type can be
 * passed.
 */
using System;

namespace QuabeVex.Debugger.Shared
{
    public interface IEngineExceptionHandling
    {
        void ReportException(AccessViolationException ex);
    }
}
