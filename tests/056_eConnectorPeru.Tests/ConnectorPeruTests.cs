/*
 * Runs the connector under mono with one pipe-separated argument string and a JAVA_HOME whose
 * bin/java.exe is a script, then checks its exit code and the files written under a temporary
 * root. A successful send exits 0 and files the invoice under the target folder; a rejection or a
 * client that writes only errors exits 30 and leaves its text in Temp/eConnectorPeruError.txt
 * under the root; bad parameters exit 1. Each test builds its root in the constructor and Dispose
 * deletes it.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace eConnectorPeru.Tests
{
    /// <summary>
    /// Runs eConnectorPeru.exe with JAVA_HOME at stubs/SeresWSCli, whose bin/java.exe stands in for
    /// the SERES Java client.
    /// </summary>
    public class ConnectorPeruTests : IDisposable
    {
        // The program keeps its Temp and uploads folders under the first 10 characters of the
        // XML file's folder, so the test root is exactly 10 characters long.
        private readonly string root = "/tmp/p" + Guid.NewGuid().ToString("N").Substring(0, 4);

        public ConnectorPeruTests()
        {
            Directory.CreateDirectory(root + "/in");
            Directory.CreateDirectory(root + "/seres/bin");
            File.WriteAllText(root + "/seres/bin/SeresWSCli-1.0.jar", "");
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private static string Invoice(string senderId)
        {
            // The sender id fills the K="0003" field; the customer name holds both an escaped and
            // a bare ampersand, which the success test shows does not stop the send.
            return "<XMLData><Billing><Global><D K=\"1125\">F001</D><D K=\"8\">123</D><D K=\"0003\">" + senderId + "</D>" +
                   "<D K=\"1148\">6</D><D K=\"1126\">1</D><D K=\"10\">01</D></Global></Billing>" +
                   "<Customer><Code>20999999999</Code><Name>A &amp; B & C</Name></Customer></XMLData>";
        }

        private static int Run(string args, string java = null)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string javaHome = dir;
            while (!Directory.Exists(Path.Combine(javaHome, "stubs/SeresWSCli"))) javaHome = Path.GetDirectoryName(javaHome.TrimEnd('/'));
            // The whole argument string is quoted so its pipes and spaces reach the program as one
            // argument.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "eConnectorPeru.exe") + "\" \"" + args + "\"") { UseShellExecute = false };
            // MONO_IOMAP=all lets mono match paths regardless of case and with backslashes.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The java parameter overrides JAVA_HOME when a test brings its own client script.
            start.EnvironmentVariables["JAVA_HOME"] = java ?? Path.Combine(javaHome, "stubs/SeresWSCli");
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void EnvioSeresLoadsTheInvoiceInTheTestSet()
        {
            File.WriteAllText(root + "/in/f.xml", Invoice("20123456789"));

            Assert.Equal(0, Run("EnvioSeres|1|user|pw|" + root + "/in/f.xml|" + root + "/seres/"));

            // The sent invoice is filed under enviados/T with a name built from the series F001
            // and number 123, and no copy stays in uploads.
            Assert.True(File.Exists(root + "/seres/enviados/T/F001-123.xml"));
            Assert.False(File.Exists(root + "/uploads/F001-123.xml"));
        }

        [Fact]
        public void ARejectionOfSeresIsWrittenToTheErrorFile()
        {
            File.WriteAllText(root + "/in/f.xml", Invoice(""));

            // An empty sender id gives exit code 30 and writes the rejection text with its code
            // E02 to the error file.
            Assert.Equal(30, Run("EnvioSeres|1|user|pw|" + root + "/in/f.xml|" + root + "/seres/"));

            string error = File.ReadAllText(root + "/Temp/eConnectorPeruError.txt");
            Assert.Contains("Falta la identificacion del emisor", error);
            Assert.Contains("Código: E02", error);
        }

        [Fact]
        public void AClientThatWritesOnlyItsErrorStreamEndsInASeresError()
        {
            File.WriteAllText(root + "/in/f.xml", Invoice("20123456789"));
            Directory.CreateDirectory(root + "/java/bin");
            // This client writes only to its error stream and exits 1; the connector still exits
            // 30 and copies that text.
            File.WriteAllText(root + "/java/bin/java.exe", "#!/bin/sh\necho 'Error: no se pudo abrir el almacen' >&2\nexit 1\n");
            Process.Start("chmod", "+x " + root + "/java/bin/java.exe").WaitForExit();

            Assert.Equal(30, Run("EnvioSeres|1|user|pw|" + root + "/in/f.xml|" + root + "/seres/", root + "/java"));

            Assert.Contains("no se pudo abrir el almacen", File.ReadAllText(root + "/Temp/eConnectorPeruError.txt"));
        }

        [Theory]
        [InlineData("EnvioSeres|1||pw|{0}/in/f.xml|{0}/seres/")]
        [InlineData("EnvioX|1|user|pw|{0}/in/f.xml|{0}/seres/")]
        public void RejectedParametersExitWithNoEnoughParameters(string args)
        {
            // An empty user field and an unknown operation name both give exit code 1.
            Assert.Equal(1, Run(string.Format(args, root)));
        }

        [Fact]
        public void MissingFieldsEndInTheExceptionExit()
        {
            // Only three fields are given; the run exits non-zero and the log next to the program
            // holds the index-out-of-range message.
            Assert.NotEqual(0, Run("EnvioSeres|1|user"));

            Assert.Contains("Index was outside", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eConnectorPeruLOG.txt")));
        }
    }
}
