/*
 * Loads a parsed COBOL program model (CUSTPROG.cst.xml from the Data folder) through Loader and
 * checks the KenlyGen tree it builds: the file section, statements, screen layout, special names,
 * level-78 classes, name qualification and calls. Some tests load the fixture as it stands. Others
 * go through LoadChanged, which writes a copy with one piece of text replaced into a new temporary
 * folder, next to a copy of the error file. Before each load, the static Common.OutputPane gets a
 * fresh StringWriter, so the loader's output lands in a buffer that belongs to that test. Two
 * tests check the SolbenorScalar position arithmetic directly, without loading anything.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using QuabeVex.Modernization.IxsalioGen;
using QuabeVex.Modernization.KenlyGen;
using Xunit;

namespace QuabeVex.Modernization.Tests
{
    public class LoaderTests
    {
        /// <summary>
        /// Folder beside the test assembly that holds the CUSTPROG model and its CUSTPROG.err.xml;
        /// LoadChanged copies both from here.
        /// </summary>
        private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        [Fact]
        public void LoadsTheFileDefinitionsOfAProgramModel()
        {
            // Common.OutputPane is shared static state, so each loading test sets its own writer
            // before it constructs the Loader.
            Common.OutputPane = new StringWriter();
            var loader = new Loader(DataDir, "CUSTPROG.cst.xml", "", "", SourceFormatEnumType.Free);

            // The tree assertions below are only meaningful after this return code, since KenlyGen
            // is read straight afterwards.
            Assert.Equal(Loader.ReturnCode.KenlyGenReady, loader.LoadCobolComponentOfProgram(true, true));

            var program = loader.KenlyGen.Programs.Single();
            var fd = program.DataDiv.FileSection.FDs.Single();
            // Assert.IsType matches the exact type, not a derived one, and returns the item
            // already cast.
            var record = Assert.IsType<GroupDataItemType>(fd.DataItems.Single());
            // A level-01 record under an FD has the FD itself as its Parent.
            Assert.Same(fd, record.Parent);
            Assert.Equal(new[] { "CUST-NAME", "CUST-BAL" }, record.SubItems.Select(x => x.Name));
            var balance = Assert.IsType<NumericDataItemType>(record.SubItems[1]);
            Assert.Equal(UsageEnumType.PACKEDDECIMAL, balance.UsageType());
            Assert.Equal("S9(5)V9(2)", balance.PictureClausePicture());
            Assert.Equal("X(20)", record.SubItems[0].PictureClausePicture());
            // Each Single fails if that level of the tree holds no element or more than one, so
            // this also proves the procedure division has one section, paragraph, sentence and
            // statement.
            var statement = ((CobolProcedureType)program).ProcedureDiv.Sections.Single().Paragraphs.Single().Sentences.Single().Statements.Single();
            Assert.IsType<DisplayStatementType>(statement);
        }

        [Fact]
        public void TheWidthBetweenTwoEdgesCountsBothEdges()
        {
            var left = new SolbenorScalarPosition(5, SolbenorScalar.Units.Cells, 8);
            var right = new SolbenorScalarPosition(14, SolbenorScalar.Units.Cells, 8);

            // Both edges count: 14 - 5 + 1 = 10 cells.
            Assert.Equal(10, right.Difference(left).Value);
        }

        [Fact]
        public void TheRightEdgeOfARelativeControlFollowsItsWidth()
        {
            // COL + 2 after a control at column 5: column 7, so 10 cells wide ends at 16.
            var left = new SolbenorScalarPosition(2, SolbenorScalar.Units.Cells, 8, SolbenorScalar.PlusMinus.Plus);
            // Finalizing resolves the relative "+2" against the earlier control at column 5, which
            // gives column 7.
            left.FinalizePositionUsingPlusMinus(new SolbenorScalarPosition(5, SolbenorScalar.Units.Cells, 8));
            // The arguments are left, top (3), width 10 and height 1; the right edge is 7 + 10 - 1
            // = 16, inclusive as in the test above.
            var rect = new SolbenorRect(left, new SolbenorScalarPosition(3, SolbenorScalar.Units.Cells, 8), new SolbenorScalarSize(10, SolbenorScalar.Units.Cells, 8), new SolbenorScalarSize(1, SolbenorScalar.Units.Cells, 8));

            Assert.Equal(16, rect.Right.Value);
        }

        [Fact]
        public void LaysOutTheControlsOfALegacyScreen()
        {
            Common.OutputPane = new StringWriter();
            var loader = new Loader(DataDir, "CUSTPROG.cst.xml", "", "", SourceFormatEnumType.Free);
            loader.LoadCobolComponentOfProgram(true, true);

            var screen = loader.KenlyGen.Programs.Single().ScreenDefinitions.GetScreenByName("MAIN-SCREEN");
            var field = screen.SolbenorScreenControls.OfType<SolbenorScreenControl>().Single();

            // LINE 3 COL 10 in zero-based cells; an entry field without SIZE is 10 cells wide.
            Assert.Equal("CUST-FIELD", field.Name);
            Assert.Equal(new Rect(9, 2, 10, 1), field.ControlRect.ToCellRect);
        }

        [Fact]
        public void LaysOutAControlWithEmptyStyleAndPropertyLists()
        {
            // string.Replace changes every occurrence, so each literal of value 3 gains a Size of
            // 12 plus empty Style and ControlProperties elements; the expected width therefore
            // becomes 12 instead of the default 10.
            var loader = LoadChanged("Value=\"3\" Type=\"NUMERIC\" />", "Value=\"3\" Type=\"NUMERIC\" />\n            <Size xsi:type=\"cbl:LiteralOperandType\" Value=\"12\" Type=\"NUMERIC\" /><Style /><ControlProperties />");
            loader.LoadCobolComponentOfProgram(true, true);

            var screen = loader.KenlyGen.Programs.Single().ScreenDefinitions.GetScreenByName("MAIN-SCREEN");
            var field = screen.SolbenorScreenControls.OfType<SolbenorScreenControl>().Single();

            Assert.Equal(new Rect(9, 2, 12, 1), field.ControlRect.ToCellRect);
        }

        [Fact]
        public void ReadsTheCrtStatusOfTheSpecialNames()
        {
            // An environment division holding only a CRT STATUS clause is inserted before the data
            // division, so HasEntries is true while no Cursor is specified.
            var loader = LoadChanged("    <DataDivision", "    <EnvironmentDivision Line=\"2\" Column=\"8\"><Configuration Line=\"2\" Column=\"8\"><SpecialNames Line=\"2\" Column=\"8\"><CrtStatus CIDRef=\"SC2\" Line=\"2\" Column=\"20\" /></SpecialNames></Configuration></EnvironmentDivision>\n    <DataDivision");

            Assert.Equal(Loader.ReturnCode.KenlyGenReady, loader.LoadCobolComponentOfProgram(true, true));

            var specialNames = ((CobolModuleType)loader.KenlyGen.Programs.Single()).EnvironmentDiv.Configuration.SpecialNames;
            Assert.Equal("SC2", specialNames.CrtStatus.CIDRef);
            Assert.False(specialNames.CursorSpecified);
            Assert.True(specialNames.HasEntries());
        }

        [Fact]
        public void AMissingErrorFileMakesTheModelUnreadable()
        {
            Common.OutputPane = new StringWriter();
            var loader = new Loader(DataDir, "NOPROG.cst.xml", "", "", SourceFormatEnumType.Free);

            Assert.Equal(Loader.ReturnCode.KenlyErrUnReadable, loader.LoadCobolComponentOfProgram(true, true));
            Assert.Null(loader.KenlyGen);
            Assert.StartsWith("The parse output is missing: ", loader.Exception.Message);
        }

        [Fact]
        public void ALevel78ConstantTakesTheClassOfItsLiteral()
        {
            // Two level-78 constants are added to working storage: the NATIONAL literal is
            // expected to class as Alphanumeric and the NUMERIC literal as Numeric.
            var loader = LoadChanged("      <ScreenSection", "      <WorkingStorage Line=\"8\" Column=\"8\">\n" +
                "        <DataItems xsi:type=\"ix:Level78DataItemType\" Name=\"GREETING\" Level=\"78\" Line=\"8\" Column=\"8\"><Value xsi:type=\"cbl:LiteralOperandType\" Value=\"HI\" Type=\"NATIONAL\" /></DataItems>\n" +
                "        <DataItems xsi:type=\"ix:Level78DataItemType\" Name=\"MAX-ROWS\" Level=\"78\" Line=\"8\" Column=\"8\"><Value xsi:type=\"cbl:LiteralOperandType\" Value=\"10\" Type=\"NUMERIC\" /></DataItems>\n" +
                "      </WorkingStorage>\n      <ScreenSection");
            Assert.Equal(Loader.ReturnCode.KenlyGenReady, loader.LoadCobolComponentOfProgram(true, true));

            var items = loader.KenlyGen.Programs.Single().DataDiv.WorkingStorage.DataItems;
            Assert.Equal(CobolDataClassEnum.Alphanumeric, items[0].CobolDataClass());
            Assert.Equal(CobolDataClassEnum.Numeric, items[1].CobolDataClass());
        }

        [Fact]
        public void TheStatementsOfACatchBlockAreGathered()
        {
            // The program's only DISPLAY moves inside a catch block, so EveryStatements finds
            // exactly one DISPLAY only if it descends into catches.
            var loader = LoadChanged("<Statements xsi:type=\"ix:DisplayStatementType\" Line=\"13\" Column=\"12\" />",
                "<Statements xsi:type=\"ix:TryStatementType\" Line=\"13\" Column=\"12\"><Catches Line=\"14\" Column=\"12\"><Statements xsi:type=\"ix:DisplayStatementType\" Line=\"15\" Column=\"16\" /></Catches></Statements>");
            Assert.Equal(Loader.ReturnCode.KenlyGenReady, loader.LoadCobolComponentOfProgram(true, true));

            var program = (CobolProcedureType)loader.KenlyGen.Programs.Single();
            Assert.Single(program.ProcedureDiv.EveryStatements.OfType<DisplayStatementType>());
        }

        [Fact]
        public void ARepeatedNameIsQualifiedByItsNearestUniqueGroup()
        {
            // The template is formatted with A and B, so FLD and CODE each occur twice. FLD is
            // qualified by its nearest group that is unique (GRP-A), and CODE, which sits directly
            // under the record, by REC-A.
            const string record = "        <DataItems xsi:type=\"ix:GroupDataItemType\" Name=\"REC-{0}\" Level=\"1\" Line=\"8\" Column=\"8\">" +
                "<SubItems xsi:type=\"ix:GroupDataItemType\" Name=\"GRP-{0}\" Level=\"5\" Line=\"8\" Column=\"8\"><SubItems xsi:type=\"cbl:AlphanumericDataItemType\" Name=\"FLD\" Level=\"10\" Length=\"2\" Line=\"8\" Column=\"8\" /></SubItems>" +
                "<SubItems xsi:type=\"cbl:AlphanumericDataItemType\" Name=\"CODE\" Level=\"5\" Length=\"2\" Line=\"8\" Column=\"8\" /></DataItems>\n";
            var loader = LoadChanged("      <ScreenSection", "      <WorkingStorage Line=\"8\" Column=\"8\">\n" +
                string.Format(record, "A") + string.Format(record, "B") + "      </WorkingStorage>\n      <ScreenSection");
            Assert.Equal(Loader.ReturnCode.KenlyGenReady, loader.LoadCobolComponentOfProgram(true, true));

            var recA = (GroupDataItemType)loader.KenlyGen.Programs.Single().DataDiv.WorkingStorage.DataItems[0];
            Assert.Equal("FLD OF GRP-A", ((GroupDataItemType)recA.SubItems[0]).SubItems[0].FullerName());
            Assert.Equal("CODE OF REC-A", recA.SubItems[1].FullerName());
        }

        [Fact]
        public void ACallWithoutParametersCallsItsProgram()
        {
            // The CALL names the upper-case literal SUBPROG, yet the test expects Calls to match
            // the quoted lower-case form.
            var loader = LoadChanged("<Statements xsi:type=\"ix:DisplayStatementType\" Line=\"13\" Column=\"12\" />",
                "<Statements xsi:type=\"ix:CallStatementType\" Line=\"13\" Column=\"12\"><Name xsi:type=\"cbl:LiteralOperandType\" Value=\"SUBPROG\" Type=\"ALPHA\" /></Statements>");
            Assert.Equal(Loader.ReturnCode.KenlyGenReady, loader.LoadCobolComponentOfProgram(true, true));

            var call = ((CobolProcedureType)loader.KenlyGen.Programs.Single()).ProcedureDiv.EveryStatements.OfType<CallStatementType>().Single();
            Assert.True(call.Calls("\"subprog\""));
        }

        // Loads a copy of CUSTPROG whose model text has one change.
        private static Loader LoadChanged(string oldText, string newText)
        {
            // A new folder for each call keeps the changed copies of separate tests apart.
            var dir = Path.Combine(Path.GetTempPath(), "089-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var model = File.ReadAllText(Path.Combine(DataDir, "CUSTPROG.cst.xml"));
            // This check makes the test fail when the fixture text no longer contains oldText,
            // instead of loading an unchanged model.
            Assert.Contains(oldText, model);
            File.WriteAllText(Path.Combine(dir, "CUSTPROG.cst.xml"), model.Replace(oldText, newText));
            // The error file is copied so the copy has the same layout as the Data folder, where
            // CUSTPROG loads with its CUSTPROG.err.xml beside it.
            File.Copy(Path.Combine(DataDir, "CUSTPROG.err.xml"), Path.Combine(dir, "CUSTPROG.err.xml"));
            Common.OutputPane = new StringWriter();
            return new Loader(dir, "CUSTPROG.cst.xml", "", "", SourceFormatEnumType.Free);
        }
    }
}
