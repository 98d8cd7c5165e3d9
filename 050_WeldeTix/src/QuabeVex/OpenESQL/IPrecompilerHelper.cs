using System;
using System.Runtime.InteropServices;

namespace QuabeVex.OpenESQL
{
	/// <summary>
	/// Values are the ASCII digit characters '0' to '6', not the numbers 0 to 6, so they can be
	/// compared directly with single-byte character codes.
	/// </summary>
	[ComVisible(false)]
	public enum TARGETDB : byte
	{
		NONE = (byte)'0',
		MSSQLSERVER = (byte)'1',
		ORACLE7 = (byte)'2',
		ORACLEOCI = (byte)'3',
		INFORMIX = (byte)'4',
		SYBASE = (byte)'5',
		DB2 = (byte)'6'
	}

	[ComVisible(false)]
	public enum SCROLLTYPE : byte
	{
		/// <summary>
		/// Like TARGETDB, each value is the ASCII code of a digit character.
		/// </summary>
		FORWARD = (byte)'0',
		DYNAMIC = (byte)'1',
		KEYSET = (byte)'2',
		STATIC = (byte)'3',
		FASTFORWARD = (byte)'4',
		IC_FH = (byte)'5',
		SCROLL = (byte)'6'
	}
	
	#region IPrecompileHelper

	/// <summary>
	/// IPrecompileHelper is the interface used by updated preprocessor to communicate with a COM
	/// DLL containing a source code analyser.
	/// </summary>
	/// 
	[Guid("9752286D-1489-4A1A-AEC5-2A3D47C56CC3")]
	public interface IPrecompilerHelper
	{
		int preCompHelp(int opInt, string opString, string sourcecode);
		string preCompGetString(string key);
		void preCompParamDetails(Int16 i, Int16 sqltype, Int16 sqllen);
	}
	#endregion IPrecompileHelper
}
