/*
 * Turns an RC task item into the argument string for rc.exe and finds rc.exe in the Windows SDK
 * bin directory. The SDK directory is looked up through the injected registry and environment
 * wrappers. BuildCommandLineArgsForTaskItem writes the /fo output switch first, then switches from
 * item metadata, and ends with the quoted input path. It returns that string together with the
 * .res path it chose.
 */
using System;
using System.Text;
using Microsoft.Build.Framework;
using QuabeVex.IDE.Util;
using QuabeVex.IDE.Util.RegistrySystem;
using QuabeVex.IDE.Util.SystemEnvironment;

namespace QuabeVex.COBOL.BuildTasks
{
  public class RCCommandLineBuilder : IRCCommandLineBuilder
  {
    /// <summary>
    /// Includes the leading dot, which Path.ChangeExtension and the string concatenation below both
    /// rely on.
    /// </summary>
    public static readonly string ResFileExtension = ".res";
    public static readonly string ResourceCompilerFileName = "rc.exe";

    public RCCommandLineBuilder(ICommonRegistryKeys commonRegistryKeys, IEnvironmentWrapper environmentWrapper)
    {
      CommonRegistryKeys = commonRegistryKeys;
      EnvironmentWrapper = environmentWrapper;
    }

    private ICommonRegistryKeys CommonRegistryKeys { get; set; }
    private IEnvironmentWrapper EnvironmentWrapper { get; set; }

    /// <summary>
    /// Only x86 and x64 are accepted, so AnyCPU and any other value are rejected.
    /// </summary>
    public bool IsValidPlatform(PlatformTarget platformTarget)
    {
      return (platformTarget == PlatformTarget.x86) || (platformTarget == PlatformTarget.x64);
    }

    /// <summary>
    /// Throws InvalidOperationException for a platform that IsValidPlatform rejects. Returns null
    /// when no SDK bin directory is found, and otherwise "&lt;sdkBin&gt;\rc.exe".
    /// </summary>
    public string GetResourceCompilerPathBasedOnPlatformTarget(PlatformTarget platformTarget)
    {
      if (!IsValidPlatform(platformTarget))
        throw new InvalidOperationException();

      string resourceCompilerPath = null;
      string windowsSDKBinDir = null;

      if (String.IsNullOrWhiteSpace(windowsSDKBinDir))
      {
        windowsSDKBinDir = GetCurrentWindowsSdkBinDirectoryBasedOnPlatformTarget(platformTarget);
      }

      if (!String.IsNullOrWhiteSpace(windowsSDKBinDir))
      {
        resourceCompilerPath = System.IO.Path.Combine(windowsSDKBinDir, ResourceCompilerFileName);
      }

      return resourceCompilerPath;
    }

    /// <summary>
    /// For input "app.rc" with Culture "0x409" and outputPath "obj", the string starts with
    /// /fo"obj\app.res" /l"0x409", and the quoted input path comes last.
    /// </summary>
    public RCCommandLineInfo BuildCommandLineArgsForTaskItem(ITaskItem taskItem, string outputPath)
    {
      Guard.ArgumentNotNull(taskItem, "taskItem");
      Guard.ArgumentNotNullOrEmptyString(taskItem.ItemSpec, "taskItem.ItemSpec");

      var inputFilePath = taskItem.ItemSpec;
      // The path computed here is both written into /fo and returned as ResOutputFilePath, so the
      // two always agree.
      string outputFilePath = GetOutputFilePathForInputFile(inputFilePath, outputPath);

      StringBuilder sb = new StringBuilder();
      AppendOutputFileFOOption(outputFilePath, sb);
      AppendStringOption(taskItem, "Culture", RCOptionStrings.L, sb);
      AppendArrayOption(taskItem, "AdditionalIncludeDirectories", RCOptionStrings.I, sb);
      AppendArrayOption(taskItem, "PreprocessorDefinitions", RCOptionStrings.D, sb);
      AppendArrayOption(taskItem, "UndefinePreprocessorDefinitions", RCOptionStrings.U, sb);
      AppendBooleanOption(taskItem, "IgnoreStandardIncludePath", RCOptionStrings.X, sb);
      AppendBooleanOption(taskItem, "ShowProgress", RCOptionStrings.V, sb);
      AppendBooleanOption(taskItem, "NullTerminateStrings", RCOptionStrings.N, sb);
      AppendInputFilePath(inputFilePath, sb);

      var rcCommandLineInfo = new RCCommandLineInfo { RCCommandLine = sb.ToString(), ResOutputFilePath = outputFilePath };
      return rcCommandLineInfo;
    }

    private string GetCurrentWindowsSdkBinDirectoryBasedOnPlatformTarget(PlatformTarget platformTarget)
    {
      // Every valid platform other than x86 is x64, so x64 maps to the 64-bit SDK directory.
      Bitism bitism = (platformTarget == PlatformTarget.x86) ? Bitism.Bit32 : Bitism.Bit64;
      return StudioUtil.GetSDKBinDirectory(CommonRegistryKeys, EnvironmentWrapper, bitism);
    }

    /// <summary>
    /// No space is placed between the switch and the quoted path, giving /fo"path" followed by a
    /// trailing space.
    /// </summary>
    private void AppendOutputFileFOOption(string outputFilePath, StringBuilder stringBuilder)
    {
      stringBuilder.Append(RCOptionStrings.OptionSeparator);
      stringBuilder.Append(RCOptionStrings.Fo);
      stringBuilder.Append("\"");
      stringBuilder.Append(outputFilePath);
      stringBuilder.Append("\"");
      stringBuilder.Append(" ");
    }

    private void AppendInputFilePath(string inputFilePath, StringBuilder stringBuilder)
    {
      // The input path goes through FileUtil.EnquoteFileName instead of the literal quotes that
      // the other options use.
      inputFilePath = FileUtil.EnquoteFileName(inputFilePath, false);
      stringBuilder.Append(inputFilePath);
    }

    /// <summary>
    /// With outputPath "obj", "src\app.rc" becomes "obj\app.res". With an empty outputPath, the
    /// .res file sits next to the input as "src\app.res".
    /// </summary>
    private string GetOutputFilePathForInputFile(string inputFilePath, string outputPath)
    {
      string outputFilePath;
      if (!String.IsNullOrEmpty(outputPath))
      {
        string outputFileName = System.IO.Path.GetFileNameWithoutExtension(inputFilePath);
        outputFilePath = System.IO.Path.Combine(outputPath, outputFileName + ResFileExtension);
      }
      else
      {
        outputFilePath = System.IO.Path.ChangeExtension(inputFilePath, ResFileExtension);
      }
      return outputFilePath;
    }

    /// <summary>
    /// Skipped when the metadata is empty. Otherwise the value is quoted directly after the switch,
    /// as /l"0x409".
    /// </summary>
    private void AppendStringOption(ITaskItem taskItem, string optionName, string optionSwitchString, StringBuilder stringBuilder)
    {
      string optionValue = taskItem.GetMetadata(optionName);
      if (!String.IsNullOrEmpty(optionValue))
      {
        stringBuilder.Append(RCOptionStrings.OptionSeparator);
        stringBuilder.Append(optionSwitchString);
        stringBuilder.Append("\"");
        stringBuilder.Append(optionValue);
        stringBuilder.Append("\"");
        stringBuilder.Append(" ");
      }
    }

    private void AppendBooleanOption(ITaskItem taskItem, string optionName, string optionSwitchString, StringBuilder stringBuilder)
    {
      string optionValue = taskItem.GetMetadata(optionName);
      if (!String.IsNullOrEmpty(optionValue))
      {
        bool isBoolean;
        // Only text that Boolean.TryParse reads as true (for example "True" or "true") adds the
        // switch. "false", "1" and text that cannot be parsed add nothing.
        bool isParseSuccessful = Boolean.TryParse(optionValue, out isBoolean);
        if (isParseSuccessful && isBoolean)
        {
          stringBuilder.Append(RCOptionStrings.OptionSeparator);
          stringBuilder.Append(optionSwitchString);
          stringBuilder.Append(" ");
        }
      }
    }

    private void AppendArrayOption(ITaskItem taskItem, string optionName, string optionSwitchString, StringBuilder stringBuilder)
    {
      string optionValue = taskItem.GetMetadata(optionName);
      if (!String.IsNullOrEmpty(optionValue))
      {
        // The metadata is split on ';' with empty entries dropped, so "a;;b" gives /i "a" /i "b",
        // with a space between switch and quote.
        string[] optionValues = optionValue.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        foreach (string elementOfOptionValue in optionValues)
        {
          stringBuilder.Append(RCOptionStrings.OptionSeparator);
          stringBuilder.Append(optionSwitchString);
          stringBuilder.Append(" \"");
          stringBuilder.Append(elementOfOptionValue);
          stringBuilder.Append("\"");
          stringBuilder.Append(" ");
        }
      }
    }
  }
}
