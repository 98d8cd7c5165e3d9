/*
 * Answers runtime permission questions by forwarding each one to RuntimePlatform, adding extra
 * conditions only for unmanaged code and environment exit.
 */
namespace QuabeVex.COBOL.Runtime.Common
{
	internal class InquirePermission
	{
		internal static bool UnrestrictedEnvironment()
		{
			return RuntimePlatform.HaveUnrestrictedEnvironment();
		}

		internal static bool UnrestrictedUI()
		{
			return RuntimePlatform.HaveUnrestrictedUI();
		}

		internal static bool CanInvokePrivateMethods()
		{
			return RuntimePlatform.CanInvokePrivateMethods();
		}

		internal static bool IsCWDAvailable()
		{
			return RuntimePlatform.IsCWDAvailable();
		}

		internal static bool CanUseReflectionEmit()
		{
			return RuntimePlatform.CanUseReflectionEmit();
		}

		internal static bool CanSkipVerification()
		{
			return RuntimePlatform.CanSkipVerification();
		}

		internal static bool CanControlThread()
		{
			return RuntimePlatform.CanControlThread();
		}

		/// <summary>
		/// A run unit with cloud services running is refused outright; a null run unit skips that
		/// test and leaves the answer to the platform.
		/// </summary>
		internal static bool CanUseUnmanagedCode(RunUnit runUnit)
		{
			if (runUnit != null && runUnit.IsCloudServicesRunning)
				return false;

			return RuntimePlatform.CanUseUnmanagedCode();
		}

		/// <summary>
		/// Refused when the run unit has cloud services running or HostedGlobal reports Visual
		/// Studio running, before the platform is asked; a null run unit only skips the first test.
		/// </summary>
		internal static bool CanUseEnvironmentExit(RunUnit runUnit)
		{
			if ((runUnit != null && runUnit.IsCloudServicesRunning) ||
				HostedGlobal.IsVisualStudioRunning)
			{
				return false;
			}

			return RuntimePlatform.CanUseEnvironmentExit();
		}

		internal static bool CanDoWindowUI()
		{
			return RuntimePlatform.CanDoWindowUI();
		}
	}
}
