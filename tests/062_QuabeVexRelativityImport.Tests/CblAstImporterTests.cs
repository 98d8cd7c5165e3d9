/*
 * Imports COBOL program descriptions from .cst.xml files through CblAstImporter into an ODBC
 * catalog database, then reads the catalog tables back with plain SQL. The constructor drops and
 * recreates the public schema and runs RelativityCatalog.sql, so each test starts from an empty
 * catalog. The importer is used in order: ConnectCblRepFile gives a file handle, ConnectProgram
 * selects a program under that handle, ConnectCatalog opens the catalog, ImportDataFile writes a
 * file's records, and DisconnectCatalog closes a catalog opened by connection string. Programs
 * written by the tests get a copy of CUSTPROG.err.xml beside them under their own name.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using QuabeVex.Relativity.Import;
using Xunit;

namespace QuabeVex.Relativity.Import.Tests
{
    /// <summary>
    /// Imports into the catalog database that catalog-db.sh sets up (ODBC DSN RelativityCatalog);
    /// each test starts from a fresh catalog made from 058's RelativityCatalog.sql.
    /// </summary>
    public class CblAstImporterTests
    {
        /// <summary>
        /// Used both as the ODBC connection string for the test's own queries and as the catalog
        /// argument given to the importer.
        /// </summary>
        private const string Catalog = "DSN=RelativityCatalog";
        private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public CblAstImporterTests()
        {
            // CASCADE drops every table and row the previous test left, so imports and NEXT_ID
            // start fresh.
            Execute("DROP SCHEMA public CASCADE; CREATE SCHEMA public;");
            Execute(File.ReadAllText(Path.Combine(DataDir, "RelativityCatalog.sql")));
        }

        private static void Execute(string sql)
        {
            using (var connection = new OdbcConnection(Catalog))
            {
                connection.Open();
                // Each statement opens its own connection; the whole SQL script runs as one
                // command text.
                new OdbcCommand(sql, connection).ExecuteNonQuery();
            }
        }

        private static List<string> Rows(string sql)
        {
            var rows = new List<string>();
            using (var connection = new OdbcConnection(Catalog))
            {
                connection.Open();
                using (var reader = new OdbcCommand(sql, connection).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        // Each row becomes its values joined by "|", such as "CUSTFILE|S|24|24",
                        // so rows compare as plain strings.
                        rows.Add(string.Join("|", values));
                    }
                }
            }
            return rows;
        }

        private static CblAstImporter ConnectProgram(out IntPtr file)
        {
            var importer = new CblAstImporter();
            importer.ConnectCblRepFile(Path.Combine(DataDir, "CUSTPROG.cst.xml"), out file);
            // The last two outputs are discarded; the program list must be exactly CUSTPROG.
            importer.GetProgramList(file, out object[] programs, out _, out _);
            Assert.Equal(new object[] { "CUSTPROG" }, programs);
            // A return of 0 means success here, as for the other importer calls asserted in these
            // tests.
            Assert.Equal(0, importer.ConnectProgram(file, "CUSTPROG"));
            return importer;
        }

        [Fact]
        public void ImportsTheFileDefinitionOfAProgramIntoTheCatalog()
        {
            using (var importer = ConnectProgram(out IntPtr file))
            {
                importer.GetDataFileList(file, out object[] files);
                Assert.Equal(new object[] { "CUSTFILE" }, files);
                importer.Get01ItemSelectionList(file, "CUSTFILE", out string[] records);
                // Each 01 record is listed as name, length, "FD" and its CID: CUST-REC is 24 bytes
                // with CID D1.
                Assert.Equal(new[] { "CUST-REC,24,FD,D1" }, records);

                Assert.Equal(0, importer.ConnectCatalog(file, Catalog));
                string[] selected = null;
                Assert.Equal(0, importer.ImportDataFile(file, "CUSTFILE", ref selected));
                // A file that is in the catalog already is not imported again.
                Assert.Equal(0, importer.ImportDataFile(file, "CUSTFILE", ref selected));
                importer.DisconnectCatalog(Catalog);
            }

            // Organization "S" is stored for the sequential file, with minimum and maximum record
            // size both 24.
            Assert.Equal(new[] { "CUSTFILE|S|24|24" },
                Rows("SELECT COBOL_FILE_NAME, FILE_ORGANIZATION, MIN_RECORD_SIZE, MAX_RECORD_SIZE FROM \"_FILE_DEFINITION\""));
            // Group, alphanumeric and signed packed decimal (TYPE_GRP 0, TYPE_ANS 2, TYPE_NPS 25).
            Assert.Equal(new[] { "CUST-REC|G|0|0|24", "CUST-NAME|E|2|0|20", "CUST-BAL|E|25|20|4" },
                Rows("SELECT i.COBOL_NAME, i.CLASS, d.TYPE, d.ITEM_OFFSET, d.LENGTH FROM \"_ITEM\" i JOIN \"_DATA_ITEM\" d ON d.ITEM_ID = i.ID ORDER BY i.ID"));
            // The importer reserved one block of 500 ids.
            Assert.Equal(new[] { "501" }, Rows("SELECT NEXT_ID FROM \"_CATALOG_CONTROL\""));
        }

        [Fact]
        public void RefusesACatalogWithAnotherSignature()
        {
            // With the signature changed, ConnectCatalog throws and its message names the
            // signature it found.
            Execute("UPDATE \"_CATALOG_CONTROL\" SET SIGNATURE = 'NOTACATALOG'");
            using (var importer = ConnectProgram(out IntPtr file))
            {
                var refused = Assert.Throws<InvalidDataException>(() => importer.ConnectCatalog(file, Catalog));
                Assert.Contains("NOTACATALOG", refused.Message);
            }
        }

        [Fact]
        public void ConnectsTheCatalogAgainWithAConnectionString()
        {
            using (var importer = ConnectProgram(out IntPtr file))
            {
                Assert.Equal(0, importer.ConnectCatalog(file, Catalog));
                // Connecting again with the same string on an already connected importer still
                // returns 0.
                Assert.Equal(0, importer.ConnectCatalog(file, Catalog));
                importer.DisconnectCatalog(Catalog);
            }
        }

        [Fact]
        public void TakesACallersConnectionAfterAConnectionString()
        {
            using (var connection = new OdbcConnection(Catalog))
            {
                connection.Open();
                using (var importer = ConnectProgram(out IntPtr file))
                {
                    Assert.Equal(0, importer.ConnectCatalog(file, Catalog));
                    // Switching through the interface from a catalog opened by string to the
                    // caller's open connection also returns 0.
                    Assert.Equal(0, ((ICblRepImporter)importer).ConnectCatalog(file, connection));
                }
            }
        }

        [Fact]
        public void LeavesTheCallersConnectionOpenOnDispose()
        {
            using (var connection = new OdbcConnection(Catalog))
            {
                connection.Open();
                using (var importer = ConnectProgram(out IntPtr file))
                {
                    Assert.Equal(0, ((ICblRepImporter)importer).ConnectCatalog(file, connection));
                }
                // Disposing the importer leaves the caller's connection open, and a separate query
                // still finds exactly one control row.
                Assert.Equal(System.Data.ConnectionState.Open, connection.State);
                Assert.Equal(new[] { "1" }, Rows("SELECT COUNT(*) FROM \"_CATALOG_CONTROL\""));
            }
        }

        [Fact]
        public void KeepsAReservedNextIdAboveTheRequestedOne()
        {
            using (var importer = ConnectProgram(out IntPtr file))
            {
                Assert.Equal(0, importer.ConnectCatalog(file, Catalog));
                string[] selected = null;
                Assert.Equal(0, importer.ImportDataFile(file, "CUSTFILE", ref selected));
                // The import reserved ids up to 500; asking for 100 must not hand them out again.
                Assert.False(importer.InitializeNextCatId(100));
                importer.DisconnectCatalog(Catalog);
            }
            Assert.Equal(new[] { "501" }, Rows("SELECT NEXT_ID FROM \"_CATALOG_CONTROL\""));
        }

        [Fact]
        public void StoresNegativeSignedBinaryValuesInTwosComplement()
        {
            // In two's complement, -2 in 2 bytes is 0xFF 0xFE with the high byte first, and -1 in
            // 16 bytes is sixteen 0xFF; each char holds one byte.
            Assert.Equal("\xFF\xFE", CobolImporter.BuildNumericVstring("-2", CatDataType.TYPE_NBS_NATIVE, 2, true, 4));
            Assert.Equal(new string('\xFF', 16), CobolImporter.BuildNumericVstring("-1", CatDataType.TYPE_NBS, 16, true, 4));
        }

        /// <summary>
        /// The 01 group item D1 of this program has no Name attribute.
        /// </summary>
        private const string OddProgram = @"<?xml version=""1.0"" encoding=""utf-8""?>
<cbl:CobolComponent xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:cbl=""http://quabevex.com/Modernization/KenlyGen"" xmlns:ix=""http://quabevex.com/Modernization/IxsalioGen"">
  <SourceStructure Path=""ODDPROG.cbl"" />
  <Programs xsi:type=""cbl:CobolProgramType"" Name=""ODDPROG"" Line=""1"" Column=""8"">
    <EnvironmentDivision Line=""2"" Column=""8"">
      <InputOutput Line=""3"" Column=""8"">
        <FileControl Line=""4"" Column=""8"">
          <Files xsi:type=""cbl:RecordSequentialFileType"" Name=""ODDFILE"" CID=""F1"" Organization=""SEQUENTIAL"" Line=""5"" Column=""12"" />
        </FileControl>
      </InputOutput>
    </EnvironmentDivision>
    <DataDivision Line=""6"" Column=""8"">
      <FileSection Line=""7"" Column=""8"">
        <FDs Min=""10"" Max=""10"" Line=""8"" Column=""8"">
          <File CIDRef=""F1"" Line=""8"" Column=""11"" />
          <DataItems xsi:type=""ix:GroupDataItemType"" CID=""D1"" Level=""1"" Offset=""0"" Length=""10"" Line=""9"" Column=""8"">
            <SubItems xsi:type=""cbl:AlphanumericDataItemType"" Name=""ODD-TEXT"" CID=""D2"" Level=""5"" Offset=""0"" Length=""10"" Line=""10"" Column=""12"" />
          </DataItems>
        </FDs>
      </FileSection>
    </DataDivision>
    <ProcedureDivision Line=""11"" Column=""8"" />
  </Programs>
</cbl:CobolComponent>
";

        // TBL-ROW OCCURS 1 TO 3 TIMES DEPENDING ON TBL-CNT ASCENDING KEY IS TBL-KEY.
        private const string KeyedProgram = @"<?xml version=""1.0"" encoding=""utf-8""?>
<cbl:CobolComponent xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:cbl=""http://quabevex.com/Modernization/KenlyGen"" xmlns:ix=""http://quabevex.com/Modernization/IxsalioGen"">
  <Options>
    <CompileOption Option=""DIALECT""><Parameter Value=""MF"" /></CompileOption>
  </Options>
  <SourceStructure Path=""KEYPROG.cbl"" />
  <Programs xsi:type=""cbl:CobolProgramType"" Name=""KEYPROG"" Line=""1"" Column=""8"">
    <EnvironmentDivision Line=""2"" Column=""8"">
      <InputOutput Line=""3"" Column=""8"">
        <FileControl Line=""4"" Column=""8"">
          <Files xsi:type=""cbl:RecordSequentialFileType"" Name=""TBLFILE"" CID=""F1"" Organization=""SEQUENTIAL"" Line=""5"" Column=""12"" />
        </FileControl>
      </InputOutput>
    </EnvironmentDivision>
    <DataDivision Line=""6"" Column=""8"">
      <FileSection Line=""7"" Column=""8"">
        <FDs Min=""32"" Max=""32"" Line=""8"" Column=""8"">
          <File CIDRef=""F1"" Line=""8"" Column=""11"" />
          <DataItems xsi:type=""ix:GroupDataItemType"" Name=""TBL-REC"" CID=""D1"" Level=""1"" Offset=""0"" Length=""32"" Line=""9"" Column=""8"">
            <SubItems xsi:type=""cbl:NumericDataItemType"" Name=""TBL-CNT"" CID=""D2"" Level=""5"" Offset=""0"" Length=""2"" DecimalDigits=""2"" Line=""10"" Column=""12"" />
            <SubItems xsi:type=""ix:GroupDataItemType"" Name=""TBL-ROW"" CID=""D3"" Level=""5"" Offset=""2"" Length=""10"" Line=""11"" Column=""12"">
              <Occurs Dimensions=""1"">
                <SubInfo Min=""1"" Max=""3"">
                  <Depending xsi:type=""cbl:DataOperandType"" CIDRef=""D2"" />
                  <Keys Ordered=""ASCENDING""><Key CIDRef=""D4"" /></Keys>
                </SubInfo>
              </Occurs>
              <SubItems xsi:type=""cbl:AlphanumericDataItemType"" Name=""TBL-KEY"" CID=""D4"" Level=""10"" Offset=""2"" Length=""10"" Line=""12"" Column=""16"" />
            </SubItems>
          </DataItems>
        </FDs>
      </FileSection>
    </DataDivision>
    <ProcedureDivision Line=""13"" Column=""8"" />
  </Programs>
</cbl:CobolComponent>
";

        [Fact]
        public void StoresAnAscendingTableKeyAsAscending()
        {
            // The importer gets the .cst.xml path, and the .err.xml copied beside it takes the
            // same program name.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(DataDir, "CUSTPROG.err.xml"), Path.Combine(dir, "KEYPROG.err.xml"));
            File.WriteAllText(Path.Combine(dir, "KEYPROG.cst.xml"), KeyedProgram);
            using (var importer = new CblAstImporter())
            {
                importer.ConnectCblRepFile(Path.Combine(dir, "KEYPROG.cst.xml"), out IntPtr file);
                Assert.Equal(0, importer.ConnectProgram(file, "KEYPROG"));
                Assert.Equal(0, importer.ConnectCatalog(file, Catalog));
                string[] selected = null;
                Assert.Equal(0, importer.ImportDataFile(file, "TBLFILE", ref selected));
                importer.DisconnectCatalog(Catalog);
            }
            Directory.Delete(dir, true);

            // IS_ASCENDING is cast to an integer so the stored boolean reads as 1 in the joined
            // row.
            Assert.Equal(new[] { "TBL-KEY|1" },
                Rows("SELECT i.COBOL_NAME, CAST(k.IS_ASCENDING AS INTEGER) FROM \"_ITEM_KEY_PART_ITEM\" k JOIN \"_ITEM\" i ON i.ID = k.KEY_PART_ITEM_ID"));
        }

        private static string WriteOddProgram()
        {
            // Each call writes into a new random folder, which the caller deletes after use.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(DataDir, "CUSTPROG.err.xml"), Path.Combine(dir, "ODDPROG.err.xml"));
            var path = Path.Combine(dir, "ODDPROG.cst.xml");
            File.WriteAllText(path, OddProgram);
            return path;
        }

        [Fact]
        public void KeepsEachAstFileUnderItsOwnHandle()
        {
            var oddPath = WriteOddProgram();
            using (var importer = ConnectProgram(out IntPtr file))
            {
                // A second handle is opened while the first is still connected to CUSTPROG.
                importer.ConnectCblRepFile(oddPath, out IntPtr oddFile);
                Assert.Equal(0, importer.ConnectProgram(oddFile, "ODDPROG"));
                importer.GetDataFileList(oddFile, out object[] oddFiles);
                Assert.Equal(new object[] { "ODDFILE" }, oddFiles);

                // Going back to CUSTPROG through the first handle still lists CUSTFILE, so the two
                // handles keep separate state.
                Assert.Equal(0, importer.ConnectProgram(file, "CUSTPROG"));
                importer.GetDataFileList(file, out object[] files);
                Assert.Equal(new object[] { "CUSTFILE" }, files);
            }
            Directory.Delete(Path.GetDirectoryName(oddPath), true);
        }

        [Fact]
        public void ListsARecordWithoutAName()
        {
            var oddPath = WriteOddProgram();
            using (var importer = new CblAstImporter())
            {
                importer.ConnectCblRepFile(oddPath, out IntPtr file);
                Assert.Equal(0, importer.ConnectProgram(file, "ODDPROG"));
                importer.Get01ItemSelectionList(file, "ODDFILE", out string[] records);
                // The nameless record is listed as "?NONAME?", with its length 10, "FD" and CID D1
                // kept.
                Assert.Equal(new[] { "?NONAME?,10,FD,D1" }, records);
            }
            Directory.Delete(Path.GetDirectoryName(oddPath), true);
        }
    }
}
