/*
 * Holds string constants naming attribute types for debug file, name ID, procedure name, partial
 * segments, settings, charset and anonymous-method information.
 */
namespace QuabeVex.COBOL.ExpressionEvaluator
{
  public static class DebuggerAttributes
  {
    public const string DEBUGIDYFILE              = "DebugIDYFileAttribute";
    public const string DEBUGNAMEID               = "DebugNameIDAttribute";
    public const string DEBUGPROCEDURENAME        = "DebugProcedureNameAttribute";
    public const string DEBUGPARTIALSEGMENTS      = "DebugPartialSegmentsAttribute";
    public const string SETTINGS                  = "SettingsAttribute";
    public const string CHARSET                   = "CharsetAttribute";
    /// <summary>
    /// Unlike its constant name, this value has no Debug prefix.
    /// </summary>
    public const string DEBUGANONMETHOD           = "AnonymousMethodAttribute";
  }
}
