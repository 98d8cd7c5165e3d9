/*
 * Runs SelnoNix.exe under mono against a throwaway Mono registry and checks what it writes under
 * the user's App Paths key for excel.exe. The constructor creates the machine and home trees, Run
 * points MONO_REGISTRY_PATH and HOME at them, and Dispose deletes the whole directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SelnoNix.Tests
{
    /// <summary>
    /// Each run gets its own Mono registry: the machine store in MONO_REGISTRY_PATH (holding the
    /// App Paths key, as an Office machine has) and the user store under HOME.
    /// </summary>
    public class SelnoNixTests : IDisposable
    {
        private const string AppPaths = "LocalMachine/software/microsoft/windows/currentversion/app paths";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "selnonix-" + Guid.NewGuid().ToString("N"));

        public SelnoNixTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "machine", AppPaths));
            Directory.CreateDirectory(Path.Combine(dir, "home"));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Mono keeps each registry key as a directory, so the key's existence is a directory check
        /// and its values live in values.xml inside it.
        /// </summary>
        private string UserExcelKey
        {
            get { return Path.Combine(dir, "home/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/app paths/excel.exe"); }
        }

        private int Run(string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SelnoNix.exe");
            // The argument string is wrapped in quotes so that it reaches the program as one
            // argument; MONO_IOMAP=all lets Mono map the Windows-style paths the program uses.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + args + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "machine");
            start.EnvironmentVariables["HOME"] = Path.Combine(dir, "home");
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void OfficePathIsRecordedForTheUser()
        {
            Assert.Equal(0, Run("OFFICE;"));

            string values = File.ReadAllText(Path.Combine(UserExcelKey, "values.xml"));
            Assert.Contains("name=\"Path\"", values);
            // The path is stored with a backslash, and the value ends there, just before the
            // closing tag: a base directory of /opt/t/ appears as /opt/t\<.
            Assert.Contains(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "\\<", values);
        }

        [Fact]
        public void MachineWideExcelPathLeavesTheUserKeyAlone()
        {
            // Creating the machine's excel.exe key makes the lowercase operation exit 0 without
            // writing the user key.
            Directory.CreateDirectory(Path.Combine(dir, "machine", AppPaths, "excel.exe"));

            Assert.Equal(0, Run("office;"));

            Assert.False(Directory.Exists(UserExcelKey));
        }

        [Fact]
        public void UnknownOperationEndsWithNoEnoughParameters()
        {
            Assert.Equal(1, Run("WORD;"));

            Assert.False(Directory.Exists(UserExcelKey));
        }
    }
}
