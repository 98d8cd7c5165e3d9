namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// An expression the engine has parsed, named by its handle, with the frame context and the
    /// display format it is evaluated in.
    /// </summary>
    public class Expression
    {
        public Expression(DBID handle)
            : this(handle, default(CobolExpressionContext), FormatSpecifier.None, false)
        {
        }

        public Expression(DBID handle, CobolExpressionContext context, FormatSpecifier format, bool hex)
        {
            Handle = handle;
            Context = context;
            Format = format;
            Hex = hex;
        }

        public DBID Handle { get; }
        public CobolExpressionContext Context { get; }
        public FormatSpecifier Format { get; }
        public bool Hex { get; }
    }
}
