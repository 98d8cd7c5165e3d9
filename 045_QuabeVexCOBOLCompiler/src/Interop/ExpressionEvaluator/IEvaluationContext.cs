using System;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Repesents an object which wraps the standard C or native evaluation context.
    /// </summary>
    public interface IEvaluationContext
    {
        /// <summary>
        /// This interface is read-only. Only EvaluationContext adds setters.
        /// </summary>
        ParseFlags Flags { get; }
        int SequenceNumber { get; }
        int Column { get; }
        string Expression { get; }
        string ReplacedData { get; }
        int IdyCookie { get; }
        int Settings { get; }
        int TypeInfoCookie { get; }
        int LocalsCount { get; }
        int ParameterCount { get; }
        int AnonLocalsCount { get; }
        int DictionaryId { get; }
        int MaxCount { get; }
        int NextChildStartIndex { get; }
        int OccursStartIndex { get; }
    }
}
