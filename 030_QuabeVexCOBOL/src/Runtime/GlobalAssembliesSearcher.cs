/*
 * Walks every assembly the runtime already has loaded and asks FindMethod for the program in each.
 * When that fails and the name has a namespace part, it also searches that assembly's referenced
 * assemblies before moving on.
 */
using System.Reflection;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
	internal class GlobalAssembliesSearcher : BaseFinder
	{
		internal override SearcherEvent getCtfSearcherType() {
			return SearcherEvent.GlobalAssembliesSearcher;
		}				


		internal override MethodInfo FindProgram(RunUnit runUnit, ProgramName progName)
		{
			foreach (LoadedAssembly legacyAssembly in Global.GetLoadedAssemblies())
			{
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
			}
			return null;
		}
	}
}
