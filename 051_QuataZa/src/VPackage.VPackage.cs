/*
 * Declares the option enumerations of the QuataZa namespace as named integer constants, most of
 * them carrying a Description attribute with display text while QueryTypes and WizTypes have none.
 * Nothing here reads those attributes or converts between enumerations.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace QuataZa
{
	/// <summary>
	/// Values start at 1, so a QueryTypes field left at its default of zero matches no named
	/// member.
	/// </summary>
	public enum QueryTypes
	{
		CursorSelect = 1,
		SelectInto = 2,
		UpdateTbl = 3,
		InsertInto = 4,
		DeleteFrom = 5,
		CursordSelect = 6,
		SelectdInto = 7,
		Other = 8,
	}

	public enum TypeGroup
	{
		[Description("DCL + Table Name")]
		DclTbl = 0,
		[Description("Table Name")]
		Tbl = 1,
		[Description("Other")]
		Other = 2,
	}

	public enum TypeMode
	{
		[Description("ODBC")]
		ODBC = 0,
		[Description("ADO.NET")]
		AdoNet = 1,
		[Description("XDB")]
		XDB = 2,
	}

	public enum TypePrefix
	{
		[Description("No Prefix")]
		None = 0,
		[Description("Table Name")]
		Tbl = 1,
		[Description("Alpha Character")]
		Alpha = 2,
	}

	public enum GenLang
	{
		[Description("COBOL")]
		COBOL = 0,
		[Description("PLI")]
		PLI = 1,
	}

	/// <summary>
	/// Numbered 0 to 11 without gaps, with the Clr members first and the Stm members after.
	/// </summary>
	public enum WizTypes
    {
		ClrSelect = 0,
		ClrSingleton = 1,
		ClrInsert = 2,
		ClrUpdate = 3,
		ClrDelete = 4,
		ClrContextConnect = 5,
		ClrRepos = 6,
		ClrGeneric = 7,
		StmSelect = 8,
		StmInsert = 9,
		StmUpdate = 10,
		StmDelete = 11,
	}

	public enum TypeSP
    {
		[Description("TSQL")]
		TSQL = 0,
		[Description("SQLCLR")]
		SQLCLR = 1,
	}

	public enum TypeStmts
	{
		[Description("EXEC SQL")]
		ExecSql = 0,
		[Description("EXEC ADO - disconnected model")]
		ExecADO_Disconnected = 1,
		[Description("EXEC ADO - connected model")]
		ExecADO_Connected = 2,
	}

	/// <summary>
	/// The suppression covers the member named Object, which naming rule CA1720 would otherwise
	/// flag for containing a type name.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
	public enum TypeVariables
	{
		[Description("Standard")]
		Standard = 0,
		[Description("SQL TYPE")]
		SqlType = 1,
		[Description("Object")]
		Object = 2,
	}

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
	public enum IndVarPlacement
	{
		[Description("Generate at end of copybook")]
		AtEnd = 0,
		[Description("Generate after each host variable")]
		AfterHost = 1,
		[Description("Do not generate any")]
		None = 2,
	}

	/// <summary>
	/// Zero is AsIs, so an unset QueryCase keeps query text unchanged.
	/// </summary>
	public enum QueryCase
	{
		[Description("As is")]
		AsIs = 0,
		[Description("Uppercase")]
		Uppercase = 1,
		[Description("Lowercase")]
		Lowercase = 2,
	}
}
