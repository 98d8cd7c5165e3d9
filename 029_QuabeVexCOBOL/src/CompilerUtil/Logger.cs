/*
 * Logger that enables a level when its value, compared as an unsigned integer, is at least
 * _traceLevel.
 */
namespace QuabeVex.COBOL.CompilerUtil;
using System.Runtime.InteropServices;

internal partial class Logger : BaseLogger
{
    private LogLevel _traceLevel;
    private uint _traceHandle;
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsLogging(LogLevel level)
    {
        return (uint)level >= (uint)_traceLevel;
    }
}
