namespace QuabeVex.COBOL.BuildTasks.FileTracker
{
  public static class FileTrackerProvider
  {
    internal const string DISABLE_WINDOWS_TRACKER_ENV_VAR = "MfDisableWindowsTracker";

    /// <summary>
    /// This is not synchronized, so two first calls at the same time can each create an instance.
    /// </summary>
    private static IFileTracker g_tracker = null;

    public static IFileTracker GetTracker()
    {
      if (g_tracker == null)
      {
        // In .NET Core builds, there is only one tracker since we need to support all possible platforms.
        g_tracker = new NetCoreFileTracker();
      }

      return g_tracker;
    }

    internal static void ResetTrackerInstance()
    {
      // The next GetTracker call makes a fresh instance.
      g_tracker = null;
    }
  }
}
