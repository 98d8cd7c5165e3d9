/*
 * Decides whether an RC source needs recompiling. It compares file write times and, when a host
 * object is present, asks the host whether the item's parameters have changed.
 */
using System;
using System.IO;
using Microsoft.Build.Framework;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.BuildTasks
{
  public class MSBuildItemUpToDateChecker : IMSBuildItemUpToDateChecker
  {
    public bool IsItemUpToDate(ITask task, string projectFilePath, string sourceFilePath, string targetFilePath)
    {
      Guard.ArgumentNotNull(task, "task");
      Guard.ArgumentNotNullOrEmptyString(projectFilePath, "projectFilePath");
      Guard.ArgumentNotNullOrEmptyString(sourceFilePath, "sourceFilePath");
      Guard.ArgumentNotNullOrEmptyString(targetFilePath, "targetFilePath");

      // If the source, target or project file is missing, the item is always reported as stale.
      if (!File.Exists(sourceFilePath))
        return false;

      if (!File.Exists(targetFilePath))
        return false;

      if (!File.Exists(projectFilePath))
        return false;

      DateTime sourceFileLastWriteTime = File.GetLastWriteTime(sourceFilePath);
      DateTime targetFileLastWriteTime = File.GetLastWriteTime(targetFilePath);

      bool ret = true;
      // The test is >=, so a source whose write time equals the target's counts as stale.
      if (sourceFileLastWriteTime >= targetFileLastWriteTime)
      {
        ret = false;
      }
      else
      {
        // When there is no host, any project file saved at or after the target's write time forces
        // a rebuild.
        if (task.HostObject == null)
        {
          DateTime projectFileLastWriteTime = File.GetLastWriteTime(projectFilePath);
          if (projectFileLastWriteTime >= targetFileLastWriteTime)
          {
            // Some property in the project file has changed since the file was last built,
            // and the file must be rebuilt, in case the property modified the task parameters
            // somehow.
            ret = false;
          }
        }
        else
        {
          // When a host object is present, the project file's write time is not checked. Only
          // MustRebuildFile("RC", source) can mark the item stale, and a host that does not
          // implement ICobolBuildHost2 leaves it up to date.
          ICobolBuildHost2 cobolBuildHost = task.HostObject as ICobolBuildHost2;
          Boolean bParameterChange = false;
          if (cobolBuildHost != null)
          {
            if (cobolBuildHost.MustRebuildFile("RC", sourceFilePath))
            {
              bParameterChange = true;
            }
          }

          if (bParameterChange)
          {
            ret = false;
          }
      }
    }
      return ret;
    }
  }
}
