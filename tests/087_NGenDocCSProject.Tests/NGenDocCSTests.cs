using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace NGenDocCSProject.Tests
{
    public class NGenDocCSTests
    {
        /// <summary>
        /// The form decrypts the List &amp; Label licence when it is built; the key is a
        /// placeholder, so the run ends there, before any parameter is read. Needs a display
        /// (xvfb-run).
        /// </summary>
        [Fact]
        public void RenderingEndsAtTheLicenceDecryption()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NGenDocCS.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" /tmp/F001.XML,P,0,/tmp/a/b/c.lst,1,1,,N,")
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (Process p = Process.Start(start))
            {
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();

                Assert.NotEqual(0, p.ExitCode);
                Assert.Contains("at NGenDoc.Utilities.AesEncryptor.Decrypt", error);
                Assert.Contains("at NGenDocCSProject.NGenDocCS.InitializeCustomComponents", error);
            }
        }

        [Fact]
        public void TheExportedPdfOfALowercaseXmlFileDoesNotTakeTheXmlName()
        {
            // The form is not built: building it stops at the licence decryption.
            var form = (NGenDocCSProject.NGenDocCS)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(NGenDocCSProject.NGenDocCS));
            GC.SuppressFinalize(form);

            Assert.Equal("F001.PDF", form.ObtieneNombreArchivo(@"S:\TEMP\F001.xml"));
        }
    }
}
