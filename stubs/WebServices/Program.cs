// Stand-in for the web services that the connectors 081 EnvioMail and 075 briteTec call (token,
// mail, e-invoicing, company, balance services). Start: mono WebServices.exe [port...], default
// 5081 (EnvioMail) and 5075 (briteTec).
using System;
using System.Threading;

namespace WebServices
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int[] ports = args.Length > 0 ? Array.ConvertAll(args, int.Parse) : StandInServer.DefaultPorts;
            using (StandInServer server = new StandInServer(ports))
            {
                server.Log = Console.WriteLine;
                server.Start();
                Console.WriteLine("Stand-in web services on 127.0.0.1 ports " + string.Join(", ", ports) + " (Ctrl-C stops)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
