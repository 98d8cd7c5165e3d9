using System.Diagnostics.CodeAnalysis;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Breakpoint location codes; Name and Expression sit in high bits apart from the small values.
    /// </summary>
    public enum BreakpointLocationStyle : byte
    {
        ///<remarks>
        /// Source code line number style breakpoint.
        /// The actual code for the line number style breakpoint is moved from the specified line number.
        ///</remarks>
        Program = 0,

        ///<remarks>
        /// Program name and line number style breakpoint.
        /// The actual code for a program line number style breakpoint is moved from the specified line number.
        ///</remarks>
        Source = 1,

        ///<remarks>
        /// Program entry style breakpoint.
        /// The actual code for a program line number style breakpoint is moved from the specified line number.
        ///</remarks>
        Entry = 2,

        ///<remarks>
        /// Program name style breakpoint.
        /// The actual code for a program name style breakpoint is moved from the first line number.
        ///</remarks>
        Name = 0x40,

        ///<remarks>
        /// Breakpoint condition style breakpoint containing a condition statement.
        /// The actual code for an expression style breakpoint is moved from the first line number of the module containing the expression.
        ///</remarks>
        Expression = 0x80,
        // Names under which the debug adapter (084) reads these values.
        NameWithLine = Name | Source,
        ProgramName = Name | Program,
        COBOLWatchpoint = Expression,
        PL1Watchpoint = Expression,
    }
}
