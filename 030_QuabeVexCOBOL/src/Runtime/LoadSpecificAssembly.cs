/*
 * Handles only names with an explicit assembly prefix before '!' or '|'. It loads that assembly
 * with any load options and returns whatever FindMethod finds in it alone. Without a prefix, or
 * when the load fails, it returns null.
 */
using System.Reflection;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
	internal class LoadSpecificAssembly : BaseFinder
	{
		internal override SearcherEvent getCtfSearcherType() {
			return SearcherEvent.LoadSpecificAssembly;
		}	

		static readonly char[] assemblyDivs = new char[] { '!', '|' };

		internal override MethodInfo FindProgram(RunUnit runUnit, ProgramName progName)
		{	
			if (progName.HasExplicitAssembly)
			{
				LoadedAssembly legacyAssembly
					= LoadAssembly(runUnit, progName.FullAssemblyName,
						progName.HasNameInfo);

				if (legacyAssembly == null)
				{
					return null;
				}
				else
					return FindMethod(runUnit, legacyAssembly, progName);
			}
			return null;
		}
	}
}
