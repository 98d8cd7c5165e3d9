/*
 * Finds a build's tracking-log files in a log directory and returns them as task items, one list
 * for read logs and one for write logs. Managed builds look for two write logs and native builds
 * for one. Both kinds use the same single read log. Each list is filled only when its first log
 * name exists on disk. Otherwise the list comes back as an empty array.
 */
using System.Collections.Generic;
using System.IO;

namespace QuabeVex.COBOL.BuildTasks
{
  internal static class CobolDependencies
  {
    #region Members
    private static readonly string[] g_msReadLogs = new string[] { "cobol.read.1.tlog" };
    private static readonly string[] g_msManagedWriteLogs = new string[] { "cobol.write.1.tlog", "cobol-ilasm.write.1.tlog" };
    private static readonly string[] g_msNativeWriteLogs = new string[] { "cobol.write.1.tlog" };
    #endregion

    #region Methods
    public static void GetTrackerFiles(string logDirectory, bool managedCode,
      out Microsoft.Build.Utilities.TaskItem[] readLogs, out Microsoft.Build.Utilities.TaskItem[] writeLogs)
    {
      string[] readLogNames = g_msReadLogs;
      string[] writeLogNames = managedCode ? g_msManagedWriteLogs : g_msNativeWriteLogs;

      string firstReadLog = Path.Combine(logDirectory, readLogNames[0]);
      if (File.Exists(firstReadLog))
      {
        readLogs = new Microsoft.Build.Utilities.TaskItem[readLogNames.Length];
        for (int i = 0; i < readLogNames.Length; i++)
          readLogs[i] = new Microsoft.Build.Utilities.TaskItem(Path.Combine(logDirectory, readLogNames[i]));
      }
      else
        readLogs = new Microsoft.Build.Utilities.TaskItem[0];

      string firstWriteLog = Path.Combine(logDirectory, writeLogNames[0]);
      if (File.Exists(firstWriteLog))
      {
        // Only write logs that exist are added. A managed build whose first write log exists but
        // whose second doesn't gets a one-item array.
        List<Microsoft.Build.Utilities.TaskItem> existingLogs = new List<Microsoft.Build.Utilities.TaskItem>(writeLogNames.Length);
        foreach (string logName in writeLogNames)
        {
          string logPath = Path.Combine(logDirectory, logName);
          if (File.Exists(logPath))
            existingLogs.Add(new Microsoft.Build.Utilities.TaskItem(logPath));
        }
        writeLogs = existingLogs.ToArray();
        return;
      }

      writeLogs = new Microsoft.Build.Utilities.TaskItem[0];
    }
    #endregion
  }
}
