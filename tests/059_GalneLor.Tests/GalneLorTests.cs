/*
 * Runs galnelor32_v4.exe as a child process with quoted arguments and reads what it prints. For
 * most commands that is the path of a result file, which the test reads as DataTable XML or as a
 * BinaryFormatter-serialized Hashtable. The command name comes first, except TESTCONNECTION, which
 * follows the connection string and the provider name. The connection tests need the local
 * PostgreSQL server through its ODBC driver; the failing case points at port 1 and expects
 * SQLSTATE 08001 in the output.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace GalneLor.Tests
{
    // Runs the helper the way 010/073 start it: a separate process whose stdout is a result path.
    public class GalneLorTests
    {
        // PostgreSQL on 127.0.0.1 (tests/073_CustomConnEditor.Tests/start-postgres.sh), through ODBC.
        internal const string PgOdbc = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5432;Database=postgres;Uid=postgres";

        /// <summary>
        /// Each argument is wrapped in double quotes so that strings with spaces, semicolons or
        /// braces arrive as one argument; quotes inside an argument are not escaped. Stdout is read
        /// to the end before WaitForExit, which keeps the child from blocking on a full pipe.
        /// Returns the whole output, with the exit code given back through exitCode.
        /// </summary>
        internal static string Run(out int exitCode, params string[] args)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(GalneLorTests).Assembly.Location), "galnelor32_v4.exe");
            var p = new Process();
            p.StartInfo.FileName = exe;
            p.StartInfo.Arguments = string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\""));
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.Start();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            exitCode = p.ExitCode;
            return output;
        }

        /// <summary>
        /// Deserializes the file the helper wrote as a Hashtable. The stream is closed when the
        /// method returns.
        /// </summary>
        private static Hashtable ReadBin(string path)
        {
            using (var s = File.OpenRead(path))
            {
                return (Hashtable)new BinaryFormatter().Deserialize(s);
            }
        }

        [Fact]
        public void GetProviders_WritesTheInstalledProviderTable()
        {
            string file = Run(out int rc, "GETPROVIDERS");
            Assert.Equal(0, rc);
            var table = new DataTable();
            table.ReadXml(file);
            // The result file is removed as soon as it has been read.
            File.Delete(file);
            Assert.Contains(table.Rows.Cast<DataRow>(), r => (string)r["InvariantName"] == "System.Data.Odbc");
        }

        [Fact]
        public void GetFactory_SerialisesTheProviderConnectionKeys()
        {
            string file = Run(out int rc, "GETFACTORY", "System.Data.SqlClient");
            Assert.Equal(0, rc);
            Hashtable keys = ReadBin(file);
            Assert.True(keys.ContainsKey("Data Source"));
            Assert.True(keys.ContainsKey("Initial Catalog"));
        }

        [Fact]
        public void TestConnection_OpensPostgreSqlThroughOdbc()
        {
            string output = Run(out int rc, PgOdbc, "System.Data.Odbc", "TESTCONNECTION");
            Assert.True(rc == 0, output);
        }

        [Fact]
        public void TestConnection_FailsWithTheDriverMessage()
        {
            string output = Run(out int rc, PgOdbc.Replace("Port=5432", "Port=1"), "System.Data.Odbc", "TESTCONNECTION");
            Assert.NotEqual(0, rc);
            Assert.Contains("08001", output);
        }

        [Theory]
        [InlineData("System.Data.Odbc", "x", "True")]
        [InlineData("No.Such.Provider", "x", "False")]
        public void ProviderExists_AnswersForInstalledProviders(string provider, string oleProvider, string expected)
        {
            // The whole output is compared exactly, so PROVIDEREXISTS must print only True or
            // False. The third argument, x, is passed along as it is.
            Assert.Equal(expected, Run(out int rc, "PROVIDEREXISTS", provider, oleProvider));
        }

        [Fact]
        public void ConnStringFromHash_BuildsTheConnectionStringOfTheKeys()
        {
            // The first run writes the key table of the given connection string to a file and
            // prints that file's path. The second run turns the file back into a connection
            // string.
            string hashFile = Run(out int rc, "GETFACTORYCONNSTRING", "System.Data.SqlClient", "Data Source=db1;Initial Catalog=sales");
            Assert.Equal(0, rc);
            string cs = Run(out rc, "GETCONNSTRINGFROMHASH", "System.Data.SqlClient", hashFile);
            Assert.Equal(0, rc);
            Assert.Contains("Data Source=db1", cs);
            Assert.Contains("Initial Catalog=sales", cs);
            // GETCONNSTRINGFROMHASH is expected to delete the file it read.
            Assert.False(File.Exists(hashFile));
        }
    }
}
