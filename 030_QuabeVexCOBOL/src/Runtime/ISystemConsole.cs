/*
 * Console contract with matching members for standard output and the error stream. String writes
 * take a trim flag, object writes take none, each has a line-ending variant, and a single ReadLine
 * handles input.
 */
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    interface ISystemConsole
    {
        void Write(string message, bool trimOutput);

        void WriteLine(string message, bool trimOutput);

        void WriteObject(object message);

        void WriteObjectLine(object message);

        string ReadLine();

        void WriteError(string message, bool trimOutput);

        void WriteErrorLine(string message, bool trimOutput);

        void WriteErrorObject(object message);

        void WriteErrorObjectLine(object message);
    }
}
