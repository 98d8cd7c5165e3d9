namespace QuabeVex.OpenESQL
{
    /// <summary>
    /// The DB2 SQL parser that qualifies table names and date/time literals in dynamic SQL. Its
    /// implementation, HCOParser, is loaded at run time from QuabeVex.COBOL.Sql.MfSqlSQLParser.dll
    /// (WeldeTix.getDB2Parser); without that DLL the text is used as it stands.
    /// </summary>
    public interface IHCOParser
    {
        string QualifySQLDT(string qualifier, string sqlText, char dateFormat, char timeFormat);
    }
}
