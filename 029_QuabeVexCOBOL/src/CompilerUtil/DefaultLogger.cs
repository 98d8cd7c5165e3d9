/*
 * Logger that enables every level and sends each entry, together with _name, to Debug.WriteLine, a
 * call the compiler keeps only in DEBUG builds. GC.KeepAlive keeps the instance reachable until
 * the write returns.
 */
namespace QuabeVex.COBOL.CompilerUtil;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

internal partial class DefaultLogger : BaseLogger
{
    private string _name;

    public override void Log(LogLevel level, int eventid, string logMessage)
    {
        Debug.WriteLine(_name, logMessage);
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsLogging(LogLevel level)
    {
        return true;
    }
}
