/*
 * Holds string constants, each the key under which a task's parameter bag stores one parameter.
 * Code that reads or writes the bag through these constants uses the same keys. A key spelled as a
 * literal elsewhere would not follow a changed value here.
 */
namespace QuabeVex.COBOL.BuildTasks
{
  /// <summary>
  /// The keys under which a task keeps its parameters in its <see cref="ParameterBag"/>: each is
  /// the name of the task property that it backs.
  /// </summary>
  public static class ParameterOptions
  {
    /// <summary>
    /// Each value equals its constant's name. Changing a value moves that parameter to a different
    /// bag key.
    /// </summary>
    public const string AdditionalFiles = "AdditionalFiles";
    public const string BuildingInsideVisualStudio = "BuildingInsideVisualStudio";
    public const string DebugSymbols = "DebugSymbols";
    public const string Files = "Files";
    public const string IntermediateOutputPath = "IntermediateOutputPath";
    public const string NativeGraphicalApplication = "NativeGraphicalApplication";
    public const string NativeIncludeSystemPrograms = "NativeIncludeSystemPrograms";
    public const string NativeLinkBindToCurrentRTS = "NativeLinkBindToCurrentRTS";
    public const string NativeLinkDirectives = "NativeLinkDirectives";
    public const string NativeLinkEntryPoint = "NativeLinkEntryPoint";
    public const string NativeLinkKeepFiles = "NativeLinkKeepFiles";
    public const string NativeLinkLevel = "NativeLinkLevel";
    public const string NativeLinkMapFile = "NativeLinkMapFile";
    public const string NativeLinkOutputName = "NativeLinkOutputName";
    public const string NativeLinkRtlStaticOrShared = "NativeLinkRtlStaticOrShared";
    public const string NativeLinkThreadingType = "NativeLinkThreadingType";
    public const string NativeLinkVerbose = "NativeLinkVerbose";
    public const string OutputName = "OutputName";
    public const string OutputPath = "OutputPath";
    public const string OutputType = "OutputType";
    public const string PlatformTarget = "PlatformTarget";
    public const string Rts = "Rts";
    public const string StartupObject = "StartupObject";
  }
}
