using System;
using System.Linq;

using QuabeVex.Debugger.Shared;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Represents a VS Code hit condition.
    /// </summary>
    /// <remarks>
    /// The VS Code debugger protocol doesn't specify the format of the hit condition that comes through
    /// the interface, so we have to guess. Conditions of the form "== n", ">= n" and "% n" are understood,
    /// as is a plain number, which is treated as "== n".
    /// </remarks>
    public struct HitCondition
    {
        // Strings used to prefix the pass count
        public const string EqualTo = "== ";
        public const string GreaterThanOrEqualTo = ">= ";
        public const string MultipleOf = "% ";

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="passCount">The number to use for pass counting</param>
        /// <param name="style">The style of comparison to use for pass counting</param>
        public HitCondition(uint passCount, BreakpointPassCountStyle style)
        {
            PassCount = passCount;
            Style = style;
        }

        /// <summary>
        /// The style of comparison to use for pass counting.
        /// </summary>
        public BreakpointPassCountStyle Style { get; }

        /// <summary>
        /// The number to use for pass counting.
        /// </summary>
        public uint PassCount { get; }

        /// <summary>
        /// Parses a condition string from a hit condition.
        /// </summary>
        /// <param name="condition">A condition string.</param>
        /// <returns>The parsed condition.</returns>
        public static HitCondition Parse(string condition)
        {
            uint passCount = 0;
            var style = BreakpointPassCountStyle.None;

            // A null, empty or unparsable condition gives style None with a pass count of 0.
            if (!String.IsNullOrEmpty(condition))
            {
                if (condition.StartsWith(EqualTo) && UInt32.TryParse(condition.Substring(EqualTo.Length), out passCount))
                {
                    style = BreakpointPassCountStyle.EqualTo;
                }
                else if (condition.StartsWith(MultipleOf) && UInt32.TryParse(condition.Substring(MultipleOf.Length), out passCount))
                {
                    style = BreakpointPassCountStyle.MultipleOf;
                }
                else if (condition.StartsWith(GreaterThanOrEqualTo) && UInt32.TryParse(condition.Substring(GreaterThanOrEqualTo.Length), out passCount))
                {
                    // The engine treats this style as strictly greater, so one is taken off: ">=
                    // 5" is stored as 4; ">= 0" stays 0.
                    if (passCount > 0)
                        passCount--; // GreaterThanOrEqualTo means greater than this number - 1
                    style = BreakpointPassCountStyle.GreaterThanOrEqualTo;
                }
                else if (UInt32.TryParse(condition, out passCount))
                {
                    style = BreakpointPassCountStyle.EqualTo;
                }
                // Else condition is invalid so we won't return a pass count
            }

            return new HitCondition(passCount, style);
        }


        /// <summary>
        /// Returns a string representation of the condition.
        /// </summary>
        /// <returns>Returns a string in which the hit condition prefix is followed by the pass count, or an empty string if there is no condition.</returns>
        public override string ToString()
        {
            // ToString prints the stored count, so ">= 5" prints back as ">= 4".
            switch (Style)
            {
                default:
                    return String.Empty;
                case BreakpointPassCountStyle.EqualTo:
                    return $"{EqualTo}{PassCount}";
                case BreakpointPassCountStyle.MultipleOf:
                    return $"{MultipleOf}{PassCount}";
                case BreakpointPassCountStyle.GreaterThanOrEqualTo:
                    return $"{GreaterThanOrEqualTo}{PassCount}";
            }
        }
    }
}
