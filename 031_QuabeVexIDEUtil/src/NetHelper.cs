using System;
using System.Net;
using System.Net.Sockets;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Helper class for all things network.
    /// </summary>
    public static class NetHelper
    {
        /// <summary>
        /// Indicates whether a connection can be made to the specified host and port.
        /// </summary>
        /// <param name="address">The address, cannot be null.</param>
        /// <param name="port">The port to test.</param>
        /// <param name="maxWait">The maximum amount of time to wait.</param>
        /// <returns>Returns true if the connection can be made within the max wait time, else false.</returns>
        public static bool CanConnectTo(string address, int port, TimeSpan maxWait)
        {
            try
            {
                // Every address the name resolves to is passed to BeginConnect. A failed
                // resolution ends in the catch block.
                var entry = new IPHostEntry { AddressList = Dns.GetHostAddresses(address) };
                if (entry != null)
                {
                    using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP))
                    {
                        var asyncResult = socket.BeginConnect(entry.AddressList, port, null, null);
                        // Waits at most maxWait. The result is true only if the connect finished
                        // and succeeded in that time. Disposing the socket ends a connect still in
                        // progress.
                        asyncResult.AsyncWaitHandle.WaitOne(maxWait);

                        return asyncResult.IsCompleted && socket.Connected;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged as a warning and reported as false.
                g_Logger.LogWarn(ex, "Connecting to {0}:{1}.", address, port);
            }
            return false;
        }

        /// <summary>
        /// Indicates whether a connection can be made to the specified host and port.
        /// </summary>
        /// <param name="address">The address, cannot be null.</param>
        /// <param name="port">The port to test.</param>
        /// <param name="maxWait">The maximum amount of time to wait.</param>
        /// <returns>Returns true if the connection can be made within the max wait time, else false.</returns>
        public static bool CanConnectTo(IPAddress address, int port, TimeSpan maxWait)
        {
            try
            {
                using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP))
                {
                    var asyncResult = socket.BeginConnect(address, port, null, null);
                    asyncResult.AsyncWaitHandle.WaitOne(maxWait);

                    return asyncResult.IsCompleted && socket.Connected;
                }
            }
            catch (Exception ex)
            {
                g_Logger.LogWarn(ex, "Connecting to {0}:{1}.", address, port);
            }
            return false;
        }

        private static ILogger g_Logger = LogFactory.GetLogger(typeof(NetHelper));
    }
}
