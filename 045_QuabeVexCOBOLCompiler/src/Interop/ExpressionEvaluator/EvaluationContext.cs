using System;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// This is wrapper for a standard C struct. This primarily contains
    /// the source Expression input, which is parsed and compiled.
    /// </summary>
    public class EvaluationContext : IEvaluationContext
    {
        /// <summary>
        /// The property set mirrors IEvaluationContext one to one. A field added here must also be
        /// added to the interface, or the interface stops describing the context.
        /// </summary>
        public ParseFlags Flags { get; set; }
        public int SequenceNumber { get; set; }
        public int Column { get; set; }
        public string Expression { get; set; }
        public string ReplacedData { get; set; }
        /// <summary>
        /// This cookie comes from ISymbolHelper.OpenIdyAsync and stays valid only until
        /// CloseIdyAsync is called.
        /// </summary>
        public int IdyCookie { get; set; }
        public int Settings { get; set; }
        /// <summary>
        /// This cookie comes from ISymbolHelper.CreateTypeInfoAsync.
        /// </summary>
        public int TypeInfoCookie { get; set; }
        public int LocalsCount { get; set; }
        public int ParameterCount { get; set; }
        public int AnonLocalsCount { get; set; }
        public int DictionaryId { get; set; }
        public int MaxCount { get; set; }
        public int NextChildStartIndex { get; set; }
        public int OccursStartIndex { get; set; }
    }
}
