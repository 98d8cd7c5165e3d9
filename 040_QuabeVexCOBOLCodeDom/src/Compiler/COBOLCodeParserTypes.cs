/*
 * Declares parser types: a parse-event callback signature, an interface for adding linkage and
 * working-storage data items and initial value expressions, and an error-code enum.
 */
using System.Resources;
using System.CodeDom;
using System.CodeDom.Compiler;
using QuabeVex.COBOL.Logger;

using QuabeVex.COBOL.CodeDom;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	public delegate void ParseEventHandler(COBOLParseEvent evnt);
	
	interface IDataDivision
	{
 		void AddLinkageItem(QuabeVex.COBOL.CodeDom.Compiler.DataItem item);
		void AddWSItem(QuabeVex.COBOL.CodeDom.Compiler.DataItem item);
		void AddDataItemValue(CodeExpression initexp);
		CodeMemberField RetreiveLastField();
	}

	
	public enum ParserErrorCode
	{
		CLOSE_TAG_MISMATCH,
	}
}
