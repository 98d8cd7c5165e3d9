using System;
using System.Collections.Generic;
using System.Reflection;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
	/// <summary>
	/// Class to provide support for COBOL Checker.
	/// </summary>
	[CLSCompliant(true)]
	[Callable]
	public class CheckerSupport
	{
		/// <summary>
		/// Given a native library, return the exports of the library.
		/// </summary>
		/// <param name="dllname"></param>
		/// <returns></returns>
		public static string[] GetNativeExports(string dllname)
		{
			return RuntimePlatform.GetNativeExports(dllname);
		}

        /// <summary>
        /// Given a managed assembly, return the exports of the assembly
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public static string[] GetManagedExports(string assemblyName)
		{
            // The loaded assembly is registered (second argument true) before it is examined. A
            // null result yields an empty array rather than an exception.
            LoadedAssembly assembly = Global.RegisterAssembly(RuntimePlatform.LoadFrom(assemblyName), true);
			if (assembly == null)
				return new string[0];

			var names = new List<string>();
			var callableAttribute = typeof(CallableAttribute);
			foreach (var type in assembly.CallablePublicTypes)
            {
				foreach (MethodInfo method in ReflectionUtils.GetMethods(type.Type))
				{
					// Inherited attributes count, so an override of a callable base method is
					// listed too. Only the name is kept, so overloads give repeated entries.
					if (method.IsDefined(callableAttribute, true))
					{                  
							names.Add(method.Name);					
					}
				}
            }
			return names.ToArray();
		}

		/// <summary>
		/// Given a managed or native library, return the callable exports
		/// </summary>
		/// <param name="assemblyOrFile"></param>
		/// <param name="managed"></param>
		/// <param name="programs"></param>
		/// <returns></returns>
		[Callable]
		public static int CBL_DOTNET_GETPROGRAMS(string assemblyOrFile, bool managed, List<string> programs)
		{
			try
			{
				// All exports are gathered before any is added, so a failed lookup leaves programs
				// unchanged.
				var exports = managed ? GetManagedExports(assemblyOrFile) : GetNativeExports(assemblyOrFile);
				for (int i = 0; i < exports.Length; i++)
				{
					string program = exports[i];
					programs.Add(program);
				}
			}
			catch
			{
				// Any exception, including one from a null programs list, is reported as 1.
				// Success is 0.
				return 1;
			}
			return 0;
		}
	}
}
