/*
 * Runs ConnectAzure.exe under mono with one quoted, comma-separated argument and checks the exit
 * code, the folders a run creates and the log file it writes beside the executable. The zip
 * extraction helper is reached by reflection and run against zips built during the test. Each test
 * instance works in its own temp directory, removed in Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Xunit;

namespace ConnectAzure.Tests
{
    public class ConnectAzureTests : IDisposable
    {
        /// <summary>
        /// The log file the program writes is read from this folder too.
        /// </summary>
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "connectazure-" + Guid.NewGuid().ToString("N"));

        public ConnectAzureTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static int Run(string args)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "ConnectAzure.exe") + "\" " + args) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(start))
            {
                // Waits with no time limit, so a run that never exits blocks the test.
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void DownloadStopsAtTheInternetCheckWithConnectionFailed()
        {
            // The check addresses are blanked encrypted literals, so the run ends before Azure.
            Assert.Equal(3, Run("\"release.10,"+ Path.Combine(dir, "unz") + "," + Path.Combine(dir, "dl") + "\""));
            // Both folders named in the argument are created even though the run ends at the
            // connection check.
            Assert.True(Directory.Exists(Path.Combine(dir, "unz")));
            Assert.True(Directory.Exists(Path.Combine(dir, "dl")));
        }

        [Fact]
        public void AFailedProcessStepEndsWithAnErrorCode()
        {
            // A blank unzip folder fails inside the process step; the run must not exit 0.
            Assert.Equal(13, Run("\"release.10, ," + Path.Combine(dir, "dl") + "\""));
        }

        [Fact]
        public void MissingParametersEndWithNoEnoughParameters()
        {
            Assert.Equal(1, Run(""));
            // Only the start of the log is checked, so any text after the result record is
            // ignored.
            Assert.StartsWith("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", File.ReadAllText(Path.Combine(Bin, "ConnectAzureLOG.txt")));
        }

        private static void Extract(string zip, string dest)
        {
            // The assembly is loaded on every call; GetMethod by name alone finds only a public
            // method, and the null target means it is static.
            var modFunction = Assembly.LoadFrom(Path.Combine(Bin, "ConnectAzure.exe")).GetType("ConnectAzure.Modules.ModFunction");
            try
            {
                modFunction.GetMethod("ExtractZipAndOverwrite").Invoke(null, new object[] { zip, dest });
            }
            catch (TargetInvocationException e)
            {
                // The inner exception is rethrown so Assert.Throws sees the helper's own
                // exception, not TargetInvocationException.
                throw e.InnerException;
            }
        }

        private string MakeZip(string entryName, string text)
        {
            // Each zip gets a unique name and holds one entry, whose name is kept exactly as
            // given, "../" included.
            string zip = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".zip");
            // The writer is disposed before the archive, so the entry text is flushed before the
            // zip file is closed.
            using (var a = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var w = new StreamWriter(a.CreateEntry(entryName).Open()))
            {
                w.Write(text);
            }
            return zip;
        }

        [Fact]
        public void ExtractOverwritesFilesInSubfolders()
        {
            string dest = Path.Combine(dir, "dest");
            Directory.CreateDirectory(Path.Combine(dest, "bin"));
            // The old file sits in a subfolder, so extraction must overwrite inside a folder that
            // already exists.
            File.WriteAllText(Path.Combine(dest, "bin", "a.txt"), "old");

            Extract(MakeZip("bin/a.txt", "new"), dest);

            Assert.Equal("new", File.ReadAllText(Path.Combine(dest, "bin", "a.txt")));
        }

        [Fact]
        public void ExtractRefusesEntriesOutsideTheDestination()
        {
            // The entry would land one level above dest, in the test directory; the next line
            // checks that nothing was written there.
            Assert.Throws<InvalidOperationException>(() => Extract(MakeZip("../fuera.txt", "x"), Path.Combine(dir, "dest")));
            Assert.False(File.Exists(Path.Combine(dir, "fuera.txt")));
        }
    }
}
