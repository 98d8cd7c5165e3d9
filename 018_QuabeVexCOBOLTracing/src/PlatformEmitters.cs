/*
 * Supplies the fixed set of platform emitters (text, binary, IDE debugger and event log), each
 * built on the same consolidated tracing object, plus a helper that appends a held role id in
 * parentheses to an event's command line.
 */
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Tracing
{
    public class PlatformEmitters
    {
        static private string g_roleId;

        static PlatformEmitters()
        {
        }
        
        public static string GetCommandLine(TracerEvent info)
        {
            return g_roleId != null ? $"{info.CommandLine} ({g_roleId})" : info.CommandLine;
        }
        
        public static IEmitter[] GetPlatformEmitters(IConsolidatedTracing consolidatedTracing)
        {
            return new IEmitter[] {
						new TextEmitter(consolidatedTracing),
						new BinaryEmitter(consolidatedTracing),
						new IdeEmitter(consolidatedTracing),
                        new EventlogEmitter(consolidatedTracing) // Win32 only
                    };
        }
    }

}
