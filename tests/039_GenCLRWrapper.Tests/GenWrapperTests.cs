/*
 * Tests GenWrapper.ParseProcedure, which takes SQL text one line per argument and returns COBOL
 * source for a SQL CLR wrapper class. Generate forwards the lines, and Line picks the first
 * trimmed output line containing a given text, so an assertion can target one generated
 * declaration. The cases cover the class and method headers, by value and by output parameters
 * with their lk and ls items, the mapping from SQL types to pictures, nullable SqlTypes with
 * SqlFacet, skipping of comments, and several statements in one class.
 */
using System;
using System.Linq;
using GenCLRWrapper;
using Xunit;

namespace GenCLRWrapper.Tests
{
    public class GenWrapperTests
    {
        private static string Generate(params string[] sql)
        {
            return new GenWrapper().ParseProcedure(sql);
        }

        private static string Line(string source, string contains)
        {
            // First throws if no line contains the text, which fails the test.
            return source.Split('\n').Select(l => l.Trim()).First(l => l.Contains(contains));
        }

        [Fact]
        public void CreateProcedure_BecomesACobolSqlClrWrapper()
        {
            // The statement may be wrapped in EXEC SQL and END-EXEC. IN parameters become by value
            // and OUT parameters by output, and a VARCHAR gets a text field sized from its length,
            // moved back through reference modification by its length field.
            string cobol = Generate(
                "EXEC SQL",
                "CREATE PROCEDURE MYSCHEMA.GETEMP (IN EMPNO CHAR(6), OUT LASTNAME VARCHAR(15), OUT SALARY DECIMAL(9,2))",
                "LANGUAGE COBOL",
                "EXTERNAL NAME GETEMP",
                "PARAMETER STYLE GENERAL",
                "END-EXEC");

            Assert.Contains("class-id GETEMP_CLASS is partial.", cobol);
            Assert.Contains("method-id GETEMP static attribute SqlProcedureAttribute.", cobol);
            Assert.Contains("by value     lkEMPNO as STRING", cobol);
            Assert.Contains("by output    lkLASTNAME as STRING", cobol);
            Assert.Contains("49 lsLASTNAME-TXT           PIC X(15).", cobol);
            Assert.Contains("CALL \"GETEMP\" USING  lsEMPNO,", cobol);
            Assert.Contains("MOVE lsLASTNAME-TXT(1:lsLASTNAME-LEN) TO lkLASTNAME", cobol);
            Assert.EndsWith("end class.", cobol.TrimEnd());
        }

        [Theory]
        [InlineData("SMALLINT", "PIC S9(4) BINARY.")]
        [InlineData("INTEGER", "PIC S9(9) BINARY.")]
        [InlineData("BIGINT", "PIC S9(18) BINARY.")]
        [InlineData("CHAR(6)", "PIC X(6).")]
        [InlineData("DECIMAL(9,2)", "PIC S9(7)V9(2)  COMP-3.")]
        [InlineData("DATE", "PIC X(10).")]
        public void SqlTypes_MapToCobolPictures(string sqlType, string picture)
        {
            string cobol = Generate("CREATE PROCEDURE P1 (IN A " + sqlType + ")", "EXTERNAL NAME P1", "PARAMETER STYLE GENERAL");
            // For DECIMAL(9,2), 9 digits with scale 2 leave 7 integer digits, giving S9(7)V9(2)
            // COMP-3; "lsA " selects the local item of parameter A.
            Assert.EndsWith(picture, Line(cobol, "lsA "));
        }

        [Fact]
        public void NullableParameters_GetClosedSqlFacets()
        {
            // WITH NULLS types each parameter as a nullable SqlTypes type carrying an IsNullable
            // facet. DATETIME maps to System.DateTime with Scale 6 and, as the last parameter,
            // ends with a period instead of a comma.
            string cobol = Generate("CREATE PROCEDURE P3 (IN A INT, IN B BIGINT, IN C FLOAT, IN D REAL, IN E DATETIME)", "EXTERNAL NAME P3", "PARAMETER STYLE GENERAL WITH NULLS");
            Assert.EndsWith("lkA as type System.Data.SqlTypes.SqlInt32 attribute SqlFacet(name IsNullable = true),", Line(cobol, "lkA as"));
            Assert.EndsWith("lkB as type System.Data.SqlTypes.SqlInt64 attribute SqlFacet(name IsNullable = true),", Line(cobol, "lkB as"));
            Assert.EndsWith("lkC as type System.Data.SqlTypes.SqlDouble attribute SqlFacet(name IsNullable = true),", Line(cobol, "lkC as"));
            Assert.EndsWith("lkD as type System.Data.SqlTypes.SqlSingle attribute SqlFacet(name IsNullable = true),", Line(cobol, "lkD as"));
            Assert.EndsWith("lkE as type System.DateTime  attribute SqlFacet(name IsNullable = true, name Scale = 6).", Line(cobol, "lkE as"));
        }

        [Fact]
        public void CreateFunction_IsMarkedAsSqlFunction()
        {
            // A FUNCTION gets SqlFunctionAttribute instead of SqlProcedureAttribute.
            string cobol = Generate("CREATE FUNCTION ADDONE (IN N INTEGER) RETURNS INTEGER", "EXTERNAL NAME ADDONE", "PARAMETER STYLE GENERAL");
            Assert.Contains("method-id ADDONE static attribute SqlFunctionAttribute.", cobol);
        }

        [Fact]
        public void CommentLines_AreSkipped()
        {
            // A "--" line is ignored even though it holds a CREATE PROCEDURE.
            string cobol = Generate("-- CREATE PROCEDURE NOTME (IN A INTEGER)", "CREATE PROCEDURE P2 (IN B INTEGER)", "EXTERNAL NAME P2", "PARAMETER STYLE GENERAL");
            Assert.DoesNotContain("NOTME", cobol);
            Assert.Contains("method-id P2 ", cobol);
        }

        [Fact]
        public void BlockCommentLines_AreSkipped()
        {
            string cobol = Generate("/* Old version:", "   CREATE PROCEDURE NOTME (IN A INTEGER)", "   PARAMETER STYLE GENERAL;", "*/", "CREATE PROCEDURE P2 (IN B INTEGER)", "EXTERNAL NAME P2", "PARAMETER STYLE GENERAL");
            Assert.DoesNotContain("NOTME", cobol);
            Assert.Contains("method-id P2 ", cobol);
        }

        [Fact]
        public void SqlStyleFunction_UsesItsOwnIndicatorsAndEntryPoint()
        {
            // Statements are split at ";". The function has PARAMETER STYLE SQL and no EXTERNAL
            // NAME, so it calls its own name rather than the earlier EP1, and no "IV-" or
            // "DSQLSTATE" text appears.
            string cobol = Generate(
                "CREATE PROCEDURE P1 (IN A INTEGER)", "EXTERNAL NAME EP1", "PARAMETER STYLE GENERAL;",
                "CREATE FUNCTION ADDONE (IN N INTEGER) RETURNS INTEGER", "PARAMETER STYLE SQL");
            Assert.Contains("CALL \"ADDONE\"", cobol);
            Assert.DoesNotContain("IV-", cobol);
            Assert.DoesNotContain("DSQLSTATE", cobol);
        }

        [Fact]
        public void TwoProcedures_GiveTwoMethodsInOneClass()
        {
            string cobol = Generate(
                "CREATE PROCEDURE P1 (IN A INTEGER)", "EXTERNAL NAME P1", "PARAMETER STYLE GENERAL;",
                "CREATE PROCEDURE P2 (IN B INTEGER)", "EXTERNAL NAME P2", "PARAMETER STYLE GENERAL");
            Assert.Contains("method-id P1 ", cobol);
            Assert.Contains("method-id P2 ", cobol);
            // Two procedures give two methods, but exactly one class-id line.
            Assert.Single(cobol.Split('\n').Where(l => l.Contains("class-id")));
        }
    }
}
