/*
 * Pairs the rc.exe argument string with the .res path it writes.
 */
namespace QuabeVex.COBOL.BuildTasks
{
  public struct RCCommandLineInfo
  {
    public string RCCommandLine { get; set; }
    public string ResOutputFilePath { get; set; }
  }
}
