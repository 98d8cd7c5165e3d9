/*
 * Holds one shared ExportedSymbols table, built from a native library chosen by process bitness
 * and a fixed list of entry-point names.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
	internal class EsqlIO
	{
		internal static readonly ExportedSymbols Symbols;
		/// <summary>
		/// Upper- and lower-case spellings are separate strings, such as SQLACALL and sqlacall,
		/// plus mixed-case LoadMsgDLL and resetErrText.
		/// </summary>
		static readonly string[] sqlNames = new string[]
		{
			"LOADMSGDLL", "LoadMsgDLL",
			"RESETERRTEXT",
			"SQLAALOC", "SQLACALL", "SQLADLOC", "SQLASETI", "SQLASETS", "SQLASETV", "SQLASTOP", "SQLASTRT", "SQLAUSDA",
			"SQLESTAR", "SQLESTPD", "SQLESTRD", "SQLGINTP", "SQLXCALL",
			
			"resetErrText",
			"sqlaaloc", "sqlacall", "sqladloc", "sqlaseti", "sqlasets", "sqlasetv", "sqlastop", "sqlastrt", "sqlausda",
			"sqlestar", "sqlestpd", "sqlestrd", "sqlgintp", "sqlxcall",
			
			"iloastrt", "iloaaloc", "iloasetv", "iloacall", "iloxcall", "iloastop", "iloausda", "iloadloc", "iloasets", "iloaseti",
			"ILOASTRT", "ILOAALOC", "ILOASETV", "ILOACALL", "ILOXCALL", "ILOASTOP", "ILOAUSDA", "ILOADLOC", "ILOASETS", "ILOASETI"
		};

		static EsqlIO()
		{
			// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the library matching
			// the process is used; this runs once, before Symbols is first read.
			Symbols = new ExportedSymbols((IntPtr.Size == 4 ? "odbcrw32.dll" : "odbcrw64.dll"), sqlNames, true);
		}
	}
}
