using System;
using QuabeVex.COBOL.Garbelio.Types;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Wraps the Dictionary object native to the .idy file.
    /// </summary>
    public class DictInfo
    {
        /// <summary>
        /// The internal ID of the object. This is NOT the same as Dictionary ID.
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// The data-item name. Or would be, if <c>ClassType</c> was <c>Data</c>.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Determines whether this is a data-item, or section etc.
        /// </summary>
        public DictClassType ClassType { get; set; }

        /// <summary>
        /// If <c>ClassType</c> is <c>Data</c>, then this determines whether this is 88, Mini group, etc.
        /// </summary>
        public DictSubType SubType { get; set; }

        /// <summary>
        /// If <c>ClassType</c> is <c>Data</c>, then this is is the native structure offset from the start of its record.
        /// </summary>
        public uint Address { get; set; }

        /// <summary>
        /// If <c>ClassType</c> is <c>Data</c>, then this is is the native structure size if only one element of <c>OccurTable</c>.
        /// </summary>
        public uint Size { get; set; }

        /// <summary>
        /// The program section. Only <c>WorkingStorage</c> or <c>FileHandler</c> for us.
        /// </summary>
        public DictSectionType Section { get; set; }

        /// <summary>
        /// This is a set of flags many of which would be of little use outside of outer compiler stuff.
        /// </summary>
        public DictInfoFlags Flags { get; set; }

        /// <summary>
        /// Set independently of OccursMax and OccursMin, so callers should not infer one from the
        /// others.
        /// </summary>
        public bool Occurs { get; set; }

        /// <summary>
        /// Total of leading, trailing and straight register nines, if <c>ClassType</c> is <c>Data</c>.
        /// </summary>
        public byte Nines { get; set; }

        /// <summary>
        /// align_val from COB dictionary
        /// </summary>
        public byte Align { get; set; }

        /// <summary>
        /// cblle_twosc_twoscmag from COB dictionary
        /// </summary>
        public byte Sign { get; set; }
        /// <summary>
        /// Size covers only one element, so the full table spans Size times the occurrence count.
        /// For example, Size 8 with OccursMax 10 gives 80 bytes.
        /// </summary>
        public uint OccursMax { get; set; }
        public uint OccursMin { get; set; }
        /// <summary>
        /// Refers to another entry's Id, not to a Dictionary ID.
        /// </summary>
        public uint ParentId { get; set; }
    }
}
