/*
 * Pairs COBOL product version strings with assembly version strings for four earlier releases and
 * the current one. A static constructor runs once and builds a read-only list of the earlier pairs
 * from these constants, and each pair is kept in a small value type.
 */
namespace QuabeVex.IDE.Util
{
	using System.Collections.ObjectModel;

	/// <summary>
	///	Holds the COBOL product and assembly version numbers for the current version and its predecessor versions.
	/// </summary>
	public static class VsCobolProductVersions
	{
		/// <summary>
		/// Holds the pairs in ascending order: 5.0, 5.1, 6.0, 7.0. The current version pair is not
		/// in this list.
		/// </summary>
		public static readonly ReadOnlyCollection<VsCobolVersion> PreviousProductVersions;
		
		public const string ProductVersion5_0 = "5.0";
		public const string AssemblyVersionFor5_0 = "2.0.0.0";
 
		public const string ProductVersion5_1 = "5.1";
		public const string AssemblyVersionFor5_1 = "3.5.0.0";
 
		public const string ProductVersion6_0 = "6.0";
		public const string AssemblyVersionFor6_0 = "3.6.0.0";
 
		public const string ProductVersion7_0 = "7.0";
		public const string AssemblyVersionFor7_0 = "4.0.0.0";
 
		public const string CurrentProductVersion  = "1.0";
		public const string CurrentAssemblyVersion = "4.0.0.0";
 
		static VsCobolProductVersions()
		{
			var previousProductVersions = new []
			{
				new VsCobolVersion(ProductVersion5_0, AssemblyVersionFor5_0),
				new VsCobolVersion(ProductVersion5_1, AssemblyVersionFor5_1),
				new VsCobolVersion(ProductVersion6_0, AssemblyVersionFor6_0),
				new VsCobolVersion(ProductVersion7_0, AssemblyVersionFor7_0)
			};

			// Wrapping the local array means callers can read the entries but cannot add, remove
			// or replace any.
			PreviousProductVersions = new ReadOnlyCollection<VsCobolVersion>(previousProductVersions);
		}
	}


	/// <summary>
	/// Represents one particular COBOL product version with its associated assembly version.
	/// </summary>
	public struct VsCobolVersion
	{
		private string _productVersion;
		private string _assemblyVersion;

		public string ProductVersion
		{
			get { return _productVersion; }
		}

		public string AssemblyVersion
		{
			get { return _assemblyVersion; }
		}
		
		/// <summary>
		/// Stores both strings as given, with no null or format check. A default instance has both
		/// properties null.
		/// </summary>
		public VsCobolVersion(string productVersion, string assemblyVersion)
		{
			_productVersion = productVersion;
			_assemblyVersion = assemblyVersion;
		}
	}
}
