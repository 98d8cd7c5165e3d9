using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("QuabeVex.COBOL.FileHandler.Safe")]
[assembly: AssemblyDescription("4.0.0.0")]

[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Sample Software Co.")]
[assembly: AssemblyProduct("QuabeVex.COBOL.FileHandler.Safe")]
[assembly: AssemblyCopyright("Copyright © Sample Software Co. 2021")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]

[assembly: AssemblyVersion("4.0.0.0")]
[assembly: AssemblyFileVersion("4.0.0.0")]
