/*
 * Tests PelriRa in two ways. The first loads its assembly in-process and shows the message form
 * with a generated image. The second runs it under mono to check that it exits with code 0 when it
 * has no image to show.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PelriRa.Tests
{
    public class PelriRaTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void MessageWindowShowsTheImageAtItsSize()
        {
            // A 120 by 80 bitmap under a unique temp name; the form's client area is expected to
            // match those pixel sizes.
            string image = Path.Combine(Path.GetTempPath(), "pelrira-" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(120, 80)) bmp.Save(image);
            try
            {
                var assembly = Assembly.LoadFrom(Path.Combine(Bin, "PelriRa.exe"));
                // The static field rutaImagen on PelriRa.Program is set by reflection before the
                // form is created.
                assembly.GetType("PelriRa.Program").GetField("rutaImagen").SetValue(null, image);
                using (var form = (Form)Activator.CreateInstance(assembly.GetType("PelriRa.frmMensaje")))
                {
                    form.Show();
                    Assert.Equal(new Size(120, 80), form.ClientSize);
                    form.Close();
                }
            }
            finally
            {
                File.Delete(image);
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("7")]
        public void WithoutAnImageTheProgramEndsAtOnce(string args)
        {
            // No argument, or a key (Imagen7) that names no file: no window, exit code 0.
            using (var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "PelriRa.exe") + "\" " + args) { UseShellExecute = false }))
            {
                // The 30-second limit makes a hung window fail the test instead of stalling it.
                // The exit code is read only once WaitForExit has returned true.
                Assert.True(p.WaitForExit(30000));
                Assert.Equal(0, p.ExitCode);
            }
        }
    }
}
