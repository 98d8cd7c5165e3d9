namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The numeric values are passed straight to the native step call.
    /// </summary>
    public enum StepKind
    {
        STEP_INTO = 0,
        STEP_OVER = 1,
        STEP_OUT = 2,
        STEP_BACKWARDS = 3,
        // Names under which the debug adapter (084) reads these values.
        Into = STEP_INTO,
        Over = STEP_OVER,
        Out = STEP_OUT,
    }

    public enum StepUnit
    {
        STEP_STATEMENT = 0,
        STEP_LINE = 1,
        STEP_INSTRUCTION = 2,
        // Names under which the debug adapter (084) reads these values.
        Statement = STEP_STATEMENT,
        Line = STEP_LINE,
        Instruction = STEP_INSTRUCTION,
    }
}
