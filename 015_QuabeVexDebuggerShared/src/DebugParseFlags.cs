using System;

namespace QuabeVex.Debugger.Shared
{
    // ReSharper disable once InconsistentNaming
    [Flags]
    public enum DebugParseFlags
    {
        /// <summary>
        /// Flags are combined, e.g. 0x01 | 0x1000 gives 0x1001.
        /// </summary>
        PARSE_EXPRESSION = 0x01,
        PARSE_FUNCTION_AS_ADDRESS = 0x02,
        PARSE_DESIGN_TIME_EXPR_EVAL = 0x1000,
        // Names under which the debug adapter (084) reads these values.
        Expression = PARSE_EXPRESSION,
        Language = PARSE_EXPRESSION,
    }
}
