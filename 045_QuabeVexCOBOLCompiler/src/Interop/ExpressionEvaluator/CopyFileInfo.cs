/*
 * Holds one copy file's name, its line range, where its copy statement sits, and the Ids of
 * related records. ISymbolHelper hands these records back by Id.
 */
namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents a single copy file name and line boundaries.
    /// </summary>
    public class CopyFileInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int FirstLine { get; set; }
        public int LastLine { get; set; }
        public int CopyLine { get; set; }
        public int CopyStartLine { get; set; }
        public short CopyStartCol { get; set; }
        public short CopyEndCol { get; set; }
        public int CopyReplacingId { get; set; }
        public int ChildId { get; set; }
        public int ParentId { get; set; }
        public int SiblingId { get; set; }
        /// <summary>
        /// Only zero counts as no replacing id, so any non-zero value, even a negative one, makes
        /// this true.
        /// </summary>
        public bool IsCopiedReplacing => CopyReplacingId != 0;

    }
}
