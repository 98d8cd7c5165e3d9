/*
 * An MSBuild task that compiles each input .rc item to a .res file in IntermediateOutputPath with
 * rc.exe. Execute first checks the platform and that rc.exe exists. It then asks
 * MSBuildItemUpToDateChecker about each item and only launches rc.exe for stale ones. Up-to-date
 * and freshly built .res paths are collected in ResFiles, and the first nonzero exit code stops
 * the loop and fails the task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Versioning;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using QuabeVex.IDE.Util;
using QuabeVex.IDE.Util.RegistrySystem;
using QuabeVex.IDE.Util.SystemEnvironment;

namespace QuabeVex.COBOL.BuildTasks
{
  [SupportedOSPlatform("windows")]  // only sensible on Windows
  public class RCTask : BaseTask
  {
    private const string _resFileExtension = "res";
    private const string FULLPATH = "FullPath";

    private ICommonRegistryKeys _commonRegistryKeys;
    private IMSBuildItemUpToDateChecker _msBuildItemUpToDateChecker;

    private IRCCommandLineBuilder _rcCommandLineBuilder;
    /// <summary>
    /// Stays null until Execute gets past validation and finds non-null Inputs.
    /// </summary>
    private List<ITaskItem> _resFiles;

    public ITaskItem[] Inputs
    {
      get { return (ITaskItem[])Parameters["Inputs"]; }
      set { Parameters["Inputs"] = value; }
    }

    public string IntermediateOutputPath
    {
      get { return (string)Parameters["IntermediateOutputPath"]; }
      set { Parameters["IntermediateOutputPath"] = value; }
    }

    public string PlatformTarget
    {
      get { return (string)Parameters["PlatformTarget"]; }
      set { Parameters["PlatformTarget"] = value; }
    }

    [Output]
    public ITaskItem[] ResFiles
    {
      // Returns an empty array before any inputs are processed, and a new array copied from the
      // list otherwise.
      get
      {
        if (_resFiles != null)
        {
          return _resFiles.ToArray();
        }
        else
        {
          return new TaskItem[0];
        }
      }
    }

    public string MSBuildProjectFullPath
    {
      get { return (string)Parameters["MSBuildProjectFullPath"]; }
      set { Parameters["MSBuildProjectFullPath"] = value; }
    }

    /// <summary>
    /// Created lazily with its own CommonRegistryKeys instance, separate from the one behind the
    /// CommonRegistryKeys property.
    /// </summary>
    public IRCCommandLineBuilder RCCommandLineBuilder
    {
      get
      {
        if (_rcCommandLineBuilder == null)
        {
          ICommonRegistryKeys commonRegistryKeys = new CommonRegistryKeys();
          IEnvironmentWrapper environmentWrapper = new EnvironmentWrapper();
          _rcCommandLineBuilder = new RCCommandLineBuilder(commonRegistryKeys, environmentWrapper);
        }
        return _rcCommandLineBuilder;
      }
    }

    public ICommonRegistryKeys CommonRegistryKeys
    {
      get
      {
        if (_commonRegistryKeys == null)
        {
          _commonRegistryKeys = new CommonRegistryKeys();
        }

        return _commonRegistryKeys;
      }
    }

    public IMSBuildItemUpToDateChecker MSBuildItemUpToDateChecker
    {
      get
      {
        if (_msBuildItemUpToDateChecker == null)
        {
          _msBuildItemUpToDateChecker = new MSBuildItemUpToDateChecker();
        }

        return _msBuildItemUpToDateChecker;
      }
    }

    public override bool Execute()
    {
      PlatformTarget platformTarget = GetCurrentPlatformTarget();
      // An absent PlatformTarget leaves AnyCPU, which IsValidPlatform rejects, so the task logs
      // InvalidPlatform and fails.
      if (!RCCommandLineBuilder.IsValidPlatform(platformTarget))
      {
        Log.LogErrorFromResources("InvalidPlatform", platformTarget);
        return false;
      }

      string resourceCompilerPath = RCCommandLineBuilder.GetResourceCompilerPathBasedOnPlatformTarget(platformTarget);
      // A null path means no SDK bin directory was found. An existing path that has no file behind
      // it is reported separately, with the directory where rc.exe was expected.
      if (resourceCompilerPath == null)
      {
        Log.LogErrorFromResources("CannotDeterminePathToResourceCompiler");
        return false;
      }
      else if (!File.Exists(resourceCompilerPath))
      {
        Log.LogErrorFromResources("ResourceCompilerDoesNotExistInExpectedFolder", Path.GetDirectoryName(resourceCompilerPath));
        return false;
      }

      bool isExecutionSuccessful = true;
      // Null Inputs counts as success, and ResFiles stays empty.
      if (this.Inputs == null)
      {
        return isExecutionSuccessful;
      }

      _resFiles = new List<ITaskItem>(this.Inputs.Length);

      foreach (ITaskItem taskItem in this.Inputs)
      {
        if (!String.IsNullOrEmpty(taskItem.ItemSpec))
        {
          // This gives "<IntermediateOutputPath>\<name>.res", the same path the builder produces
          // when IntermediateOutputPath is non-empty.
          string resOutputFilePath = GetResOutputFilePath(taskItem.ItemSpec);
          // The source path is taken from the item's FullPath metadata, not from ItemSpec.
          if (!MSBuildItemUpToDateChecker.IsItemUpToDate(this, MSBuildProjectFullPath, taskItem.GetMetadata(FULLPATH), resOutputFilePath))
          {
            RCCommandLineInfo rcCommandLineInfo = RCCommandLineBuilder.BuildCommandLineArgsForTaskItem(taskItem, IntermediateOutputPath);
            // Runs the compiler and waits for its exit code, and only exit code 0 counts as
            // success.
            int resourceCompilerProcessExitCode = this.LaunchProcess(HostObject, resourceCompilerPath, rcCommandLineInfo.RCCommandLine, false);
            if (resourceCompilerProcessExitCode == 0)
            {
              _resFiles.Add(new TaskItem(rcCommandLineInfo.ResOutputFilePath));
            }
            else
            {
              isExecutionSuccessful = false;
              // Items after the failing one are neither compiled nor added to ResFiles.
              break;
            }
          }
          else
          {
            // An up-to-date item is still reported as an output, so downstream targets see every
            // .res file.
            _resFiles.Add(new TaskItem(resOutputFilePath));
          }
        }
      }
      return isExecutionSuccessful;
    }

    protected override void UpdateStartInfoIfNecessary(ProcessStartInfo startInfo)
    {
      AddIDEEnvironmentToProcess(startInfo);
    }

    /// <summary>
    /// If the name does not parse, Enum.TryParse resets the value to the enum's default, not to
    /// AnyCPU.
    /// </summary>
    private PlatformTarget GetCurrentPlatformTarget()
    {
      String platformName = PlatformTarget;
      PlatformTarget platformTarget = QuabeVex.COBOL.BuildTasks.PlatformTarget.AnyCPU;
      if (platformName != null)
        Enum.TryParse(platformName, out platformTarget);
      return platformTarget;
    }

    private string GetResOutputFilePath(string rcFile)
    {
      string filename = Path.ChangeExtension(Path.GetFileName(rcFile), _resFileExtension);
      return Path.Combine(this.IntermediateOutputPath, filename);
    }
  }
}
