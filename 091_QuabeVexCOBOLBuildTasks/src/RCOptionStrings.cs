namespace QuabeVex.COBOL.BuildTasks
{
  /// <summary>
  /// Switches are lower case and have no value attached; callers add the separator and any quoting.
  /// </summary>
  public class RCOptionStrings
  {
    // Command line switches
    public static readonly string OptionSeparator = "/";
    public static readonly string Fo = "fo";
    public static readonly string I = "i";
    public static readonly string X = "x";
    public static readonly string D = "d";
    public static readonly string U = "u";
    public static readonly string L = "l";
    public static readonly string V = "v";
    public static readonly string N = "n";
  }
}
