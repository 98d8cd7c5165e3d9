/*
 * Builds an import file from a DataTable, runs GalneLorImport.exe on it as a child process, and
 * reads the result back from the copied machine.config through a configuration file map. The
 * constructor copies the Mono tree, the import file is rewritten before each run, and Dispose
 * removes both the copy and the temporary file.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace GalneLorImport.Tests
{
    // GalneLorImport.exe <file.xml> adds the file's connection strings to machine.config. Each test
    // runs it on a copy of Mono's configuration folder (MONO_CFG_DIR), so processes running beside
    // it never read a machine.config that is being rewritten.
    public class GalneLorImportTests : IDisposable
    {
        private readonly string cfgDir = Path.Combine(Path.GetTempPath(), "galnelor-cfg-" + Guid.NewGuid().ToString("N"));
        private readonly string machineConfig;
        private readonly string xml = Path.GetTempFileName();

        public GalneLorImportTests()
        {
            // If the system file is /usr/lib/mono/4.5/machine.config, monoDir is /usr/lib/mono.
            // Every file below it is copied under cfgDir/mono with the same relative path, and
            // machineConfig becomes cfgDir/mono/4.5/machine.config.
            string system = RuntimeEnvironment.SystemConfigurationFile;
            string monoDir = Path.GetDirectoryName(Path.GetDirectoryName(system));
            foreach (string file in Directory.GetFiles(monoDir, "*", SearchOption.AllDirectories))
            {
                // The +1 drops the separator after monoDir, so Path.Combine gets a relative path.
                string copy = Path.Combine(cfgDir, "mono", file.Substring(monoDir.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            machineConfig = Path.Combine(cfgDir, "mono", system.Substring(monoDir.Length + 1));
        }

        public void Dispose()
        {
            Directory.Delete(cfgDir, true);
            File.Delete(xml);
        }

        /// <summary>
        /// Each row lists the name, the connection string and the provider, in that order; the
        /// schema is written with the data, and each call replaces the file.
        /// </summary>
        private void WriteImportFile(params string[][] rows)
        {
            var t = new DataTable("connectStrings");
            t.Columns.Add("name");
            t.Columns.Add("connectionString");
            t.Columns.Add("providerName");
            foreach (string[] row in rows)
            {
                t.Rows.Add(row);
            }
            t.WriteXml(xml, XmlWriteMode.WriteSchema);
        }

        private int Import(string arg)
        {
            var p = new Process();
            p.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GalneLorImport.exe");
            p.StartInfo.Arguments = "\"" + arg + "\"";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.EnvironmentVariables["MONO_CFG_DIR"] = cfgDir;
            p.Start();
            // Standard output is read to the end before WaitForExit so the child cannot stall on a
            // full pipe; only the exit code is used.
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return p.ExitCode;
        }

        private ConnectionStringSettings Stored(string name)
        {
            // Reads the copy, not this process's machine.config; the collection gives null for a
            // name that is not there.
            return ConfigurationManager.OpenMappedMachineConfiguration(new ConfigurationFileMap(machineConfig)).ConnectionStrings.ConnectionStrings[name];
        }

        [Fact]
        public void Import_AddsTheConnectionStringsToMachineConfig()
        {
            WriteImportFile(new[] { "ImportPg", "Driver={PostgreSQL Unicode};Server=127.0.0.1", "System.Data.Odbc" });
            Assert.Equal(0, Import(xml));
            ConnectionStringSettings s = Stored("ImportPg");
            Assert.NotNull(s);
            Assert.Equal("System.Data.Odbc", s.ProviderName);
            Assert.Equal("Driver={PostgreSQL Unicode};Server=127.0.0.1", s.ConnectionString);
        }

        [Fact]
        public void Import_StopsAtAProviderThatIsNotInstalledButKeepsTheRowsBefore()
        {
            WriteImportFile(new[] { "ImportFirst", "Server=a", "System.Data.Odbc" },
                            new[] { "ImportBad", "Server=b", "No.Such.Provider" },
                            new[] { "ImportAfter", "Server=c", "System.Data.Odbc" });
            // The exit code is not checked here; what matters is what reached the file: the row
            // before the unknown provider is stored, and the rows from it onward are not.
            Import(xml);
            Assert.NotNull(Stored("ImportFirst"));
            Assert.Null(Stored("ImportBad"));
            Assert.Null(Stored("ImportAfter"));
        }

        [Fact]
        public void Import_KeepsAnExistingEntry()
        {
            WriteImportFile(new[] { "ImportKeep", "Server=old", "System.Data.Odbc" });
            Import(xml);
            WriteImportFile(new[] { "ImportKeep", "Server=new", "System.Data.Odbc" });
            // The second run offers the same name with a new value, which must not replace the
            // stored one.
            Import(xml);
            Assert.Equal("Server=old", Stored("ImportKeep").ConnectionString);
        }
    }
}
