using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

public partial class MFLETRCE
{
	/// <summary>
	/// Cached CODESET instances, loaded on first use and reused by the two conversion calls.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1 = null;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2 = null;
}
