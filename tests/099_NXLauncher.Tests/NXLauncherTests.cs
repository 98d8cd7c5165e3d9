/*
 * Checks that NXLauncher opens a file with the program registered for its extension. The
 * constructor writes a shell script that echoes its arguments into out.txt and registers it under
 * ClassesRoot as the open command for .nxltest. Dispose removes both keys and the directory. The
 * tests call the launcher's non-public Main in this process through reflection and read out.txt to
 * see what the script received.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace NXLauncher.Tests
{
    public class NXLauncherTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "nxlauncher-" + Guid.NewGuid().ToString("N"));

        public NXLauncherTests()
        {
            Directory.CreateDirectory(dir);
            // The program registered for .nxltest writes the arguments it gets into out.txt.
            string opener = Path.Combine(dir, "open.sh");
            File.WriteAllText(opener, "#!/bin/sh\necho \"$@\" > \"" + Path.Combine(dir, "out.txt") + "\"\n");
            // The script must be executable for the launcher to start it.
            System.Diagnostics.Process.Start("chmod", "+x \"" + opener + "\"").WaitForExit();
            using (var ext = Registry.ClassesRoot.CreateSubKey(".nxltest")) ext.SetValue("", "NXLauncherTest.File");
            using (var cmd = Registry.ClassesRoot.CreateSubKey(@"NXLauncherTest.File\Shell\Open\command")) cmd.SetValue("", "\"" + opener + "\" \"%1\"");
        }

        public void Dispose()
        {
            // Passing false means a key that is already gone is not an error.
            Registry.ClassesRoot.DeleteSubKeyTree(".nxltest", false);
            Registry.ClassesRoot.DeleteSubKeyTree("NXLauncherTest.File", false);
            Directory.Delete(dir, true);
        }

        private static void Main(params string[] args)
        {
            var type = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NXLauncher.exe")).GetType("NXLauncher.NXLauncher");
            type.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        [Fact]
        public void FileOpensWithItsRegisteredProgramAfterTheExtraArguments()
        {
            string file = Path.Combine(dir, "datos.nxltest");
            File.WriteAllText(file, "");

            Main(file, "-x", "-y");

            // The extra arguments come before the file in what the script receives.
            Assert.Equal("-x -y " + file, File.ReadAllText(Path.Combine(dir, "out.txt")).Trim());
        }

        [Fact]
        public void UnquotedCommandWithArgumentsStartsItsProgram()
        {
            // CreateSubKey opens the existing key, so this overwrites the command with an unquoted
            // one that still carries %1.
            using (var cmd = Registry.ClassesRoot.CreateSubKey(@"NXLauncherTest.File\Shell\Open\command")) cmd.SetValue("", Path.Combine(dir, "open.sh") + " %1");
            string file = Path.Combine(dir, "datos.nxltest");
            File.WriteAllText(file, "");

            Main(file);

            Assert.Equal(file, File.ReadAllText(Path.Combine(dir, "out.txt")).Trim());
        }

        [Fact]
        public void UnregisteredExtensionStartsNothing()
        {
            Main(Path.Combine(dir, "datos.sinregistro"));

            // No out.txt means the script never ran.
            Assert.False(File.Exists(Path.Combine(dir, "out.txt")));
        }
    }
}
