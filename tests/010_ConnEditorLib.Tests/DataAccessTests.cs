using System;
using System.Collections;
using System.IO;
using ConnEditorLib;
using Xunit;

namespace ConnEditorLib.Tests
{
    // The per-user store of 32-bit CLR 4 connections, as the editor uses it. The store file is put
    // in place from the template first (what the first-run branch does on Windows; Mono's mapped
    // configuration reports a missing file as present, so that branch is not reached there) and
    // the user's own file is put back afterwards.
    public class DataAccessTests : IDisposable
    {
        private const string PgOdbc = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5432;Database=postgres;Uid=postgres";
        // The user's local application data folder (XDG_DATA_HOME under Mono) is a private one for
        // this test assembly, so that test assemblies running side by side do not share the stores;
        // the galnelor helpers started by the code inherit it.
        private static readonly string dataHome = SetDataHome(Path.Combine(Path.GetTempPath(), "conneditorlib-tests-data"));

        private static string SetDataHome(string path)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", path);
            return path;
        }

        private static readonly string store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuabeVex", "UserConnections32_v4.config");
        private readonly string backup = store + ".testbackup";

        public DataAccessTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(store));
            if (File.Exists(store))
            {
                File.Copy(store, backup, true);
            }
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conntemplate.config"), store, true);
        }

        public void Dispose()
        {
            File.Delete(store);
            if (File.Exists(backup))
            {
                File.Move(backup, store);
            }
        }

        private static DataAccess OpenUserStore()
        {
            var d = new DataAccess();
            d.LoadConnectionStrings(true, DataAccess.DSNKind.User, true, true, true);
            Assert.Null(d.ErrMsg);
            return d;
        }

        [Fact]
        public void AddDSN_IsSavedToTheUserStore()
        {
            DataAccess d = OpenUserStore();
            d.AddDSN("TestPg", "System.Data.Odbc", true, false, PgOdbc, false);
            d.SaveConfig(false, DataAccess.DSNKind.User);
            Assert.Null(d.ErrMsg);

            DataAccess again = OpenUserStore();
            Assert.Equal(PgOdbc, again.GetConnectionString("TestPg"));
            Assert.Equal("System.Data.Odbc", again.GetProvider("TestPg"));
        }

        [Fact]
        public void RemoveDSN_TakesItOutOfTheUserStore()
        {
            DataAccess d = OpenUserStore();
            d.AddDSN("TestGone", "System.Data.Odbc", true, false, PgOdbc, false);
            d.SaveConfig(false, DataAccess.DSNKind.User);
            d.RemoveDSN("TestGone");
            d.SaveConfig(false, DataAccess.DSNKind.User);
            Assert.Null(OpenUserStore().GetConnectionString("TestGone"));
        }

        [Fact]
        public void GetProviderKeys_ComesFromTheGalneLorHelper()
        {
            var d = new DataAccess();
            Hashtable keys = d.GetProviderKeys("System.Data.SqlClient", true, false);
            Assert.True(keys != null, d.ErrMsg);
            Assert.True(keys.ContainsKey("Data Source"));
        }

        [Fact]
        public void UpdateConnectionString_RebuildsTheStringThroughGalneLor()
        {
            DataAccess d = OpenUserStore();
            d.CreateNewConnectionString("System.Data.SqlClient", true, false);
            d.AddDSN("TestSql", "System.Data.SqlClient", true, false, "", false);
            Assert.True(d.UpdateConnectionString("Data Source", "db1", "TestSql", "System.Data.SqlClient", true, false));
            Assert.Contains("Data Source=db1", d.GetConnectionString("TestSql"));
        }
    }
}
