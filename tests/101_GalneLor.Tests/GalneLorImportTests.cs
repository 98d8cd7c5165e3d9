using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace GalneLorImport.Tests
{
    // GalneLorImport.exe <file.xml> adds the file's connection strings to machine.config; each test
    // puts machine.config back as it found it.
    public class GalneLorImportTests : IDisposable
    {
        private readonly string machineConfig = RuntimeEnvironment.SystemConfigurationFile;
        private readonly string backup = Path.GetTempFileName();
        private readonly string xml = Path.GetTempFileName();

        public GalneLorImportTests()
        {
            File.Copy(machineConfig, backup, true);
        }

        public void Dispose()
        {
            File.Copy(backup, machineConfig, true);
            File.Delete(backup);
            File.Delete(xml);
        }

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
            p.Start();
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return p.ExitCode;
        }

        private static ConnectionStringSettings Stored(string name)
        {
            return ConfigurationManager.OpenMachineConfiguration().ConnectionStrings.ConnectionStrings[name];
        }

        [Fact]
        public void Import_AddsTheConnectionStringsToMachineConfig()
        {
            WriteImportFile(new[] { "K13Pg", "Driver={PostgreSQL Unicode};Server=127.0.0.1", "System.Data.Odbc" });
            Assert.Equal(0, Import(xml));
            ConnectionStringSettings s = Stored("K13Pg");
            Assert.NotNull(s);
            Assert.Equal("System.Data.Odbc", s.ProviderName);
            Assert.Equal("Driver={PostgreSQL Unicode};Server=127.0.0.1", s.ConnectionString);
        }

        [Fact]
        public void Import_StopsAtAProviderThatIsNotInstalledButKeepsTheRowsBefore()
        {
            WriteImportFile(new[] { "K13First", "Server=a", "System.Data.Odbc" },
                            new[] { "K13Bad", "Server=b", "No.Such.Provider" },
                            new[] { "K13After", "Server=c", "System.Data.Odbc" });
            Import(xml);
            Assert.NotNull(Stored("K13First"));
            Assert.Null(Stored("K13Bad"));
            Assert.Null(Stored("K13After"));
        }

        [Fact]
        public void Import_KeepsAnExistingEntry()
        {
            WriteImportFile(new[] { "K13Keep", "Server=old", "System.Data.Odbc" });
            Import(xml);
            WriteImportFile(new[] { "K13Keep", "Server=new", "System.Data.Odbc" });
            Import(xml);
            Assert.Equal("Server=old", Stored("K13Keep").ConnectionString);
        }
    }
}
