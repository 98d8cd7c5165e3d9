/*
 * Exercises the TCP event sender three ways: the direct QUADARO_DNTCP4 entry with an explicit
 * host, the configured stream through quadaro_ext_tcp given only a port, and a send to a port
 * where nothing listens. Each listener runs on a background task that reads one packet of up to
 * 4108 bytes, replies with a single byte, and returns what it read. The test then checks the
 * header fields as big-endian integers and the data that follows them.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using QuabeVex.COBOL.RuntimeServices;
using QuabeVex.COBOL.RuntimeServices.DataTypes;
using Xunit;

// Job: stream run events over TCP. QUADARO_DNTCP4 sends one event packet (a 12-byte header in
// network order, then the event data) to host:port and waits for the receiver's acknowledgement.
public class TcpEventTests
{
    [Fact]
    public void SendsTheEventPacketToTheListener()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Port 0 gives a free port chosen by the system, and the actual port is passed to the
        // sender.
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Task<byte[]> received = Task.Run(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                // The buffer holds the largest packet: a 12-byte header and 4096 data bytes. A
                // shorter packet ends the loop when the sender closes, leaving the rest zero.
                byte[] packet = new byte[4108];
                int read = 0;
                while (read < packet.Length)
                {
                    int n = stream.Read(packet, read, packet.Length - read);
                    if (n == 0) break;
                    read += n;
                }
                // The single byte is the acknowledgement the sender waits for after writing.
                stream.WriteByte(1);
                return packet;
            }
        });
        try
        {
            using (RunUnit runUnit = new RunUnit())
            using (runUnit.Enter())
            {
                Alphanumeric host = new Alphanumeric(9, "127.0.0.1");
                Alphanumeric data = new Alphanumeric(5, "EVENT");
                // The arguments are the host field and its length 9, the port, event code 1, value
                // 2, then the data and its length 5.
                Assert.Equal(0, runUnit.Call("QUADARO_DNTCP4", host.Reference, 9, port, 1, 2, data.Reference, 5));
            }
            byte[] p = received.Result;
            // The header holds three big-endian ints: 1 and 2 as passed, then 5, the data length.
            Assert.Equal(new byte[] { 0, 0, 0, 1, 0, 0, 0, 2, 0, 0, 0, 5 }, new ArraySegment<byte>(p, 0, 12));
            Assert.Equal("EVENT", Encoding.ASCII.GetString(p, 12, 5));
        }
        finally
        {
            listener.Stop();
        }
    }

    // The configured "host:port" with no host sends to the default host, 127.0.0.1.
    [Fact]
    public void ConfiguredStreamSendsTheEventToTheDefaultHost()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Task<byte[]> received = Task.Run(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                byte[] packet = new byte[4108];
                int read = 0;
                while (read < packet.Length)
                {
                    int n = stream.Read(packet, read, packet.Length - read);
                    if (n == 0) break;
                    read += n;
                }
                stream.WriteByte(1);
                return packet;
            }
        });
        try
        {
            using (RunUnit runUnit = new RunUnit())
            using (runUnit.Enter())
            {
                var stream = (QuabeVex.COBOL.QUADARO.@internal.quadaro_ev_tcp)runUnit.GetInstance(typeof(QuabeVex.COBOL.QUADARO.@internal.quadaro_ev_tcp), true);
                // The field is sized to the text exactly, so no trailing spaces follow the port.
                string address = ":" + port;
                Alphanumeric config = new Alphanumeric(address.Length, address);
                Assert.Equal(0, stream.quadaro_ext_tcp((QuabeVex.COBOL.Program.Reference)config.Reference, address.Length));
                Alphanumeric payload = new Alphanumeric(4096, "RUN");
                // Event code 3 and value 7 go with a 4096-byte payload field that holds only "RUN"
                // at its start.
                Assert.Equal(0, stream.cag(3, 7, (QuabeVex.COBOL.Program.Reference)payload.Reference));
            }
            byte[] p = received.Result;
            // The length field reads 0,0,16,0, which is 4096 in big-endian order (16 × 256), so
            // the whole payload field is sent, not just "RUN".
            Assert.Equal(new byte[] { 0, 0, 0, 3, 0, 0, 0, 7, 0, 0, 16, 0 }, new ArraySegment<byte>(p, 0, 12));
            Assert.Equal("RUN", Encoding.ASCII.GetString(p, 12, 3));
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void NoListenerGivesOne()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // Stopping the listener at once leaves a port number with nothing listening on it, so the
        // connection is refused.
        listener.Stop();
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            Alphanumeric host = new Alphanumeric(9, "127.0.0.1");
            Alphanumeric data = new Alphanumeric(1, "X");
            // The refused connection comes back as return code 1 rather than as an exception.
            Assert.Equal(1, runUnit.Call("QUADARO_DNTCP4", host.Reference, 9, port, 1, 1, data.Reference, 1));
        }
    }
}
