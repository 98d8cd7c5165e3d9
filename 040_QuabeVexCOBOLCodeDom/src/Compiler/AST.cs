/*
 * Holds a SELF constant string, nested in an internal Values class.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	internal class AST
	{
		internal class Values
		{
			internal const string SELF_REF = "SELF";
		}
	}
}
