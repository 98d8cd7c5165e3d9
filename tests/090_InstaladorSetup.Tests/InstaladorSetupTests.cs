/*
 * Runs the installer under mono as a child process and judges each run from outside, by its exit
 * code, by whether it is still running, or by the first line it sends to a loopback listener given
 * to it as its HTTP proxy. Each test instance gets its own temp directory and listener, made in
 * the constructor and removed in Dispose. Every run receives one quoted "directory,Setup.exe"
 * argument, and flag files written into that directory beforehand pick the path the run takes. One
 * test instead hosts the download window in this process and watches for its message box with a
 * timer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using InstaladorSetup.Forms;
using Xunit;

namespace InstaladorSetup.Tests
{
    public class InstaladorSetupTests : IDisposable
    {
        /// <summary>
        /// A GUID per test instance keeps flag files from one test out of another's run.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "instalador-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Port 0 lets the system choose a free port; Start reads the chosen port back from
        /// LocalEndpoint, which only holds it once the listener has started.
        /// </summary>
        private readonly TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);

        public InstaladorSetupTests()
        {
            Directory.CreateDirectory(dir);
            proxy.Start();
        }

        public void Dispose()
        {
            proxy.Stop();
            Directory.Delete(dir, true);
        }

        private Process Start(string args)
        {
            // UseShellExecute must be false for the EnvironmentVariables set below to reach the
            // child process.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstaladorSetup.exe") + "\" " + args) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // A download goes to the local listener, never out to the network.
            start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port;
            return Process.Start(start);
        }

        /// <summary>Runs with a download in progress and returns the first line it sends, then ends the run.</summary>
        private string DownloadRequest()
        {
            // Writing this flag before the run starts is what puts it on the download path; no
            // Setup.exe is written, so none exists in the directory.
            File.WriteAllText(Path.Combine(dir, "download_in_progress.flag"), "true");
            using (var p = Start("\"" + dir + ",Setup.exe\""))
            {
                try
                {
                    // Only the first connection is accepted; if none arrives within 30 seconds the
                    // assertion fails, and the finally block still ends the process.
                    Task<TcpClient> accept = proxy.AcceptTcpClientAsync();
                    Assert.True(accept.Wait(30000));
                    // Through a proxy an HTTPS request begins with a CONNECT line, so reading one
                    // line is enough to see the host and port.
                    using (TcpClient client = accept.Result)
                        return new StreamReader(client.GetStream()).ReadLine();
                }
                finally
                {
                    // The listener never answers, so the child would keep waiting; killing it
                    // stops it from outliving the test and holding files in the directory that
                    // Dispose deletes.
                    if (!p.HasExited) p.Kill();
                }
            }
        }

        [Fact]
        public void TheInstallerIsDownloadedOverHttps()
        {
            Assert.Equal("CONNECT descargas-instalador.example:443 HTTP/1.1", DownloadRequest());
        }

        [Fact]
        public void ADownloadCutShortResumesOnTheSameMachine()
        {
            // The first run is killed mid-download and leaves behind whatever it wrote; the second
            // run starts from that directory and must still send the same CONNECT line.
            DownloadRequest();
            Assert.Equal("CONNECT descargas-instalador.example:443 HTTP/1.1", DownloadRequest());
        }

        [Fact]
        public void DownloadedSetupOpensTheInstallWindow()
        {
            // With an empty Setup.exe present and no download flag, the run is expected to reach
            // the install window rather than connect to the listener.
            File.WriteAllText(Path.Combine(dir, "Setup.exe"), "");
            using (var p = Start("\"" + dir + ",Setup.exe\""))
            {
                // The window waits for the user; a process still running shows it opened.
                Assert.False(p.WaitForExit(4000));
                // The window never closes by itself, so the process is ended here.
                p.Kill();
            }
        }

        [Fact]
        public void AFailedDownloadTellsTheUser()
        {
            // The host never resolves, so the download fails as on a network error.
            string shown = null;
            // The window is created in this process with a target path inside the temp directory.
            var window = new DownloadWindow(Path.Combine(dir, "Setup.exe"));
            var timer = new Timer { Interval = 200 };
            var waited = Stopwatch.StartNew();
            // Every 200 ms the open forms are scanned; the tick that finds the message box records
            // its title and closes it, and a later tick stops the timer and closes the window,
            // which makes Application.Run return. After 20 seconds with no box the window is
            // closed anyway, shown stays null and the assertion fails instead of hanging.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm") { shown = f.Text; f.Close(); return; }
                if (shown != null || waited.ElapsedMilliseconds > 20000) { timer.Stop(); window.Close(); }
            };
            timer.Start();
            Application.Run(window);
            Assert.Equal("InstaladorSetup - Error", shown);
        }

        [Theory]
        [InlineData("no_mostrar_mas.flag", "true", 2)]
        [InlineData("installed_{0}.flag", "x", 3)]
        [InlineData("postpone_install_{0}.flag", "+", 4)]
        [InlineData("download_lock.flag", "otra-maquina", 5)]
        [InlineData("postpone_download.flag", "+", 6)]
        public void FlagFilesEndTheRunWithTheirExitCode(string flag, string content, int exitCode)
        {
            // "+" becomes a moment one day ahead, written with the default local format, so the
            // postpone flags hold a date still in the future.
            if (content == "+") content = DateTime.Now.AddDays(1).ToString();
            // The {0} placeholder takes the machine name; names without it are written unchanged.
            File.WriteAllText(Path.Combine(dir, string.Format(flag, Environment.MachineName)), content);
            using (var p = Start("\"" + dir + ",Setup.exe\""))
            {
                Assert.True(p.WaitForExit(30000));
                Assert.Equal(exitCode, p.ExitCode);
            }
        }

        [Fact]
        public void MissingParametersEndWithNoEnoughParameters()
        {
            // With no argument at all the run ends at once with exit code 1.
            using (var p = Start(""))
            {
                p.WaitForExit();
                Assert.Equal(1, p.ExitCode);
            }
        }
    }
}
