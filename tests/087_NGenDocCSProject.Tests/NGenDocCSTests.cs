using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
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

        [Fact]
        public void HalfLetterPrintingChangesOnlyThePaperFormatLinesOfTheTemplate()
        {
            var form = (NGenDocCSProject.NGenDocCS)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(NGenDocCSProject.NGenDocCS));
            GC.SuppressFinalize(form);
            MethodInfo reemplazar = typeof(NGenDocCSProject.NGenDocCS).GetMethod("ReemplazarTexto", BindingFlags.NonPublic | BindingFlags.Instance);
            string tx = Path.GetTempFileName();
            try
            {
                File.WriteAllText(tx, "ForcePaperFormat=True\nPaperFormat=9\nPaperFormat.cx=12240\nPaperFormat.cy=15840\nWidth=9\n");

                // The steps ImprimeDocumento takes on the template copy, for a half-letter paper 256 of 12240 x 7920.
                string[] arrPaper = form.BuscarPaperFormat(tx).Split('|');
                reemplazar.Invoke(form, new object[] { tx, "ForcePaperFormat=True", "ForcePaperFormat=False" });
                reemplazar.Invoke(form, new object[] { tx, arrPaper[0], "PaperFormat=256" });
                reemplazar.Invoke(form, new object[] { tx, arrPaper[2], "PaperFormat.cy=7920" });

                Assert.Equal("ForcePaperFormat=False\nPaperFormat=256\nPaperFormat.cx=12240\nPaperFormat.cy=7920\nWidth=9\n", File.ReadAllText(tx));
            }
            finally
            {
                File.Delete(tx);
            }
        }
    }
}
