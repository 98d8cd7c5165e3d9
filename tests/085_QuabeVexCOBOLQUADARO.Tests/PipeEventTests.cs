/*
 * Checks that the named-pipe event stream delivers one event to a reader. A background task acts
 * as the pipe server, while the test sets up the stream and sends one event inside a run unit. The
 * task reads until it has all 4108 bytes or the pipe closes, answers with one byte, and hands the
 * bytes back for the header and payload checks.
 */
using System;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;
using QuabeVex.COBOL.RuntimeServices;
using QuabeVex.COBOL.RuntimeServices.DataTypes;
using Xunit;

// Job: stream run events over a named pipe. quadaro_ext_pipe names the runner's pipe; each event
// goes out as a 12-byte header (code, value, 4096) and the 4096-byte payload.
public class PipeEventTests
{
    [Fact]
    public void SendsTheEventToTheNamedPipe()
    {
        // A fresh GUID in the name keeps this pipe from clashing with a pipe from another run.
        string name = "mfupipe_" + Guid.NewGuid().ToString("N");
        using (NamedPipeServerStream server = new NamedPipeServerStream(name, PipeDirection.InOut))
        {
            Task<byte[]> received = Task.Run(() =>
            {
                server.WaitForConnection();
                // 4108 is the 12-byte header plus the 4096-byte payload.
                byte[] message = new byte[4108];
                int read = 0;
                while (read < message.Length)
                {
                    int n = server.Read(message, read, message.Length - read);
                    if (n == 0) break;
                    read += n;
                }
                // The single byte answers the event once the whole message has been read.
                server.WriteByte(0);
                server.Flush();
                return message;
            });
            using (RunUnit runUnit = new RunUnit())
            using (runUnit.Enter())
            {
                var stream = (QuabeVex.COBOL.QUADARO.@internal.quadaro_ev_dnpipe)runUnit.GetInstance(typeof(QuabeVex.COBOL.QUADARO.@internal.quadaro_ev_dnpipe), true);
                Alphanumeric pipe = new Alphanumeric(80, name);
                Assert.Equal(0, stream.quadaro_ext_pipe((QuabeVex.COBOL.Program.Reference)pipe.Reference, 80));
                Alphanumeric payload = new Alphanumeric(4096, "RUN");
                Assert.Equal(0, stream.bzq(3, 7, (QuabeVex.COBOL.Program.Reference)payload.Reference));
            }
            // Result blocks until the server task returns, so the checks below see the whole
            // event.
            byte[] m = received.Result;
            // BitConverter reads the header in the machine's own byte order: code 3, then value 7,
            // then payload length 4096.
            Assert.Equal(3, BitConverter.ToInt32(m, 0));
            Assert.Equal(7, BitConverter.ToInt32(m, 4));
            Assert.Equal(4096, BitConverter.ToInt32(m, 8));
            Assert.Equal("RUN", Encoding.ASCII.GetString(m, 12, 3));
        }
    }
}
