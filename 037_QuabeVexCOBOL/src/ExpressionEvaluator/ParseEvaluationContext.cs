using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    /// <summary>
    /// One evaluation request as the debug server takes it: the expression, where it stands, the
    /// server's dictionary (IDY) and type-info cookies, and the compiled query that comes back.
    /// </summary>
    public class ParseEvaluationContext
    {
        public string Expression { get; set; }
        public string AssignmentName { get; set; }
        public uint Id { get; set; }
        public ParseFlags ParseExpressionFlags { get; set; }
        public string Document { get; set; }
        public uint Line { get; set; }
        public uint Column { get; set; }
        public int LocalsCount { get; set; }
        public int ParamCount { get; set; }
        public int RowsToReturn { get; set; }
        public int OccursStartIndex { get; set; }
        public int ChildStartIndex { get; set; }
        public int AnonLocalsCount { get; set; }
        public uint Settings { get; set; }
        public int TypeInfo { get; set; }
        public int GARBELIO { get; set; }
        public byte[] PEImage { get; set; }
    }
}
