/*
 * Drives the ESQL2ADO runtime one EXEC SQL at a time, the way precompiled COBOL does, and checks
 * what it leaves in the SQLCA. Each statement goes through Exec. Exec starts the sequence with the
 * options block and SQLCA, binds any output host variables, executes the text, stops the sequence
 * and reads SQLCODE from offset 12 of the SQLCA. ESQLDEMO chains such statements inside a run
 * unit. The tests call it, or Exec directly, inside a fresh RunUnit, and every test after the
 * first builds an options block with the per-run-unit session flag set to '1'.
 */
using System;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.OpenESQL;
using Xunit;

namespace QuabeVex.OpenESQL.Tests
{
    /// <summary>
    /// A program laid out as the ESQL precompiler lays one out for DBMAN=ADO: an options block, an
    /// SQLCA and host variables, and for each EXEC SQL the ESQL2ADO calls the generated code makes
    /// (adoastrt, adoaaloc, adoxcall, adoagetv, adoastop). CALL "ESQLDEMO" USING name-in, name-out, SQLCA
    /// inserts row (7, name-in), selects it back into name-out and then runs a statement on a
    /// table that does not exist; examples/RunCobol can CALL it.
    /// </summary>
    [Callable]
    [Settings(16387, 3076, 0)]
    [Charset("ASCII")]
    public class ESQLDEMO : IObjectControl
    {
        /// <summary>
        /// Backing field for _MF_CONTROL, the object-control slot the IObjectControl contract asks
        /// for.
        /// </summary>
        private ObjectControl _MF_control;
        public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }

        internal const short SQLA_EXECIMMD = 23, SQLA_CONNECT = 30, SQLA_DISCONNECT = 36, ESQL_CHAR = 452;
        internal const string Connect =
            "CONNECT USING 'Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5432;Database=openesql;Uid=postgres;FACTORY=System.Data.Odbc;'";

        /// <summary>
        /// Builds the 160-byte options block, with every unused byte left as a space. The program
        /// name starts at offset 68, so a name of up to 32 characters stays clear of the version
        /// byte at offset 100.
        /// </summary>
        internal static byte[] Options(string program, char ownSession = '0')
        {
            byte[] b = new byte[160];
            for (int i = 0; i < b.Length; i++) b[i] = (byte)' ';
            Encoding.ASCII.GetBytes(program).CopyTo(b, 68);
            b[100] = (byte)'3';                                   // ESQL version
            b[106] = (byte)'1';                                   // autocommit
            Encoding.ASCII.GetBytes("  0").CopyTo(b, 108);       // statement cache
            Encoding.ASCII.GetBytes("     1").CopyTo(b, 145);    // prefetch
            b[152] = (byte)ownSession;                            // '1': a session for each run unit
            return b;
        }

        /// <summary>
        /// Built once per ESQLDEMO instance and passed to every statement it runs, so all of them
        /// start under the same program name.
        /// </summary>
        private readonly byte[] options = Options("ESQLDEMO");

        /// <summary>One EXEC SQL: start, the statement, the output variables, stop. Returns SQLCODE.</summary>
        private int Exec(short call, short section, string text, Reference sqlca, params Reference[] into)
        {
            return Exec(options, call, section, text, sqlca, into);
        }

        /// <summary>
        /// The Reference from adoastrt is reused for adoaaloc. Output variables are bound only
        /// after adoxcall and before adoastop. The 2 passed to adoxcall when there are outputs
        /// matches the 2 given to adoaaloc and adoagetv.
        /// </summary>
        internal static int Exec(byte[] options, short call, short section, string text, Reference sqlca, params Reference[] into)
        {
            Reference spare = new Reference(new byte[4]);
            ESQL2ADO.adoastrt(new Reference(options), spare, sqlca);
            if (into.Length > 0)
                ESQL2ADO.adoaaloc(2, (short)into.Length, section, spare);
            byte[] t = Encoding.ASCII.GetBytes(text);
            ESQL2ADO.adoxcall(call, section, 0, (short)(into.Length > 0 ? 2 : 0), t.Length, new Reference(t), sqlca);
            for (short i = 0; i < into.Length; i++)
                ESQL2ADO.adoagetv(2, i, ESQL_CHAR, into[i].Length, into[i], new Reference(new byte[2]), 0);
            ESQL2ADO.adoastop(sqlca);
            // SQLCODE is the 4-byte integer at offset 12 of the SQLCA. A negative value means the
            // statement failed.
            return BitConverter.ToInt32(sqlca.Bytes, sqlca.Index + 12);
        }

        [Callable]
        public int ESQLDEMO_(Reference nameIn, Reference nameOut, Reference sqlca)
        {
            // Starts as the default value so the finally block can call ProgramExit even if
            // ProgramEnter throws.
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                // Drops the COBOL padding, so "alpha     " becomes "alpha" before it goes into the
                // INSERT text.
                string name = Encoding.ASCII.GetString(nameIn.Bytes, nameIn.Index, nameIn.Length).TrimEnd();
                if (Exec(SQLA_CONNECT, 1, Connect, sqlca) != 0) return 1;
                // The return codes of the CREATE and DELETE are ignored. The DELETE clears any row
                // left from an earlier run, so the SELECT finds only the row inserted here.
                Exec(SQLA_EXECIMMD, 2, "CREATE TABLE IF NOT EXISTS demo (id INTEGER, name CHAR(10))", sqlca);
                Exec(SQLA_EXECIMMD, 3, "DELETE FROM demo WHERE id = 7", sqlca);
                if (Exec(SQLA_EXECIMMD, 4, "INSERT INTO demo VALUES (7, '" + name + "')", sqlca) != 0) return 2;
                // The selected CHAR(10) value is written into nameOut, the only output variable.
                if (Exec(SQLA_EXECIMMD, 5, "SELECT name FROM demo WHERE id = 7", sqlca, nameOut) != 0) return 3;
                // Succeeds (0) only when the statement on the missing table fails with a negative
                // SQLCODE; any other result gives 4.
                return Exec(SQLA_EXECIMMD, 6, "INSERT INTO no_such_table VALUES (1)", sqlca) < 0 ? 0 : 4;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        /// <summary>
        /// Nothing to release on cancel.
        /// </summary>
        public void _MF_CANCEL() { }
    }

    public class EsqlSessionTests
    {
        [Fact]
        public void SessionInsertsSelectsIntoHostVariableAndReportsABadStatement()
        {
            byte[] nameIn = Encoding.ASCII.GetBytes("alpha     ");
            byte[] nameOut = new byte[10];
            // 136 bytes is the SQLCA size that every test here passes.
            byte[] sqlca = new byte[136];
            using (var unit = new QuabeVex.COBOL.RuntimeServices.RunUnit())
            using (unit.Enter())
            {
                int rc = unit.Call(typeof(ESQLDEMO).Assembly.Location + "!ESQLDEMO_",
                    new Reference(nameIn), new Reference(nameOut), new Reference(sqlca));
                Assert.Equal(0, rc);
            }
            // CHAR(10) pads the stored "alpha" back to ten characters, matching the input byte for
            // byte.
            Assert.Equal("alpha     ", Encoding.ASCII.GetString(nameOut));
            // These checks run after the run unit ends and read the SQLCA as the last statement
            // left it, which is the failing INSERT.
            Assert.True(BitConverter.ToInt32(sqlca, 12) < 0);
            // The five characters at offset 131 hold the state code reported for the missing
            // table.
            Assert.Equal("42P01", Encoding.ASCII.GetString(sqlca, 131, 5));
        }

        /// <summary>Errors the runtime finds itself come back in the SQLCA with their message.</summary>
        [Theory]
        [InlineData(ESQLDEMO.SQLA_EXECIMMD, "INSERT INTO demo VALUES (8, 'x')", -19702, "No connection")]
        [InlineData(ESQLDEMO.SQLA_CONNECT, "CONNECT USING 'Server=127.0.0.1;FACTORY=No.Such.Provider;'", -19701, "No.Such.Provider")]
        public void RuntimeErrorsAreReportedInTheSqlca(short call, string text, int sqlcode, string message)
        {
            // The first case runs a statement with no connection made. The second names a provider
            // that cannot be found; its message must contain the provider name.
            byte[] sqlca = new byte[136];
            using (var unit = new QuabeVex.COBOL.RuntimeServices.RunUnit())
            using (unit.Enter())
                Assert.Equal(sqlcode, ESQLDEMO.Exec(ESQLDEMO.Options("ESQLERR", '1'), call, 1, text, new Reference(sqlca)));
            // The message length is the 2-byte integer at offset 16, and the text starts at offset
            // 18.
            Assert.Contains(message, Encoding.ASCII.GetString(sqlca, 18, BitConverter.ToInt16(sqlca, 16)));
        }

        /// <summary>The message of the last error is copied into a message buffer of less than 255 bytes.</summary>
        [Fact]
        public void ErrorMessageFitsAMessageBufferSmallerThan255Bytes()
        {
            byte[] sqlca = new byte[136];
            byte[] buffer = new byte[100];
            using (var unit = new QuabeVex.COBOL.RuntimeServices.RunUnit())
            using (unit.Enter())
            {
                Assert.Equal(-19702, ESQLDEMO.Exec(ESQLDEMO.Options("ESQLMSG", '1'), ESQLDEMO.SQLA_EXECIMMD, 1, "SELECT 1", new Reference(sqlca)));
                // Copies the last error message into the 100-byte buffer.
                ESQL2ADO.adogintp(100, 80, new Reference(sqlca), new Reference(buffer));
            }
            Assert.Contains("No connection", Encoding.ASCII.GetString(buffer));
        }

        /// <summary>FACTORY= as the last entry of the connection string, with no ';' after it.</summary>
        [Fact]
        public void ConnectStringEndingInFactoryWithoutSemicolonConnects()
        {
            byte[] sqlca = new byte[136];
            byte[] options = ESQLDEMO.Options("ESQLFAC", '1');
            using (var unit = new QuabeVex.COBOL.RuntimeServices.RunUnit())
            using (unit.Enter())
            {
                // "...FACTORY=System.Data.Odbc;'" loses its quote, then its semicolon, and gets
                // the quote back, ending in "System.Data.Odbc'".
                Assert.Equal(0, ESQLDEMO.Exec(options, ESQLDEMO.SQLA_CONNECT, 1, ESQLDEMO.Connect.TrimEnd('\'').TrimEnd(';') + "'", new Reference(sqlca)));
                // A statement run after the CONNECT succeeds only if that connection is current.
                Assert.Equal(0, ESQLDEMO.Exec(options, ESQLDEMO.SQLA_EXECIMMD, 2, "SELECT 1", new Reference(sqlca)));
                Assert.Equal(0, ESQLDEMO.Exec(options, ESQLDEMO.SQLA_DISCONNECT, 3, "DISCONNECT ALL", new Reference(sqlca)));
            }
        }

        /// <summary>A connection made AS a lower-case name is disconnected by that same name.</summary>
        [Fact]
        public void ConnectionNamedInLowerCaseIsDisconnectedByThatName()
        {
            byte[] sqlca = new byte[136];
            byte[] options = ESQLDEMO.Options("ESQLLOW", '1');
            using (var unit = new QuabeVex.COBOL.RuntimeServices.RunUnit())
            using (unit.Enter())
            {
                Assert.Equal(0, ESQLDEMO.Exec(options, ESQLDEMO.SQLA_CONNECT, 1, ESQLDEMO.Connect + " AS low1", new Reference(sqlca)));
                Assert.Equal(0, ESQLDEMO.Exec(options, ESQLDEMO.SQLA_DISCONNECT, 2, "DISCONNECT low1", new Reference(sqlca)));
                // Disconnecting the same name a second time fails, which shows the first
                // DISCONNECT really removed the connection.
                Assert.Equal(-19701, ESQLDEMO.Exec(options, ESQLDEMO.SQLA_DISCONNECT, 3, "DISCONNECT low1", new Reference(sqlca)));
            }
        }

        /// <summary>After the current connection is disconnected by name, with no default one, there is no connection.</summary>
        [Fact]
        public void CurrentConnectionDisconnectedByNameIsNoLongerCurrent()
        {
            byte[] sqlca = new byte[136];
            byte[] options = ESQLDEMO.Options("ESQLCUR", '1');
            using (var unit = new QuabeVex.COBOL.RuntimeServices.RunUnit())
            using (unit.Enter())
            {
                Assert.Equal(0, ESQLDEMO.Exec(options, ESQLDEMO.SQLA_CONNECT, 1, ESQLDEMO.Connect + " AS CUR1", new Reference(sqlca)));
                Assert.Equal(0, ESQLDEMO.Exec(options, ESQLDEMO.SQLA_DISCONNECT, 2, "DISCONNECT CUR1", new Reference(sqlca)));
                // With no default connection, the next statement finds no connection at all.
                Assert.Equal(-19702, ESQLDEMO.Exec(options, ESQLDEMO.SQLA_EXECIMMD, 3, "SELECT 1", new Reference(sqlca)));
            }
        }
    }
}
