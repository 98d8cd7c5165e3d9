/*
 * Sets up console handling according to a SQLCLRConsoleAttribute style.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    interface IPlatformSQLCLR
    {
        void InitSQLCLRConsole(SQLCLRConsoleAttribute consoleStyle);
    }
}
