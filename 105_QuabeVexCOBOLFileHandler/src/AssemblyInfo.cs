using System.Runtime.CompilerServices;

// These programs of the file handler are built once, in QuabeVex.COBOL.FileHandler.Safe (080), from the
// fuller copies; this assembly hands them on, so a run unit that loads QuabeVex.COBOL.FileHandler by name
// (RunUnit.CodeSet, CodeSetSetMapping) also loads the assembly that holds them.
[assembly: TypeForwardedTo(typeof(QuabeVex.COBOL.FileHandler.CODESET))]
[assembly: TypeForwardedTo(typeof(QuabeVex.COBOL.FileHandler.MFTRNSDT))]
[assembly: TypeForwardedTo(typeof(QuabeVex.COBOL.FileHandler.MFJSNUM))]
[assembly: TypeForwardedTo(typeof(QuabeVex.COBOL.FileHandler.CBLDC005))]
[assembly: TypeForwardedTo(typeof(QuabeVex.COBOL.FileHandler.callrb))]
[assembly: TypeForwardedTo(typeof(QuabeVex.COBOL.FileHandler.mfjs1100))]
