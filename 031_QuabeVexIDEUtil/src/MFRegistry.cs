using System;
using System.IO;
using Microsoft.Win32;
using QuabeVex.IDE.Util;

namespace QuabeVex.IDE.Util
{
	/// <summary>
	/// This class locates QuabeVex Visual COBOL on disk and in the Windows registry.
	/// </summary>
	public class MFRegistry
	{
		private const string DEFAULT_VERSION = "DefaultVersion";
		private const string BIN = "BIN";
		private const string PRODUCT_VERSION = "9.0";
		private const string PREV_PRODUCT_VERSION = "8.0";
		private static string _defaultProductVersion;

		private static string _vcBin;
		private static string _vcBin64;

		/// <summary>
		/// Gets the path to the 32-bit bin directory of the default installation of Visual COBOL.
		/// </summary>
		public static string VisualCOBOLBin
		{
			get
			{
				return VisualCOBOLBinOrBin64(false);
			}
		}

		/// <summary>
		/// Gets the path to the 64-bit bin directory of the default installation of Visual COBOL.
		/// </summary>
		public static string VisualCOBOLBin64
		{
			get
			{
				return VisualCOBOLBinOrBin64(true);
			}
		}

		/// <summary>
		/// Read from HKLM in the default registry view of the process. The value is cached only
		/// once it is non-null, so a missing key is looked up again on every access.
		/// </summary>
		private static string DefaultProductVersion
		{
			get
			{
				if (_defaultProductVersion == null)
				{
					using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
					{
						if (hklm != null)
						{
							using (RegistryKey vcKey = hklm.OpenSubKey(@"Software\QuabeVex\Visual COBOL"))
							{
								if (vcKey != null)
								{
									_defaultProductVersion = (string)vcKey.GetValue(DEFAULT_VERSION);
								}
							}
						}
					}
				}
				return _defaultProductVersion;
			}
		}

		/// <summary>
		/// Lookup order: the cached value, then the bin.devel directory under COBDIR or COBDIR64,
		/// then the BIN value of the default version's Install key. Returns null when none of these
		/// applies. Only non-empty results are reused from the cache.
		/// </summary>
		private static string VisualCOBOLBinOrBin64(bool is64)
		{
			//	check cached values

			if (is64 && !string.IsNullOrEmpty(_vcBin64))
			{
				return _vcBin64;
			}

			if (!is64 && !string.IsNullOrEmpty(_vcBin))
			{
				return _vcBin;
			}

			//	check env vars

			string parsed64 = Environment.GetEnvironmentVariable("COBREG_64_PARSED");
			string normalCobDir = Environment.GetEnvironmentVariable("COBDIR");
			string cobDir64 = Environment.GetEnvironmentVariable("COBDIR64");

			string cobDir = string.Empty;
			// COBDIR is used for 32-bit lookups, and also for 64-bit ones when COBREG_64_PARSED is
			// set. Otherwise a 64-bit lookup uses COBDIR64.
			if (!is64 || !string.IsNullOrEmpty(parsed64))
			{
				if (!string.IsNullOrEmpty(normalCobDir))
				{
					cobDir = normalCobDir;
				}
			}
			else if (!string.IsNullOrEmpty(cobDir64))
			{
				cobDir = cobDir64;
			}

			if (!string.IsNullOrEmpty(cobDir))
			{
				// Only the first path in the list counts. Example: COBDIR = "C:\a;C:\b" gives
				// C:\a\bin.devel.
				string[] cobDirParts = cobDir.Split(';');
				string theFirst = (cobDirParts == null ? cobDir : cobDirParts[0]);
				string develBin = Path.Combine(theFirst, "bin.devel");
				if (Directory.Exists(develBin))
				{
					if (is64)
					{
						_vcBin64 = develBin;
					}
					else
					{
						_vcBin = develBin;
					}

					return develBin;
				}
			}

			//	check the version registry key

			string defaultProductVersion = DefaultProductVersion;
			if (!string.IsNullOrEmpty(defaultProductVersion))
			{
				// Unlike DefaultProductVersion, this lookup uses the 32- or 64-bit view chosen by
				// is64.
				using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, is64 ? RegistryView.Registry64 : RegistryView.Registry32))
				{
					using (RegistryKey vcKey = hklm.OpenSubKey(@"Software\QuabeVex\Visual COBOL", false))
					{
						if (vcKey != null)
						{
							using (RegistryKey productKey = vcKey.OpenSubKey(defaultProductVersion + @"\COBOL\Install"))
							{
								if (productKey != null)
								{
									string bin = (string)productKey.GetValue(BIN);
									if (is64)
									{
										_vcBin64 = bin;
									}
									else
									{
										_vcBin = bin;
									}

									return bin;
								}
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// See <see cref="GetEnvironmentVariable32Or64"/>.
		/// </summary>
		public static string GetEnvironmentVariable32(string variable)
		{
			return GetEnvironmentVariable32Or64(variable, false);
		}

		/// <summary>
		/// See <see cref="GetEnvironmentVariable32Or64"/>.
		/// </summary>
		public static string GetEnvironmentVariable64(string variable)
		{
			return GetEnvironmentVariable32Or64(variable, true);
		}

		/// <summary>
		/// Accesses the registry for an existing Visual COBOL environment variable. If the variable does not exist or
		/// Visual COBOL is not installed then an empty string will be returned.
		/// </summary>
		/// <param name="variable">The name of the variable to retrieve.</param>
		/// <param name="is64">Indicates whether 32 or 64 bit environment variable should be returned</param>
		/// <returns>The value of the environment variable or an empty string is there is no variable or Visual COBOL is not installed.</returns>
		internal static string GetEnvironmentVariable32Or64(string variable, bool is64)
		{
			string defaultProductVersion = DefaultProductVersion;
			if (!string.IsNullOrEmpty(defaultProductVersion))
			{
				using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, is64 ? RegistryView.Registry64 : RegistryView.Registry32))
				{
					using (RegistryKey vcKey = hklm.OpenSubKey(@"Software\QuabeVex\Visual COBOL", false))
					{
						if (vcKey != null)
						{
							using (RegistryKey productKey = vcKey.OpenSubKey(defaultProductVersion + @"\COBOL\Environment"))
							{
								if (productKey != null)
								{
									// A missing value falls back to string.Empty instead of null.
									return productKey.GetValue(variable, string.Empty).ToString();
								}
							}
						}
					}
				}
			}

			return string.Empty;
		}
	}
}
