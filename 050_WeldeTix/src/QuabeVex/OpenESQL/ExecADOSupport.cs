using System;

namespace QuabeVex.OpenESQL
{
	/// <summary>
	/// EXEC ADO (DataSet, DataTable and data-adapter statements) for this runtime. The DataSet
	/// interpreter of this older runtime is not in the sources; the newer one is
	/// WeldeTix.ExecADOSupport, written against the WeldeTix runtime. So no DataSet is ever
	/// declared here: compile-time checks are reported as not possible, and an EXEC ADO statement
	/// at run time fails with an error that IXLETEC puts into the SQLCA.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ExecADOSupport
	{
		public int CompileTimeProcessing(int intOperation, string strOperation, string sourceCode, IXLETEC rts)
		{
			throw new CompileTimeCheckingNotPossibleException();
		}

		public int RunTimeProcessing(string progId, int sectionNo, int objectId, string sourceCode, SQLDA input_sqlda, SQLDA output_sqlda, IXLETEC rts)
		{
			throw new NotSupportedException("EXEC ADO is not supported by this runtime: " + sourceCode);
		}

		/// <summary>CURRENTDATASET and DATATABLE: with no DataSet declared, both are empty.</summary>
		public String GetString(string key)
		{
			return "";
		}
	}
}
