using System.Runtime.CompilerServices;

// Parts that use the runtime's internal members (shared/BUILD.md: InternalsVisibleTo rather than public).
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Tracing")]                // 014
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Tracing.Net")]            // 018 (the platform emitters 014 loads)
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Tracing.Win32")]          // 018 under .NET Framework
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Tracing.Azure")]          // 052
[assembly: InternalsVisibleTo("QuabeVex.COBOL.XmlIO")]                  // 020
[assembly: InternalsVisibleTo("QuabeVex.IMRT.JSON")]                    // 022
[assembly: InternalsVisibleTo("QuabeVexIMRTJSON")]                      // 022 (folder name)
[assembly: InternalsVisibleTo("QuabeVex.COBOL.XMLExtensions")]          // 077
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Runtime.Printing")]       // 093
[assembly: InternalsVisibleTo("QuabeVex.COBOL.RuntimeServices")]        // 004 (Global, ObjectControl.runUnit)
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Runtime.Net")]            // the platform modules RuntimePlatform loads
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Runtime.Win32")]
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Runtime.MSSql")]
[assembly: InternalsVisibleTo("QuabeVex.COBOL.SqlCLR.RunTime")]
[assembly: InternalsVisibleTo("030_QuabeVexCOBOL.Tests")]

// The product variant and version CBL_GET_OS_INFO reports (OsInfoAPI reads this attribute): product 5 is the
// runtime for both Windows and UNIX, as the LE set-up program (024's MF_PIPI) tells them apart.
[assembly: QuabeVex.COBOL.Runtime.Attributes.QuabeVexAssemblyVersion(5, 4, 0, 0, 0, 0)]
