/*
 * Loads the assembly named after the program and searches it. On Linux it retries with lowercase
 * and then uppercase names, and it then falls back to an assembly named after the
 * namespace-qualified method. Unlike the other searchers, an assembly that loads but has no
 * matching method yields the do-nothing entry point instead of null.
 */
using System;
using System.Reflection;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
	internal class LoadAndSearchAssembly : BaseFinder
	{
		internal override SearcherEvent getCtfSearcherType() {
			return SearcherEvent.LoadAndSearchAssembly;
		}	

		internal override MethodInfo FindProgram(RunUnit runUnit, ProgramName progName)
		{
			LoadedAssembly legacyAssembly 
				= LoadAssembly(runUnit, progName.FullAssemblyName, 
				progName.HasNameInfo);

			// Linux file names are case sensitive, so the exact name is tried first, then the
			// lowercase form, then the uppercase form.
			if (legacyAssembly == null && RuntimePlatform.IsLinux)
			{
				legacyAssembly = LoadAssembly(runUnit, progName.FullAssemblyName.ToLower(), 
					progName.HasNameInfo);
				if (legacyAssembly == null)
					legacyAssembly = LoadAssembly(runUnit, progName.FullAssemblyName.ToUpper(), 
						progName.HasNameInfo);
			}

			if (legacyAssembly == null)
			{
				if (progName.NsName == null)
					return null;

				// The name tried is the namespace, a dot, the fixed method name and any NameInfo,
				// so a name without a namespace part gives up here.
				legacyAssembly = LoadAssembly(runUnit, 
					progName.NsName + "." + progName.MethodName + progName.NameInfo, 
					progName.HasNameInfo);

				if (legacyAssembly == null)
					return null;
			}

			MethodInfo method = FindMethod(runUnit, legacyAssembly, progName);
			if (method != null)
			{
				return method;
			}
			else if (progName.NsName != null)
			{
				method = GetProgramFromAReferencedAssembly(runUnit, legacyAssembly.Assembly, progName);
				if (method != null)
					return method;
			}
			// Reached only when an assembly was loaded but neither it nor its referenced
			// assemblies held the method.
			return mFdonothing.DoNothing;
		}
	}
}
