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
    }

    public enum StepUnit
    {
        STEP_STATEMENT = 0,
        STEP_LINE = 1,
        STEP_INSTRUCTION = 2,
    }
}
