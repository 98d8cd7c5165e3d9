namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// One stack frame or code context, read from the engine's FrameContext2 record.
    /// </summary>
    public class FrameInfo
    {
        public string ProgramName { get; set; }
        public string FilePath { get; set; }
        public string MainFilePath { get; set; }
        public string ParagraphName { get; set; }
        public string Address { get; set; }
        public uint Line { get; set; }
        public uint StartColumn { get; set; }
        public uint EndColumn { get; set; }
        public uint SequenceNumber { get; set; }
        public bool IsSystemProgram { get; set; }
        public DBID Handle { get; set; }
        public CobolExpressionContext ExpressionContext { get; set; }
    }
}
