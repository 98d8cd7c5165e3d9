namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents a position in source code.
    /// </summary>
    public struct DocumentPosition
    {
        /// <summary>
        /// The source file name, which will be the COB source file at the top level or a copy file within that source, once we are in a copy.
        /// </summary>
        public string Document { get; set; }
        /// <summary>
        /// The 1-based line number of this position.
        /// </summary>
        public int Line { get; set; }
        /// <summary>
        /// The COBOL 1-based column pos
        /// </summary>
        public int Column { get; set; }
    }
}
