// Stand-in for the compiler's "dncobol" program. Only "dncobol debug-server" is served: the
// JSON-RPC expression-evaluator server on standard input and output (see DebugServer.cs).
using System;
using Nerdbank.Streams;
using StreamJsonRpc;

namespace DncobolStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0 || args[0] != "debug-server")
            {
                Console.Error.WriteLine("usage: dncobol debug-server");
                return 1;
            }
            var stream = FullDuplexStream.Splice(Console.OpenStandardInput(), Console.OpenStandardOutput());
            var rpc = JsonRpc.Attach(stream, new DebugServer());
            rpc.Completion.Wait();
            return 0;
        }
    }
}
