using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace QuabeVex.VsCodeDebugProtocol.Tests
{
    /// <summary>
    /// The client side of a session: starts the adapter exe as VS Code does, writes requests as
    /// Content-Length frames and collects the responses and events it writes back.
    /// </summary>
    internal sealed class DapSession : IDisposable
    {
        private readonly Process _process;
        private readonly List<JObject> _messages = new List<JObject>();
        private int _seq;

        public DapSession()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "QuabeVexVsCodeDebugProtocol.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // The runtime stand-in sits in bin/ below the adapter, so COBDIR names the adapter's folder.
            psi.EnvironmentVariables["COBDIR"] = dir;
            _process = Process.Start(psi);
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginErrorReadLine();
            new Thread(Read) { IsBackground = true }.Start();
        }

        public int Send(string command, object arguments = null)
        {
            var request = new JObject { ["seq"] = ++_seq, ["type"] = "request", ["command"] = command };
            if (arguments != null) request["arguments"] = JObject.FromObject(arguments);
            byte[] body = Encoding.UTF8.GetBytes(request.ToString(Newtonsoft.Json.Formatting.None));
            byte[] header = Encoding.ASCII.GetBytes("Content-Length: " + body.Length + "\r\n\r\n");
            var stdin = _process.StandardInput.BaseStream;
            stdin.Write(header, 0, header.Length);
            stdin.Write(body, 0, body.Length);
            stdin.Flush();
            return _seq;
        }

        public JObject Request(string command, object arguments = null)
        {
            int seq = Send(command, arguments);
            return Wait(m => (string)m["type"] == "response" && (int)m["request_seq"] == seq, "response to " + command);
        }

        /// <summary>
        /// Waits for an event. The protocol library holds back an event that the engine's thread
        /// sends while a request is being handled, and sends it when the next request comes in; an
        /// event sent just after the last request's queue was flushed waits there. A client that
        /// sends nothing more would wait for ever, so every two seconds this wait sends a request
        /// that the adapter has no handler for (it answers with an error), as a client's next
        /// request would.
        /// </summary>
        public JObject Event(string name, Func<JObject, bool> where = null, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                try
                {
                    return Wait(m => (string)m["type"] == "event" && (string)m["event"] == name && (where == null || where(m)), name + " event", 2);
                }
                catch (TimeoutException) when (DateTime.Now < end)
                {
                    Send("flushEvents");
                }
            }
        }

        public JObject Wait(Func<JObject, bool> match, string what, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                lock (_messages)
                {
                    var found = _messages.FirstOrDefault(match);
                    if (found != null) return found;
                }
                Thread.Sleep(20);
            }
            throw new TimeoutException("No " + what);
        }

        private void Read()
        {
            var stdout = _process.StandardOutput.BaseStream;
            while (true)
            {
                string header = ReadLine(stdout);
                if (header == null) return;
                if (!header.StartsWith("Content-Length:")) continue;
                int length = int.Parse(header.Substring(15).Trim());
                ReadLine(stdout);
                byte[] body = new byte[length];
                for (int read = 0; read < length;)
                {
                    int n = stdout.Read(body, read, length - read);
                    if (n <= 0) return;
                    read += n;
                }
                lock (_messages) _messages.Add(JObject.Parse(Encoding.UTF8.GetString(body)));
            }
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int c;
            while ((c = stream.ReadByte()) >= 0 && c != '\n')
                if (c != '\r') line.Append((char)c);
            return c < 0 && line.Length == 0 ? null : line.ToString();
        }

        public void Dispose()
        {
            try
            {
                // End of input ends the adapter's protocol loop, and with it the adapter.
                _process.StandardInput.Close();
                if (!_process.WaitForExit(5000)) _process.Kill();
            }
            catch (InvalidOperationException) { }
            catch (IOException) { }
            _process.Dispose();
        }
    }
}
