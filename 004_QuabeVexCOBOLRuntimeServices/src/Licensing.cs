using System;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Linq;
using System.ComponentModel;

namespace QuabeVex.COBOL.RuntimeServices
{
	/// <summary>
	/// An enum of options for the RunUnit class. At the moment this is only relevant to Visual COBOL managed code projects.
	/// This setting should be configured once in the entry point for your program, before you call any managed code entry points.
	/// If not, some default settings will be applied.	
	/// </summary>
	[Flags]
	[System.Obsolete("Please use RunUnitStartupOptions instead")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public enum SessionStartupOptions
	{
		/// <summary>
		/// This option is retained for compatability.
		/// </summary>
		UsePerformanceCounters = RunUnitStartupOptions.UsePerformanceCounters,

		/// <summary>
		/// The runtime will try and run the main entry point and all subsequent callers in a dedicated thread.
		/// This is important if you are calling managed code from an unmanaged app.
		/// </summary>
		UseMultiThreadedRuntime = RunUnitStartupOptions.UseSingleThreadedRuntime,
	}	
	
	/// <summary>
	/// An enum of options for the RunUnit class. At the moment this is only relevant to Visual COBOL managed code projects.
	/// This setting should be configured once in the entry point for your program, before you call any managed code entry points.
	/// If not, some default settings will be applied.
	/// </summary>
	[Flags]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public enum RunUnitStartupOptions
	{
		
		/// <summary>
		/// Value 1 is a single bit, so it combines with the other options under the Flags
		/// attribute.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UsePerformanceCounters = 1,
		[EditorBrowsable(EditorBrowsableState.Never)]
		UseSingleThreadedRuntime = 2,
		/// <summary>
		/// Value 3 is UsePerformanceCounters | UseSingleThreadedRuntime, the same value as All, so
		/// either name may come back when a combined value is formatted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		UsePerformanceCounters_UseSingleThreadedRuntime = 3,
		/// <summary>
		/// None is zero, so under Flags a HasFlag(None) test is always true; compare with equality
		/// to detect that no option is set.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		None = 0,

		/// <summary>
		/// The combination of UsePerformanceCounters and UseSingleThreadedRuntime
		/// </summary>
		All = UsePerformanceCounters | UseSingleThreadedRuntime
	}
}
