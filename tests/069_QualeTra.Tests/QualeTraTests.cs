/*
 * Tests the display settings of QualeTra. The first test runs the built QualeTra.exe under mono
 * with a display command and reads back Display.cfg; the other tests call DisplayManager directly.
 * Dispose deletes DisplayManager.ConfigPath after each test, so saved settings never carry into
 * the next one.
 */
using System;
using System.Diagnostics;
using System.IO;
using QualeTra.Display;
using Xunit;

namespace QualeTra.Tests
{
    public class QualeTraTests : IDisposable
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        public void Dispose()
        {
            File.Delete(DisplayManager.ConfigPath);
        }

        [Fact]
        public void DisplayGuardarStoresTheDisplayParameters()
        {
            // The five ';' fields after the last '¬' are stored one per line; the third, "3",
            // reads back as Puerto and the fourth, "2", as CantidadLineas.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "QualeTra.exe") + "\" \"display¬guardar¬9600,N,8,1;12;3;2;20\"") { UseShellExecute = false };
            using (var p = Process.Start(start))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }

            Assert.Equal(new[] { "9600,N,8,1", "12", "3", "2", "20" }, File.ReadAllLines(Path.Combine(Bin, "Display.cfg")));
            DisplayConfig cfg = DisplayManager.Load();
            Assert.Equal("3", cfg.Puerto);
            Assert.Equal(2, cfg.CantidadLineas);
        }

        [Fact]
        public void WithoutSavedParametersTheDefaultsApply()
        {
            File.Delete(DisplayManager.ConfigPath);
            Assert.Equal("9600,N,8,1", DisplayManager.Load().Inicializa);
            Assert.Equal(20, DisplayManager.Load().Longitud);
        }

        [Fact]
        public void IncompleteParametersAreRefused()
        {
            // Two fields instead of five throw ArgumentException before anything is written, so no
            // config file is left behind.
            Assert.Throws<ArgumentException>(() => DisplayManager.SaveFromCommand("9600,N,8,1;12"));
            Assert.False(File.Exists(DisplayManager.ConfigPath));
        }

        [Fact]
        public void PrintLineIsFalseWhenThePortCannotBeOpened()
        {
            // A port path that cannot be opened makes PrintLine return false rather than throw.
            DisplayManager.SaveFromCommand("9600,N,8,1;12;/dev/no-such-port;1;20");
            Assert.False(DisplayManager.PrintLine("HOLA"));
        }

        [Fact]
        public void DeleteFileRemovesTheNamedFileFromTheFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "qualetra-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Borrar.txt"), "x");
            // Utils is found by reflection through DisplayManager's assembly, and DeleteFile is
            // invoked as a static method that takes a folder and a file name.
            var deleteFile = typeof(DisplayManager).Assembly.GetType("QualeTra.Utilities.Utils").GetMethod("DeleteFile");

            Assert.True((bool)deleteFile.Invoke(null, new object[] { dir, "Borrar.txt" }));
            Assert.False(File.Exists(Path.Combine(dir, "Borrar.txt")));
            Directory.Delete(dir, true);
        }
    }
}
