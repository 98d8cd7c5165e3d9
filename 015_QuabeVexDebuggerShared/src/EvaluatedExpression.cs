using System.Collections.Generic;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The engine's answer for one expression: its name, formatted value, type and the family
    /// flags that say whether it has children (a group) or occurs (a table).
    /// </summary>
    public class EvaluatedExpression
    {
        public DBID Handle { get; set; }
        public CobolExpressionContext Context { get; set; }
        public FormatSpecifier Format { get; set; }
        public bool Hex { get; set; }
        public int ErrorCode { get; set; }
        public string Name { get; set; } = string.Empty;
        public string ExpressionName { get; set; } = string.Empty;
        public string Result { get; set; } = string.Empty;
        public string VariableType { get; set; } = string.Empty;
        public string Address { get; set; }
        public ExpressionTypeAttribs TypeAttribs { get; set; }
        public bool IsString { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsInvalid { get; set; }

        /// <summary>
        /// The children read so far for a group, released with it.
        /// </summary>
        public IList<EvaluatedExpression> Children { get; set; }

        public bool IsError
        {
            get { return ErrorCode != 0; }
        }

        public bool IsGroup
        {
            get { return (TypeAttribs.familyFlags & (byte)FamilyType.HASCHILD) != 0; }
        }

        public bool IsTable
        {
            get { return (TypeAttribs.familyFlags & (byte)FamilyType.HASOCCURS) != 0; }
        }

        /// <summary>
        /// The name followed by the format specifier, if any (for example "WS-TOTAL,h").
        /// </summary>
        public string NameWithFormatSpecifier
        {
            get { return Name + FormatSuffix; }
        }

        public string ExpressionNameWithFormatSpecifier
        {
            get { return ExpressionName + FormatSuffix; }
        }

        private string FormatSuffix
        {
            get { return Format == FormatSpecifier.Hex ? ",h" : Format == FormatSpecifier.Decimal ? ",d" : string.Empty; }
        }

        public Expression ToExpression()
        {
            return new Expression(Handle, Context, Format, Hex);
        }

        /// <summary>
        /// An empty result, for an expression that could not be evaluated.
        /// </summary>
        public static EvaluatedExpression Create(bool isPli, int status)
        {
            EvaluatedExpression ee = isPli ? new EvaluatedPliExpression() : new EvaluatedExpression();
            ee.ErrorCode = status;
            return ee;
        }
    }

    /// <summary>
    /// A PL/I result. PL/I tables are shown as values rather than expanded.
    /// </summary>
    public class EvaluatedPliExpression : EvaluatedExpression
    {
    }
}
