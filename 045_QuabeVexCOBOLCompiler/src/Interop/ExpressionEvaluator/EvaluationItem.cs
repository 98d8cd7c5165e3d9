using System;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents a single <see cref="EvaluationResult" /> item.
    /// These are usually provided in an <see cref="EvaluationResult.Items"/>
    /// collection.
    /// </summary>
    public struct EvaluationItem
    {
        /// <summary>
        /// Mirror of a Win32 error code that may be returned by COM
        /// and so on.
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// Human readable error message string from the compiler.
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Internal handle which may or may not be used.
        /// </summary>
        public int Handle { get; set; }
        /// <summary>
        /// <see cref="EvaluationItemFlags" /> which describes facts about this
        /// particular evaluation item.
        /// </summary>
        public EvaluationItemFlags Flags { get; set; }
        /// <summary>
        /// ID corresponding to data-item or equivelent.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Number of children of this item, if any.
        /// </summary>
        public int ChildCount { get; set; }
        /// <summary>
        /// Occurs counts, if any.
        /// </summary>
        public int[] OccursCounts { get; set; }
        /// <summary>
        /// One of the <see cref="DictSectionType" /> enumerations.
        /// </summary>
        public byte StorageType { get; set; }
        /// <summary>
        /// <see cref="T:PointerTypes"/>
        /// </summary>
        public byte PointerType { get; set; }

        /// <summary>
        /// Success is judged only by a null Message, and ErrorCode is ignored. An item with an
        /// empty message string therefore counts as a failure.
        /// </summary>
        public bool IsOK => (Message == null);

        /// <summary>
        /// All nine fields must be passed positionally, and errorMessage becomes Message. A null
        /// occursCounts is stored as given, not replaced with an empty array.
        /// </summary>
        public EvaluationItem(
            int errorCode, 
            string errorMessage, 
            int handle, 
            EvaluationItemFlags flags, int id, 
            int childCount,
            int[] occursCounts,
            byte storageType,
            byte pointerType)
        {
            ErrorCode = errorCode;
            Message = errorMessage;
            Handle = handle;
            Flags = flags;
            Id = id;
            ChildCount = childCount;
            OccursCounts = occursCounts;
            StorageType = storageType;
            PointerType = pointerType;
        }
    }
}
