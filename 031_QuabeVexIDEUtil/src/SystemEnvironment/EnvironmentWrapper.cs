/*
 * Puts process environment queries and product bin paths behind IEnvironmentWrapper, passing each
 * call straight to Environment or NativeMethods.
 */
using System;
using System.IO;

namespace QuabeVex.IDE.Util.SystemEnvironment
{
	public class EnvironmentWrapper : IEnvironmentWrapper
	{
		public bool Is64BitOS()
		{
			return Environment.Is64BitOperatingSystem;
		}

		public string GetProductBinDirectoryBasedOnOsPlatformType()
		{
			string binDir;
			// Is64BitOperatingSystem reports the OS, not the process, so a 32-bit process on
			// 64-bit Windows still gets the 64-bit bin folder.
			bool is64BitOS = Is64BitOS();
			// ******* NOTICE *******
			//    If adding support for Eclipse IDE
			//    then the lines below need to be adjusted
			//    to support both VS and Eclipse IDE
			if (is64BitOS)
			{
				binDir = NativeMethods.VisualCOBOLBin64;
			}
			else
			{
				binDir = NativeMethods.VisualCOBOLBin;
			}
			return binDir;
		}

		public string ExpandEnvironmentVariables(string str)
		{
			return Environment.ExpandEnvironmentVariables(str);
		}

		public string GetEnvironmentVariable(string variableName)
		{
			return Environment.GetEnvironmentVariable(variableName);
		}

		public string GetProduct32BitBinDirectory()
		{
			return NativeMethods.VisualCOBOLBin;
		}

		public string GetProduct64BitBinDirectory()
		{
			return NativeMethods.VisualCOBOLBin64;
		}

		public string GetProductInstallDirectory()
		{
			// Path.Combine does not resolve the .., so the result is the 32-bit bin path followed
			// by ..\, which names its parent folder.
			return Path.Combine(NativeMethods.VisualCOBOLBin, ".." + Path.DirectorySeparatorChar);
		}
	}
}
