/*
 * Splits a call name of the form [Assembly!|]Class.Method[,options] into the assembly, method,
 * namespace and option strings that the searchers use to load and find a program. All parsing
 * happens in the constructor. It leaves NsName and NameInfo null when those parts are absent, and
 * it throws a runtime exception when the method part is not a valid file name part.
 */
using System;
using System.IO;
using System.Reflection;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
	public class ProgramName
	{
		internal string OriginalName;

		// [ '!' | '|' ] [Dir][Filename][.Type][Version][,LoadOpt]
		internal string AssemblyName;		//[Dir][Filename][.Type][Version]
		internal string FullAssemblyName;	//[Dir][Filename][.Type][Version][,LoadOpt]

		// Class.Method | Method[Type][Version]
		internal string MethodName;			//Method[Type][Version]
		internal string FullMethodName;		//Class.Method[Type][Version]

		// Namespace
		internal string NsName;		// Class

		// Name Options
		internal string NameInfo;		// [Type][Version][,LoadOpt]

		internal bool HasExplicitAssembly;
		internal bool HasNameInfo;

		// Chars to identify a LoadFrom in full paths
		static readonly char[] assemblyLoadFromIdentifiers = new char[]
		{
			Path.DirectorySeparatorChar,
			Path.AltDirectorySeparatorChar,
			Path.VolumeSeparatorChar
		};

		// Chars to identify explicit assemblies
		static readonly char[] assemblyDivs  = new char[] { '!', '|' };

		public ProgramName(RunUnit runUnit, string progName)
		{
			int start = 0;
			int k;
			int length = 0;

			OriginalName = progName;
			// Only the first '!' or '|' splits. For example, "A|B.C,x" gives AssemblyName "A",
			// FullMethodName "B.C", NsName "B", MethodName "C" before fixing, and NameInfo ",x".
			if ((k = progName.IndexOfAny(assemblyDivs, start)) != -1)
			{
				start = k + 1;
				AssemblyName = progName.Substring(0, k);
				HasExplicitAssembly = true;
			}
			if ((k = progName.IndexOf(',', start)) != -1)
			{
				NameInfo = progName.Substring(k);
				length = k - start;
				HasNameInfo = true;
			}
			else
			{
				length = progName.Length - start;
			}
			FullMethodName = progName.Substring(start, length);
			if(!FilenamePart.IsValid(FullMethodName)) 
			{
				throw new COBOLRuntimeException(runUnit, 4);
			};
			k = FullMethodName.LastIndexOf('.');
			if (k != -1)
			{
				MethodName = FullMethodName.Substring(k + 1);
				NsName = FullMethodName.Substring(0, k);
			}
			else
			{
				MethodName = FullMethodName;
			}
			// Without an explicit assembly, the unfixed method name also names the assembly, so
			// "B.C" gives AssemblyName "C".
			if (AssemblyName == null)
			{
				AssemblyName = MethodName;
			}
			if (HasNameInfo)
			{
				FullAssemblyName = AssemblyName + NameInfo;
			}
			else
			{
				FullAssemblyName = AssemblyName;
			}
			MethodName = Filename.GetFixedName(MethodName);
		}
	}
}
