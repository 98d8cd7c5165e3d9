/*
 * Exercises OpenESQLSettings against real option and connection-store files. The constructor backs
 * up any existing options file, user connection store and Azure store, overwrites each from a
 * template in the test output folder, and adds two PostgreSQL entries to the user store: one ODBC
 * and one Npgsql. Dispose deletes the files and moves the backups back. The tests that connect to
 * a stored entry call RunningUnderAssistant, then ListDataSources, then ConnectDsn, in that order.
 * The table tests create their own tables over a direct Npgsql connection, then list tables and
 * columns, add columns to a query, build it and run it.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using Npgsql;
using QuataZa;
using Xunit;

namespace QuataZa.Tests
{
    // The OpenESQL Assistant model over the user's options file and connection stores. The files
    // it reads are put in place from the shipped templates (Mono's mapped configuration reports a
    // missing file as present, so the template-copy branch is not reached there) and put back after.
    public class OpenESQLSettingsTests : IDisposable
    {
        /// <summary>
        /// ODBC form of the local PostgreSQL connection, saved into the user store as TestPg with
        /// the System.Data.Odbc provider name.
        /// </summary>
        private const string PgOdbc = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5432;Database=postgres;Uid=postgres";
        /// <summary>
        /// Npgsql form of the same server, used for the direct setup connections in the table tests
        /// and, as QuatazaNpgsql, through the settings object.
        /// </summary>
        private const string PgNpgsql = "Host=127.0.0.1;Port=5432;Database=postgres;Username=postgres";
        // The user's local application data folder (XDG_DATA_HOME under Mono) is a private one for
        // this test assembly, so that test assemblies running side by side do not share the stores;
        // the galnelor helpers started by the code inherit it.
        private static readonly string dataHome = SetDataHome(Path.Combine(Path.GetTempPath(), "quataza-tests-data"));

        /// <summary>
        /// Returns the path it was given so that the variable can be set from a static field
        /// initializer rather than a static constructor.
        /// </summary>
        private static string SetDataHome(string path)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", path);
            return path;
        }

        /// <summary>
        /// C# runs static field initializers in textual order, so dataHome has already set
        /// XDG_DATA_HOME when this calls GetFolderPath.
        /// </summary>
        private static readonly string local = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuabeVex");
        private static readonly string options = Path.Combine(local, "openesqlassistant.config");
        /// <summary>
        /// The user store name depends on process bitness: IntPtr.Size is 4 in a 32-bit process,
        /// giving UserConnections32_v4.config, and 8 otherwise, giving the 64 variant.
        /// </summary>
        private static readonly string userStore = Path.Combine(local, IntPtr.Size == 4 ? "UserConnections32_v4.config" : "UserConnections64_v4.config");
        private static readonly string azureStore = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "QuabeVex", "AzureConnections.config");
        /// <summary>
        /// The constructor and Dispose both walk this list, so any store added here is replaced and
        /// restored with the others.
        /// </summary>
        private static readonly string[] files = { options, userStore, azureStore };

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from fresh template
        /// copies.
        /// </summary>
        public OpenESQLSettingsTests()
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string f in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(f));
                // Any existing file is copied to a .testbackup sibling, overwriting a backup left
                // by an earlier run, so that Dispose can put it back.
                if (File.Exists(f)) File.Copy(f, f + ".testbackup", true);
                // The options file comes from oesqlassttemplate.config, and both connection stores
                // come from conntemplate.config.
                File.Copy(Path.Combine(here, f == options ? "oesqlassttemplate.config" : "conntemplate.config"), f, true);
            }
            // Opening the user store as if it were machine.config gives a Configuration object
            // whose Save writes back to that same file.
            var map = new ConfigurationFileMap { MachineConfigFilename = userStore };
            Configuration store = ConfigurationManager.OpenMappedMachineConfiguration(map);
            store.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("TestPg", PgOdbc, "System.Data.Odbc"));
            store.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("QuatazaNpgsql", PgNpgsql, "Npgsql"));
            // Minimal mode writes only values that differ from inherited ones, and forceSaveAll
            // set to true writes the file even if nothing is judged modified.
            store.Save(ConfigurationSaveMode.Minimal, true);
        }

        /// <summary>
        /// Deletes each file the tests used and moves its backup back. A file that had no backup is
        /// simply left deleted.
        /// </summary>
        public void Dispose()
        {
            foreach (string f in files)
            {
                File.Delete(f);
                if (File.Exists(f + ".testbackup")) File.Move(f + ".testbackup", f);
            }
        }

        [Fact]
        public void Options_AreSavedAndReadBack()
        {
            // The first assertion pins the starting MaxRows of 50, so the later value of 20 is
            // known to come from the saved file.
            var s = new OpenESQLSettings();
            s.RunningUnderAssistant();
            Assert.Equal(50, s.MaxRows);
            s.MaxRows = 20;
            s.EncloseNames = true;
            s.HvPrefix = TypePrefix.Alpha;
            // UpdateRegistry returns false on failure and leaves the reason in ErrMsg, which xUnit
            // shows as the assertion message.
            Assert.True(s.UpdateRegistry(), s.ErrMsg);

            // A second instance shows that the values went through the file and were not just kept
            // in memory.
            var again = new OpenESQLSettings();
            again.RunningUnderAssistant();
            Assert.Equal(20, again.MaxRows);
            Assert.True(again.EncloseNames);
            Assert.Equal(TypePrefix.Alpha, again.HvPrefix);
        }

        [Fact]
        public void Options_ShowLocalizedNamesAndEnumDescriptions()
        {
            // Goes through TypeDescriptor, as a property grid would, so the display-name and
            // converter attributes on Mode are what gets checked.
            PropertyDescriptor mode = TypeDescriptor.GetProperties(new OpenESQLSettings())["Mode"];
            Assert.Equal("ADO.NET Query Mode", mode.DisplayName);
            // The converter maps both ways: the value AdoNet shows as ADO.NET, and the text XDB
            // parses back to TypeMode.XDB.
            Assert.Equal("ADO.NET", mode.Converter.ConvertToString(TypeMode.AdoNet));
            Assert.Equal(TypeMode.XDB, mode.Converter.ConvertFromString("XDB"));
        }

        [Fact]
        public void ListDataSources_MergesTheUserStoreWithMachineConfig()
        {
            // The result should hold both TestPg, from the user store written by the constructor,
            // and LocalSqlServer, an entry from machine.config.
            string[] names = new OpenESQLSettings().ListDataSources(false);
            Assert.Contains("TestPg", names);
            Assert.Contains("LocalSqlServer", names);
        }

        [Fact]
        public void ConnectDsn_AndRunQuery_ReadFromPostgreSql()
        {
            var s = new OpenESQLSettings { BatchFlg = true };
            s.RunningUnderAssistant();
            // Called for its effect before ConnectDsn; the returned names are not used here.
            s.ListDataSources(false);
            Assert.True(s.ConnectDsn("TestPg", "%", "%"), s.ErrMsg);
            // UNION ALL of two literals gives a two-row result without needing any table, and it
            // is compared to HAAS then KWAN.
            Assert.True(s.RunQuery("SELECT 'HAAS' AS lastname UNION ALL SELECT 'KWAN'"), s.ErrMsg);
            Assert.Equal(new[] { "HAAS", "KWAN" }, s.QueryResults.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.False(s.Disconnect());   // returns the connected state
        }

        [Fact]
        public void UnderTheAssistant_TablesColumnsAndABuiltQueryComeOverNpgsql()
        {
            // The table is dropped, recreated and given one row directly through Npgsql, bypassing
            // the object under test.
            using (var c = new NpgsqlConnection(PgNpgsql))
            {
                c.Open();
                new NpgsqlCommand("DROP TABLE IF EXISTS quataza_dept; CREATE TABLE quataza_dept (deptno integer PRIMARY KEY, deptname varchar(20))", c).ExecuteNonQuery();
                var insert = new NpgsqlCommand("INSERT INTO quataza_dept VALUES (@no, @name)", c);
                insert.Parameters.AddWithValue("no", 10);
                insert.Parameters.AddWithValue("name", "SALES");
                insert.ExecuteNonQuery();
            }
            var s = new OpenESQLSettings();
            s.RunningUnderAssistant();
            s.ListDataSources(false);
            Assert.True(s.ConnectDsn("QuatazaNpgsql", "%", "%"), s.ErrMsg);
            // TblName is set before GetTables. The test then picks the single row named
            // quataza_dept from whatever the call returns.
            s.TblName = "quataza_dept";

            DataTable tables = s.GetTables();
            Assert.True(tables != null, s.ErrMsg);
            DataRow table = Assert.Single(tables.Rows.Cast<DataRow>(), r => (string)r["tblName"] == "quataza_dept");
            // tblIx from the table row is passed to GetColumns with the schema public. Columns
            // must come back in definition order: deptno, then deptname.
            DataTable columns = s.GetColumns("quataza_dept", (int)table["tblIx"], " ", "public");
            Assert.Equal(new[] { "deptno", "deptname" }, columns.Rows.Cast<DataRow>().Select(r => (string)r["colName"]));

            // Columns are added in the reverse of table order, and the expected query keeps the
            // order they were added: deptname, deptno.
            Assert.True(s.AddColumnsToQuery("quataza_dept", "public", "deptname", true));
            Assert.True(s.AddColumnsToQuery("quataza_dept", "public", "deptno", true));
            Assert.Equal("SELECT deptname, deptno FROM public.quataza_dept", s.BuildQuery());
            Assert.True(s.RunQuery(s.BuildQuery()), s.ErrMsg);
            // The first row's ItemArray joins to SALES 10, matching the column order of the built
            // query.
            Assert.Equal("SALES 10", string.Join(" ", s.QueryResults.Rows[0].ItemArray));
        }

        [Fact]
        public void AllColumnsOfATableWithAKey_BuildARunnableQueryOrderedByTheKey()
        {
            using (var c = new NpgsqlConnection(PgNpgsql))
            {
                c.Open();
                // Rows are inserted with the higher key first, so only the ORDER BY in the built
                // query can put 10 SALES in the first result row.
                new NpgsqlCommand("DROP TABLE IF EXISTS quataza_keyed; CREATE TABLE quataza_keyed (deptno integer PRIMARY KEY, deptname varchar(20)); INSERT INTO quataza_keyed VALUES (20, 'RESEARCH'), (10, 'SALES')", c).ExecuteNonQuery();
            }
            var s = new OpenESQLSettings();
            s.RunningUnderAssistant();
            s.ListDataSources(false);
            Assert.True(s.ConnectDsn("QuatazaNpgsql", "%", "%"), s.ErrMsg);
            s.TblName = "quataza_keyed";
            DataTable tables = s.GetTables();
            Assert.True(tables != null, s.ErrMsg);
            DataRow table = Assert.Single(tables.Rows.Cast<DataRow>(), r => (string)r["tblName"] == "quataza_keyed");
            // Called for its effect before the whole table is added to the query; the returned
            // columns are not kept.
            s.GetColumns("quataza_keyed", (int)table["tblIx"], " ", "public");

            // This overload takes no column name. The test expects every column in table order,
            // plus ORDER BY on the primary key deptno.
            Assert.True(s.AddColumnsToQuery("quataza_keyed", "public", true));
            Assert.Equal("SELECT deptno, deptname FROM public.quataza_keyed ORDER BY deptno", s.BuildQuery());
            Assert.True(s.RunQuery(s.BuildQuery()), s.ErrMsg);
            Assert.Equal("10 SALES", string.Join(" ", s.QueryResults.Rows[0].ItemArray));
        }

        [Fact]
        public void ConnectDsn_UnknownNameIsNotCataloged()
        {
            var s = new OpenESQLSettings { BatchFlg = true };
            // An unknown name fails even without ListDataSources, and ErrMsg is compared exactly,
            // including its trailing space.
            Assert.False(s.ConnectDsn("TestMissing", "%", "%"));
            Assert.Equal("Error: DSN TestMissing not cataloged ", s.ErrMsg);
        }

        [Fact]
        public void GenerateHV_MakesCobolHostVariableNames()
        {
            var s = new OpenESQLSettings { OutputLang = GenLang.COBOL, HvPrefix = TypePrefix.Tbl };
            // With COBOL output and the Tbl prefix, the table name EMP is put in front and
            // underscores become hyphens, so LAST_NAME becomes EMP-LAST-NAME. Trim allows padding
            // around the result.
            Assert.Equal("EMP-LAST-NAME", s.GenerateHV("LAST_NAME", "EMP", 1, "").Trim());
        }
    }
}
