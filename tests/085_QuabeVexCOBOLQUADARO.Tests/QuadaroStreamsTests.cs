/*
 * Each test drives one output option of a suite run through the shared Run helper, then checks
 * what that option produced: the timings CSV, the text report, the -silkcent XML, the JSON log,
 * the console summary, or the packets sent to a local TCP listener. Run builds the command line
 * from the options, a fresh output folder and the suite assembly. It captures the console while
 * the launcher runs and returns the captured text. Each caller deletes the folder itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using QuabeVex.COBOL.RuntimeServices;
using Xunit;

// The suite runs share the console and the run's external areas with QuadaroRunTests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Jobs: the other result formats and the run's event stream, each from a suite run of 068's
// launcher (quadaro_manmain, entry b) over the two test programs of QuadaroSuitePrograms.cs.
public class QuadaroStreamsTests
{
    /// <summary>
    /// Run hands back the output folder through its out parameter, and the caller must delete it.
    /// The launcher's return code is dropped, since these tests judge the run only by its outputs.
    /// </summary>
    private static string Run(string options, out string outDir)
    {
        outDir = Path.Combine(Path.GetTempPath(), "mfustreams_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(outDir);
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        try
        {
            Console.SetOut(output);
            using (RunUnit runUnit = new RunUnit())
            {
                // The options come first, so an empty options string only leaves a leading space
                // before -outdir.
                runUnit.CommandLine = options + " -outdir:" + outDir + " " + typeof(MFUTADD).Assembly.Location;
                using (runUnit.Enter())
                    runUnit.Call(typeof(quadaro_manmain).Assembly.Location + "!b");
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void Timings_NamesBothTests()
    {
        Run("-timings", out string outDir);
        // The CSV is named from the suite's file name without its extension, plus -timings.csv,
        // inside the output folder.
        string[] lines = File.ReadAllLines(Path.Combine(outDir, Path.GetFileNameWithoutExtension(typeof(MFUTADD).Assembly.Location) + "-timings.csv"));
        Directory.Delete(outDir, true);
        Assert.StartsWith("Test case,Time (ms),Description,Result", lines[0]);
        // TrimEnd allows for padding after the result column.
        Assert.Contains(lines, l => l.StartsWith("MFUT_ADDS,") && l.TrimEnd().EndsWith("Completed - Passed"));
        Assert.Contains(lines, l => l.StartsWith("MFUT_SUBTRACTS,") && l.TrimEnd().EndsWith("Completed - Failed"));
    }

    [Fact]
    public void Report_NamesBothTests()
    {
        Run("-report", out string outDir);
        string[] lines = File.ReadAllLines(Path.Combine(outDir, Path.GetFileNameWithoutExtension(typeof(MFUTADD).Assembly.Location) + ".report.txt"));
        Directory.Delete(outDir, true);
        // The run-count line is matched on its label and on the value 2, not on the spacing
        // between them.
        Assert.Contains(lines, l => l.StartsWith(" Tests run: ") && l.Contains(" : 2"));
        Assert.Contains(lines, l => l.StartsWith(" MFUT_ADDS ") && l.TrimEnd().EndsWith(" : Completed - Passed"));
        Assert.Contains(lines, l => l.StartsWith(" MFUT_SUBTRACTS ") && l.TrimEnd().EndsWith(" : Completed - Failed"));
    }

    [Fact]
    public void Silkcent_NamesBothTests()
    {
        Run("-silkcent", out string outDir);
        string name = Path.GetFileNameWithoutExtension(typeof(MFUTADD).Assembly.Location);
        var xml = System.Xml.Linq.XDocument.Load(Path.Combine(outDir, name + "-silkcent.xml"));
        Directory.Delete(outDir, true);
        var tests = new List<System.Xml.Linq.XElement>(xml.Root.Elements("Test"));
        // Counts are zero-padded to three digits, so two runs read as "002".
        Assert.Equal("002", xml.Root.Element("RunCount").Value);
        Assert.Equal("001", xml.Root.Element("FailureCount").Value);
        // This assertion also fixes the order of the Test elements, with MFUT_ADDS first.
        Assert.Equal(new[] { "MFUT_ADDS", "MFUT_SUBTRACTS" }, tests.ConvertAll(t => t.Attribute("Name").Value));
        Assert.Equal("Passed", tests[0].Element("Status").Value);
        Assert.Contains("expected 5 got 4", tests[1].Element("Incident").Element("Detail").Value);
    }

    // The JSON log that -jsonlog: names gets one record a line for each event.
    [Fact]
    public void JsonLog_RecordsTheRunEvents()
    {
        string log = Path.Combine(Path.GetTempPath(), "mfustreams_" + Guid.NewGuid().ToString("N") + ".json");
        Run("-jsonlog:" + log, out string outDir);
        Directory.Delete(outDir, true);
        string[] lines = File.ReadAllLines(log);
        File.Delete(log);
        // The first line opens the JSON array with the run-start event, number 1.
        Assert.Contains(lines, l => l.StartsWith("[{\"mfu-event-header\":{\"event\":1}}"));
        // MFUT_ADDS, which passes, is logged with final-test-state 2.
        Assert.Contains(lines, l => l.Contains("\"testcasename\":\"MFUT_ADDS\"") && l.Contains("\"final-test-state\":2"));
        Assert.Contains(lines, l => l.Contains("\"testcasename\":\"MFUT_SUBTRACTS\"") && l.Contains("\"failure-message-text\":\"expected 5 got 4\""));
        // The run-end record carries all three counts on one line: two executed, one passed, one
        // failed.
        Assert.Contains(lines, l => l.Contains("\"tests-executed\":2,\"number-of-passes\":1,\"number-of-failed\":1"));
    }

    // The console event handler shows the run's end (event 5) as its summary.
    [Fact]
    public void Console_ShowsTheRunSummary()
    {
        string text = Run("", out string outDir);
        Directory.Delete(outDir, true);
        // Because MFUT_SUBTRACTS fails, the outcome line reads Failed, while the counts show one
        // pass and one failure.
        Assert.Contains(" Test run outcome:         : Failed", text);
        Assert.Contains(" Tests passed:             : 1", text);
        Assert.Contains(" Tests failed:             : 1", text);
    }

    // The run hands its events (its start, each test's end, its end) to the TCP event stream that -tcp: names.
    [Fact]
    public void Tcp_RunEventsReachTheListener()
    {
        // Port 0 lets the system pick a free port; the test reads it back from LocalEndpoint and
        // passes it to -tcp:.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Task<List<byte[]>> received = Task.Run(() =>
        {
            List<byte[]> packets = new List<byte[]>();
            // Each packet arrives on its own connection, so the listener keeps accepting until it
            // has four: run start, two test ends and run end.
            while (packets.Count < 4)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    // 4108 bytes is the 12-byte header plus a 4096-byte event block. Reading stops
                    // early if the sender closes.
                    byte[] packet = new byte[4108];
                    int read = 0, n;
                    while (read < packet.Length && (n = stream.Read(packet, read, packet.Length - read)) > 0)
                        read += n;
                    // The one-byte reply acknowledges the packet before the connection is closed.
                    stream.WriteByte(1);
                    packets.Add(packet);
                }
            }
            return packets;
        });
        try
        {
            Run("-tcp:127.0.0.1:" + port, out string outDir);
            Directory.Delete(outDir, true);
            // The wait is capped at ten seconds, so a run that sends fewer than four events fails
            // the test instead of hanging it.
            Assert.True(received.Wait(10000));
            List<byte[]> p = received.Result;
            // Header fields are big-endian, so event 1 reads as 0,0,0,1. Event 101 comes with each
            // test's end and event 5 with the run's end.
            Assert.Equal(new byte[] { 0, 0, 0, 1 }, new ArraySegment<byte>(p[0], 0, 4));
            Assert.Equal(new byte[] { 0, 0, 0, 101 }, new ArraySegment<byte>(p[1], 0, 4));
            // The test name sits 20 bytes into the event data, in an 80-byte space-padded field.
            Assert.Equal("MFUT_ADDS", Encoding.ASCII.GetString(p[1], 12 + 20, 80).TrimEnd());
            Assert.Equal("MFUT_SUBTRACTS", Encoding.ASCII.GetString(p[2], 12 + 20, 80).TrimEnd());
            Assert.Equal(new byte[] { 0, 0, 0, 5 }, new ArraySegment<byte>(p[3], 0, 4));
            // Run 2, passed 1, failed 1.
            Assert.Equal("000000000000000002000000000000000001000000000000000001", Encoding.ASCII.GetString(p[3], 12 + 18, 54));
        }
        finally
        {
            // Stopping the listener in finally frees the port even when an assertion fails.
            listener.Stop();
        }
    }
}
