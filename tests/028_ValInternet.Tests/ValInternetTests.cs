/*
 * Exercises the ValInternet program in two ways. One test runs it as a separate mono process and
 * judges it by exit code. The other tests load ValInternet.exe into the test process and reach its
 * static members through reflection. The Program type is resolved once per test process, so static
 * fields that one test sets keep their values for later code in the same process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

namespace ValInternet.Tests
{
    public class ValInternetTests
    {
        /// <summary>
        /// Resolved when the class is first used. If ValInternet.exe is not in the test output
        /// folder, LoadFrom throws and each test that reads Program fails with it.
        /// </summary>
        private static readonly Type Program = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValInternet.exe")).GetType("ValInternet.Program");

        [Fact]
        public void UndecryptableAddressesEndWithConnectionFailed()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValInternet.exe");
            using (var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(3, p.ExitCode);
            }
        }

        [Fact]
        public void DeleteFileDeletesTheFileInTheFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "valinternet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "old.txt"), "x");
            Type utils = Program.Assembly.GetType("ValInternet.Utilities.Utils");
            // DeleteFile takes the folder and the file name as separate arguments and is expected
            // to answer true once the file is gone.
            Assert.True((bool)utils.GetMethod("DeleteFile").Invoke(null, new object[] { dir, "old.txt" }));
            Assert.False(File.Exists(Path.Combine(dir, "old.txt")));
            // A non-recursive delete throws if old.txt were still there, so this line also checks
            // that the folder was left empty.
            Directory.Delete(dir);
        }

        [Theory]
        [InlineData(200, true)]
        [InlineData(404, false)]
        public void HttpWebRequestCheckIsTrueOnlyForOk(int status, bool expected)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:7391/");
            listener.Start();
            try
            {
                // Serves exactly one request with the status under test and closes the response;
                // the program's check has to be pointed at this prefix to reach it.
                Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    ctx.Response.StatusCode = status;
                    ctx.Response.Close();
                });
                // Sets the static fields by reflection, pointing the check at the local listener
                // with a 5000 ms timeout; they stay set for the rest of the process.
                Program.GetField("UrlVerificar").SetValue(null, "http://127.0.0.1:7391/");
                Program.GetField("Timeoutg").SetValue(null, 5000);
                Assert.Equal(expected, (bool)Program.GetMethod("CheckInternetConnectionHttpWebRequest").Invoke(null, null));
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
