/*
 * Gathers the key strings for COBOL debugging settings in one place; IdyMustMatch maps to the key
 * symbolsMustMatchProgram, so the field name and key differ.
 */
namespace QuabeVex.Debugger.Shared.Adapter
{
    public static class CobolDebuggingSettingsOptions
    {
        public static string StopAtStopRun = "stopAtStopRun";
        public static string StepOverIgnoreInline = "stepOverIgnoreInline";
        public static string ProgramBreakpointMainEntryOnly = "programBreakpointMainEntryOnly";
        public static string UseConsole = "useConsole";
        public static string IdyMustMatch = "symbolsMustMatchProgram";
    }
}
