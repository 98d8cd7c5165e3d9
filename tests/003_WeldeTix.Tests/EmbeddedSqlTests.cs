using System;
using System.Data.Common;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace WeldeTix.Tests
{
    /// <summary>
    /// A program laid out as the ESQL precompiler lays one out: a PID block, an SQLCA and host
    /// variables in working storage, and for each EXEC SQL the calls the generated code makes
    /// (adoastrt, adoasets, sqlaaloc, adoasetv, adoacall, adoagetvpgmref, adoastop) on the runtime
    /// that RTSHOOK hands it.
    /// </summary>
    [Callable]
    [Settings(16387, 3076, 0)]
    [Charset("ASCII")]
    public class SQLPROG : IObjectControl
    {
        private ObjectControl _MF_control;
        public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }

        // call codes and host variable types as the precompiler emits them
        internal const short SQLA_COMMIT = 21, SQLA_EXECIMMD = 23, SQLA_EXEC = 24, SQLA_FETCH = 25,
            SQLA_OPEN = 26, SQLA_CLOSE = 20, SQLA_CONNECT = 30, SQLA_ROLLBACK = 28,
            SQLA_SET_CONNECTION = 35, SQLA_DISCONNECT = 36, SQLA_SETOPT = 34, SQLA_CLEAR_ALL_STMT = 504;
        /// <summary>
        /// ESQL_CHAR, ESQL_INTEGER and ESQL_SQL_STRING are the host variable type codes passed to
        /// adoasetv, adoasetvpgmref and adoagetvpgmref, while the SQLA_ codes above go as the first
        /// argument of adoacall.
        /// </summary>
        internal const short ESQL_CHAR = 452, ESQL_INTEGER = 496, ESQL_SQL_STRING = 1312;

        /// <summary>
        /// Built once per program instance and passed whole to adoastrt before every statement.
        /// </summary>
        private readonly byte[] pid = NewPid("SQLPROG");
        /// <summary>
        /// Every statement and DSNTIAR write into this array: SqlCode reads bytes 12 to 15,
        /// SqlMessage reads a 2-byte length at 16 and text from 18, and one test reads a
        /// five-character SQLSTATE at offset 131.
        /// </summary>
        public readonly byte[] sqlca = new byte[136];
        /// <summary>
        /// FETCHCURSOR fills these: a 4-byte integer read back with BitConverter, and a 10-byte
        /// CHAR field that keeps its trailing spaces.
        /// </summary>
        public readonly byte[] hostId = new byte[4];
        public readonly byte[] hostName = new byte[10];
        /// <summary>
        /// Null until the first Exec call loads it from RTSHOOK, then reused for every later
        /// statement of this instance, so Rts is only usable after some statement has run.
        /// </summary>
        private WeldeTix rts;

        public WeldeTix Rts { get { return rts; } }

        internal static byte[] NewPid(string program)
        {
            // The block is 4292 bytes, 292 of header and 4000 after the options; bytes 0 and 1
            // hold that length low byte first, so 4292 (0x10C4) is stored as 0xC4, 0x10, and every
            // other byte starts as a space before the name goes in at offset 164.
            byte[] b = new byte[292 + 4000];
            for (int i = 2; i < b.Length; i++) b[i] = (byte)' ';
            b[0] = (byte)(b.Length & 0xff); b[1] = (byte)(b.Length >> 8);
            Encoding.ASCII.GetBytes(program).CopyTo(b, 164);
            // Options start at offset 292, and each field below overwrites the spaces with ASCII
            // digits.
            int o = 292;
            b[o + 1] = (byte)'7';                                    // target POSTGRES
            b[o + 2] = (byte)'3';                                    // ESQL version
            b[o + 8] = (byte)'0';                                    // no autocommit
            Encoding.ASCII.GetBytes("  0").CopyTo(b, o + 10);       // statement cache
            b[o + 14] = (byte)'0';                                   // no date detection
            Encoding.ASCII.GetBytes("     1").CopyTo(b, o + 41);    // read-only prefetch
            Encoding.ASCII.GetBytes("     1").CopyTo(b, o + 47);    // update prefetch
            return b;
        }

        /// <summary>
        /// A new Reference over the whole array on each use, so anything the runtime writes lands
        /// directly in sqlca.
        /// </summary>
        private Reference Sqlca { get { return new Reference(sqlca, 0, sqlca.Length); } }

        /// <summary>
        /// Bytes 12 to 15 read as a machine-order Int32: the tests expect 0 on success, 100 at end
        /// of data and a negative value on error.
        /// </summary>
        public int SqlCode { get { return BitConverter.ToInt32(sqlca, 12); } }

        /// <summary>
        /// The text length comes from the Int16 at offset 16, so a zero length yields an empty
        /// string.
        /// </summary>
        public string SqlMessage { get { return Encoding.ASCII.GetString(sqlca, 18, BitConverter.ToInt16(sqlca, 16)); } }

        /// <summary>Runs code as a statement of this program.</summary>
        public T InProgram<T>(Func<T> statement)
        {
            RunUnitThread thread = default;
            try
            {
                // ProgramEnter makes this object the current program, so the calls inside the
                // statement run with it as caller; ProgramExit runs in finally even if the
                // statement throws.
                thread = Control.ProgramEnter(this);
                return statement();
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        /// <summary>The session's runtime as RTSHOOK hands it out, or after CALL "ReleaseRts".</summary>
        public WeldeTix Hook(bool release = false)
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                // With release set, ReleaseRts runs first, so the RTSHOOK call after it hands out
                // a different runtime from the one before, as
                // SessionHooksKeepOneRuntimePerSessionUntilReleased asserts.
                if (release)
                    ((ReleaseRts)Control.Load(typeof(ReleaseRts).TypeHandle, this)).ah();
                return ((RTSHOOK)Control.Load(typeof(RTSHOOK).TypeHandle, this)).aa();
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        /// <summary>EXEC SQL with the statement text, inputs set by the caller, and a call code.</summary>
        private int Exec(short call, short section, string text, Action<WeldeTix> inputs = null, short inCount = 0, Action<WeldeTix> outputs = null, short outCount = 0)
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                if (rts == null)
                    rts = ((RTSHOOK)Control.Load(typeof(RTSHOOK).TypeHandle, this)).aa();
                // Every statement opens with adoastrt on the PID and SQLCA and closes with
                // adoastop; adoasets passes the statement text, and the calls between them follow
                // the precompiled order.
                rts.adoastrt(new Reference(pid, 0, pid.Length), this, Sqlca);
                rts.adoasets(text);
                if (inCount > 0)
                {
                    // Input descriptor 1 gets inCount entries, and the inputs callback fills them
                    // before adoacall, so a positive inCount needs an inputs callback.
                    rts.sqlaaloc(1, inCount, section, 0);
                    inputs(rts);
                }
                // Output descriptor 2 is allocated before the call, but its values can only be
                // read through outputs after adoacall has run the statement.
                if (outCount > 0)
                    rts.sqlaaloc(2, outCount, section, 0);
                // Descriptor numbers 1 and 2 are passed only when they were allocated; otherwise 0
                // goes in their place.
                rts.adoacall(call, section, (short)(inCount > 0 ? 1 : 0), (short)(outCount > 0 ? 2 : 0), Sqlca);
                if (outCount > 0)
                    outputs(rts);
                rts.adoastop(Sqlca);
                // The result is the SQLCODE left in the SQLCA once adoastop has run.
                return SqlCode;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        /// <summary>
        /// Each statement kind uses a fixed section: 1 connect, 2 immediate SQL, 3 and 11 the
        /// inserts, 4 the cursor, 5 commit, 6 rollback, 7 set connection, 8 disconnect, 9 set
        /// option, 10 release memory.
        /// </summary>
        [Callable]
        public int CONNECTDB(string connectText) { return Exec(SQLA_CONNECT, 1, connectText); }

        [Callable]
        public int RUNSQL(string text) { return Exec(SQLA_EXECIMMD, 2, text); }

        /// <summary>
        /// The option text is appended, so SETOPTION("QUERYTIME 30") runs SET OPTION QUERYTIME 30.
        /// </summary>
        [Callable]
        public int SETOPTION(string option) { return Exec(SQLA_SETOPT, 9, "SET OPTION " + option); }

        [Callable]
        public int DISCONNECTALL() { return Exec(SQLA_DISCONNECT, 8, "DISCONNECT ALL"); }

        [Callable]
        public int SETCONNECTION(string name) { return Exec(SQLA_SET_CONNECTION, 7, "SET CONNECTION " + name); }

        [Callable]
        public int INSERTROW(int id, string name)
        {
            // Entries 0 and 1 of input descriptor 1 hold the 4-byte integer id and the name as a
            // 10-byte CHAR, matching the two ? markers in order.
            return Exec(SQLA_EXEC, 3, "INSERT INTO wtx_item (id, name) VALUES (?, ?)", r =>
            {
                r.adoasetv(1, 0, ESQL_INTEGER, 4, id, 0, 1);
                r.adoasetv(1, 1, ESQL_CHAR, 10, name, 0, 1);
            }, 2);
        }

        /// <summary>INSERT with the name as a null-terminated string host variable (SQL string type).</summary>
        [Callable]
        public int INSERTSTRING(int id, string name)
        {
            // The name is padded with spaces to 10 bytes, so "GAMMA" goes in as "GAMMA     "
            // through a Reference rather than as a string value.
            byte[] text = Encoding.ASCII.GetBytes(name.PadRight(10));
            return Exec(SQLA_EXEC, 11, "INSERT INTO wtx_item (id, name) VALUES (?, ?)", r =>
            {
                r.adoasetv(1, 0, ESQL_INTEGER, 4, id, 0, 1);
                r.adoasetvpgmref(1, 1, ESQL_SQL_STRING, 10, new Reference(text, 0, text.Length), 0, 1);
            }, 2);
        }

        /// <summary>
        /// OPEN, FETCH and CLOSE all pass section 4, and FETCH and CLOSE send empty text, so the
        /// query text is given only at OPEN.
        /// </summary>
        [Callable]
        public int OPENCURSOR() { return Exec(SQLA_OPEN, 4, "SELECT id, name FROM wtx_item ORDER BY id"); }

        [Callable]
        public int FETCHCURSOR()
        {
            return Exec(SQLA_FETCH, 4, "", null, 0, r =>
            {
                // Both columns share one indicator, so after the call it holds whatever the second
                // column's read left in it.
                short ind = 0;
                r.adoagetvpgmref(2, 0, ESQL_INTEGER, 4, new Reference(hostId, 0, 4), ref ind, 1);
                r.adoagetvpgmref(2, 1, ESQL_CHAR, 10, new Reference(hostName, 0, 10), ref ind, 1);
            }, 2);
        }

        [Callable]
        public int CLOSECURSOR() { return Exec(SQLA_CLOSE, 4, ""); }

        /// <summary>The rows the cursor reads, as "id name" lines, up to end of data.</summary>
        public string ReadAll()
        {
            StringBuilder rows = new StringBuilder();
            Assert.Equal(0, OPENCURSOR());
            // The loop stops on the first non-zero code, and the assertion after it fails unless
            // that code is 100, so an error is never taken for end of data; two rows come out as
            // "1 ALPHA;2 BETA;".
            while (FETCHCURSOR() == 0)
                rows.Append(BitConverter.ToInt32(hostId, 0)).Append(' ').Append(Encoding.ASCII.GetString(hostName).TrimEnd()).Append(';');
            Assert.Equal(100, SqlCode);
            Assert.Equal(0, CLOSECURSOR());
            return rows.ToString();
        }

        /// <summary>CALL "DSNTIAR" (or "DSNTIAC") USING SQLCA, message area (2-byte length + text), line length.</summary>
        public string DSNTIARText(int areaLength, bool dsntiac = false)
        {
            // The area is a 2-byte big-endian length followed by the text, so 400 is stored as
            // 0x01, 0x90.
            byte[] area = new byte[2 + areaLength];
            area[0] = (byte)(areaLength >> 8); area[1] = (byte)areaLength;
            // The line length is the 4-byte big-endian value 72.
            byte[] lineLength = { 0, 0, 0, 72 };
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                Reference message = new Reference(area, 0, area.Length), width = new Reference(lineLength, 0, 4);
                // Both routines take the same SQLCA, message area and line length, and the test
                // expects 0 back from either one.
                int rc = dsntiac ? ((DSNTIAC)Control.Load(typeof(DSNTIAC).TypeHandle, this)).al(Sqlca, message, width)
                                 : ((DSNTIAR)Control.Load(typeof(DSNTIAR).TypeHandle, this)).aj(Sqlca, message, width);
                Assert.Equal(0, rc);
            }
            finally
            {
                Control.ProgramExit(thread);
            }
            // The length is read back from the area after the call, capped at areaLength, and
            // trailing X"00" bytes are cut, so a 20-byte area gives 19 characters.
            int length = (area[0] << 8) + area[1];
            return Encoding.ASCII.GetString(area, 2, Math.Min(length, areaLength)).TrimEnd('\0');
        }

        [Callable]
        public int COMMITWORK() { return Exec(SQLA_COMMIT, 5, "COMMIT"); }

        [Callable]
        public int ROLLBACKWORK() { return Exec(SQLA_ROLLBACK, 6, "ROLLBACK"); }

        [Callable]
        public int RELEASEMEMORY() { return Exec(SQLA_CLEAR_ALL_STMT, 10, "RELEASE MEMORY"); }

        public void _MF_CANCEL() { }
    }

    public class EmbeddedSqlTests
    {
        /// <summary>
        /// The whole ADO.NET connection string, FACTORY=Npgsql included, travels inside the quoted
        /// text of CONNECT USING.
        /// </summary>
        internal const string ConnectText =
            "CONNECT USING 'Host=127.0.0.1;Port=5432;Database=weldetix;Username=postgres;FACTORY=Npgsql;'";

        [Fact]
        public void ConnectInsertFetchThroughACursorAndCommit()
        {
            Run(p =>
            {
                Assert.True(p.CONNECTDB(ConnectText) == 0, p.SqlMessage);
                // The DROP result is not asserted; IF EXISTS keeps it from failing on a fresh
                // database.
                p.RUNSQL("DROP TABLE IF EXISTS wtx_item");
                Assert.Equal(0, p.RUNSQL("CREATE TABLE wtx_item (id INTEGER, name CHAR(10))"));
                Assert.Equal(0, p.INSERTROW(1, "ALPHA"));
                Assert.Equal(0, p.INSERTROW(2, "BETA"));
                Assert.Equal(0, p.COMMITWORK());

                Assert.Equal(0, p.OPENCURSOR());
                Assert.Equal(0, p.FETCHCURSOR());
                Assert.Equal(1, BitConverter.ToInt32(p.hostId, 0));
                Assert.Equal("ALPHA     ", Encoding.ASCII.GetString(p.hostName));
                Assert.Equal(0, p.FETCHCURSOR());
                Assert.Equal(2, BitConverter.ToInt32(p.hostId, 0));
                Assert.Equal("BETA      ", Encoding.ASCII.GetString(p.hostName));
                // A third fetch past the two inserted rows returns 100, end of data.
                Assert.Equal(100, p.FETCHCURSOR());
                Assert.Equal(0, p.CLOSECURSOR());
            });
        }

        [Fact]
        public void RollbackUndoesWorkSinceTheLastCommit()
        {
            Run(p =>
            {
                NewTable(p);
                Assert.Equal(0, p.INSERTROW(1, "KEPT"));
                Assert.Equal(0, p.COMMITWORK());
                Assert.Equal(0, p.INSERTROW(2, "UNDONE"));
                Assert.Equal(0, p.ROLLBACKWORK());
                Assert.Equal("1 KEPT;", p.ReadAll());
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BadStatementSetsNegativeSqlCodeThatDsntiarTurnsIntoText(bool dsntiac)
        {
            Run(p =>
            {
                Assert.Equal(0, p.CONNECTDB(ConnectText));
                // The misspelled keyword makes PostgreSQL reject the statement, which leaves
                // SQLSTATE 42601 in the five bytes at offset 131.
                Assert.True(p.RUNSQL("SELEKT nothing FROM wtx_nosuchtable") < 0);
                Assert.Equal("42601", Encoding.ASCII.GetString(p.sqlca, 131, 5));
                Assert.Contains("syntax error", p.DSNTIARText(400, dsntiac));
                // a message area shorter than the text gets as much as fits, ended by X"00"
                Assert.Equal(19, p.DSNTIARText(20, dsntiac).Length);
            });
        }

        [Theory]
        [InlineData("C1", 0)]
        [InlineData("NOSUCH", -19702)]
        public void SetConnectionMakesANamedConnectionCurrent(string name, int sqlCode)
        {
            Run(p =>
            {
                // C1 and C2 are both connected, and a second CONNECT AS C2 is refused with -19707
                // while C2 exists.
                Assert.Equal(0, p.CONNECTDB(ConnectText + " AS C1"));
                Assert.Equal(0, p.CONNECTDB(ConnectText + " AS C2"));
                Assert.Equal(-19707, p.CONNECTDB(ConnectText + " AS C2"));
                Assert.Equal(sqlCode, p.SETCONNECTION(name));
                if (sqlCode != 0)
                    Assert.Equal("There is no current connection, or no connection with that name.", p.SqlMessage);
            });
        }

        [Theory]
        [InlineData("SELECT id FROM wtx_item", 0)]
        [InlineData("SELEKT id FROM wtx_item", -1)]
        public void PrecompilerChecksSqlAgainstTheDatabaseAtCompileTime(string sql, int result)
        {
            // Run(NewTable) creates wtx_item first so the valid SELECT is checked against a real
            // table; the helper then makes its own connection to weldetix outside any run unit.
            Run(NewTable);
            PrecompilerHelper helper = new PrecompilerHelper();
            Assert.Equal(0, helper.preCompHelp((int)ADO_Operation.ADO_CONNECT, "", "weldetix"));
            // Only the sign is compared, so any negative result counts as a failed check.
            Assert.Equal(result, Math.Sign(helper.preCompHelp((int)ADO_Operation.ADO_CHECK_SQL, "N", sql)));
            if (result != 0)
                Assert.Contains("syntax error", helper.preCompGetString("ERRORMESSAGE"));
            Assert.Equal(0, helper.preCompHelp((int)ADO_Operation.ADO_DISCONNECT, "", ""));
        }

        [Fact]
        public void ReleaseMemoryDropsTheCachedStatements()
        {
            Run(p =>
            {
                NewTable(p);
                Assert.Equal(0, p.INSERTROW(1, "KEPT"));
                Assert.Equal(0, p.COMMITWORK());
                // INSERTROW reuses section 3 after the release and must still succeed.
                Assert.True(p.RELEASEMEMORY() == 0, p.SqlMessage);
                Assert.True(p.INSERTROW(2, "AFTER") == 0, p.SqlMessage);
            });
        }

        [Fact]
        public void SessionHooksKeepOneRuntimePerSessionUntilReleased()
        {
            Run(p =>
            {
                WeldeTix first = p.Hook();
                Assert.Same(first, p.Hook());
                Assert.NotSame(first, p.Hook(release: true));
            });
        }

        /// <summary>Stands for Enterprise Server's SEP.GetUserSqlConnection: the region's connection.</summary>
        public static DbConnection RegionConnection(object provider)
        {
            return new Npgsql.NpgsqlConnection("Host=127.0.0.1;Port=5432;Database=weldetix;Username=postgres");
        }

        [Theory]
        [InlineData(QuabeVex.SEE.SEP.Public.SEPRegionType.CICSRegion, WeldeTix.REGION_TYPE.CICS)]
        [InlineData(QuabeVex.SEE.SEP.Public.SEPRegionType.BMPRegion, WeldeTix.REGION_TYPE.IMS)]
        [InlineData(QuabeVex.SEE.SEP.Public.SEPRegionType.JCLRegion, WeldeTix.REGION_TYPE.Unknown)]
        public void CicsxHandsTheRegionConnectionToTheRuntime(QuabeVex.SEE.SEP.Public.SEPRegionType region, WeldeTix.REGION_TYPE expected)
        {
            Run(p =>
            {
                // NewTable runs statements first, which sets p.Rts, and CICSX is then built on
                // that runtime.
                NewTable(p);
                // SEPInfo is static, so these values stay set for any later test in the same
                // process.
                QuabeVex.SEE.SEP.Public.SEPInfo.RegionName = "CICSTEST";
                QuabeVex.SEE.SEP.Public.SEPInfo.RegionType = region;
                CICSX cicsx = new CICSX(p.Rts);
                Assert.IsType<Npgsql.NpgsqlConnection>(cicsx.GetConnection(typeof(EmbeddedSqlTests).GetMethod("RegionConnection")));
                // CICSX copies the region name and maps the type: CICS to CICS, BMP to IMS and JCL
                // to Unknown, per the InlineData rows.
                Assert.Equal("CICSTEST", p.Rts.ES_RegionName);
                Assert.Equal(expected, p.Rts.ES_RegionType);
                // a syncpoint with rollback undoes the unit of work
                Assert.Equal(0, p.INSERTROW(7, "SYNC"));
                // commit false makes Syncpoint roll back, so the uncommitted row 7 disappears and
                // ReadAll returns an empty string.
                bool commit = false;
                cicsx.Syncpoint(ref commit);
                Assert.Equal("", p.ReadAll());
            });
        }

        [Fact]
        public void UnderEnterpriseServerTheRuntimeLoadsCicsxByName()
        {
            Run(p =>
            {
                // -19709 would mean no adapter; -19708 is the adapter finding no region connection
                Assert.Equal(-19708, p.InProgram(() =>
                {
                    // The runtime is looked up by name inside a program context and driven by hand
                    // in the same adoastrt, adoasets, adoacall order as Exec, with no descriptors;
                    // 4292 is the PID length that NewPid builds.
                    WeldeTix es = GetRts.GetSqlRtsEx("ES-TEST", 0, true, "N");
                    es.adoastrt(new Reference(SQLPROG.NewPid("ESPROG"), 0, 4292), p, new Reference(p.sqlca, 0, 136));
                    es.adoasets("SELECT 1");
                    es.adoacall(SQLPROG.SQLA_EXECIMMD, 1, 0, 0, new Reference(p.sqlca, 0, 136));
                    // FreeSqlRts releases the runtime before SQLCode is read from the object still
                    // held in es.
                    GetRts.FreeSqlRts("ES-TEST", 0);
                    return es.SQLCode;
                }));
            });
        }

        /// <summary>Runs the body as a program of a new run unit, which disconnects at its end.</summary>
        private static void Run(Action<SQLPROG> body)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                SQLPROG p = new SQLPROG();
                try
                {
                    body(p);
                }
                finally
                {
                    // Runs in finally so connections opened by a failing body are closed before
                    // the session ends; its own return code is not checked.
                    p.DISCONNECTALL();
                }
            }
        }

        [Theory]
        [InlineData("QUERYTIME 30", 0)]
        [InlineData("NOSUCH 1", -19103)]
        public void SetOptionTakesTheKnownOptions(string option, int sqlCode)
        {
            Run(p =>
            {
                Assert.Equal(0, p.CONNECTDB(ConnectText));
                Assert.Equal(sqlCode, p.SETOPTION(option));
            });
        }

        [Fact]
        public void StringHostVariableWithTextIsStoredAsText()
        {
            Run(p =>
            {
                NewTable(p);
                Assert.True(p.INSERTSTRING(1, "GAMMA") == 0, p.SqlMessage);
                Assert.Equal(0, p.COMMITWORK());
                Assert.Equal("1 GAMMA;", p.ReadAll());
            });
        }

        /// <summary>FACTORY= as the last entry of the connection string, with no ';' after it.</summary>
        [Fact]
        public void ConnectStringEndingInFactoryWithoutSemicolonConnects()
        {
            Run(p =>
            {
                // The closing quote is trimmed, then the last ';', and the quote is put back, so
                // the text ends in FACTORY=Npgsql'.
                Assert.True(p.CONNECTDB(ConnectText.TrimEnd('\'').TrimEnd(';') + "'") == 0, p.SqlMessage);
                Assert.Equal(0, p.RUNSQL("SELECT 1"));
            });
        }

        /// <summary>CONNECT TO a name that the application configuration defines and the catalog does not.</summary>
        [Fact]
        public void ConnectToANameFromTheApplicationConfiguration()
        {
            Run(p =>
            {
                Assert.True(p.CONNECTDB("CONNECT TO appweldetix") == 0, p.SqlMessage);
                Assert.Equal(0, p.RUNSQL("SELECT 1"));
            });
        }

        /// <summary>Binding an open connection whose class has a one-part namespace (Npgsql.NpgsqlConnection).</summary>
        [Fact]
        public void BindConnectionTakesAProviderWithAOnePartNamespace()
        {
            Run(p =>
            {
                Assert.Equal(0, p.CONNECTDB(ConnectText));
                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection("Host=127.0.0.1;Port=5432;Database=weldetix;Username=postgres");
                // p.Rts is non-null here because CONNECTDB has already run a statement.
                Assert.NotNull(Connection.BindConnection("BOUND", conn, null, false, System.Data.IsolationLevel.Unspecified, false, p.Rts));
            });
        }

        private static void NewTable(SQLPROG p)
        {
            Assert.True(p.CONNECTDB(ConnectText) == 0, p.SqlMessage);
            p.RUNSQL("DROP TABLE IF EXISTS wtx_item");
            Assert.Equal(0, p.RUNSQL("CREATE TABLE wtx_item (id INTEGER, name CHAR(10))"));
            // Committing makes the table creation permanent, so a later rollback in a test removes
            // only rows and not the table.
            Assert.Equal(0, p.COMMITWORK());
        }
    }
}
