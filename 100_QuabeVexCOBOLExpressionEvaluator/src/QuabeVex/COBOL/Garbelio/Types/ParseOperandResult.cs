/*
 * Mirrors a native operand record for marshalling. Sequential layout with Pack = 1 places the
 * fields in declaration order with no padding, and strings marshal as Unicode. The name is a fixed
 * inline buffer of 128 characters and the subscript list a fixed inline array of 16 ints, so the
 * native side must match those sizes. Boolean flags are stored as single bytes: the constructor
 * writes 1 or 0, and the Has properties treat any nonzero byte as true.
 */
namespace QuabeVex.COBOL.Garbelio.Types
{
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public class ParseOperandResult
    {
        /// <summary>
        /// ByValTStr reserves the 128 characters inside the record itself instead of storing a
        /// pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        private String operandName;
        private int operand_id_anim;

        private byte parent_flag;
        private byte child_flag;
        private byte brother_flag;

        private byte has_occurs_flag;
        private byte sub_occurs_flag;
        private byte operand_type_catusg1;
        private byte operand_type_catusg2;
        private byte operand_type_catusg3;
        private byte operand_storage_type;
        private byte operand_pointer_type;

        private int child_count;

        private int subscript_count;

        /// <summary>
        /// ByValArray embeds exactly 16 ints inline; the constructor leaves this array unset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private int[] subscript_item;

        /// <summary>
        /// Kept as a plain int so it marshals as one, and cast to and from ExpressionTypeFlags by
        /// the ExpressionType property.
        /// </summary>
        int expression_type;

        /// <summary>
        /// Only the id, the name and the five relationship flags are set here. The counts, type and
        /// storage bytes, subscripts and expression type keep their default values until assigned.
        /// </summary>
        public ParseOperandResult(int Id, string Name, bool HasBrother, bool HasChild, bool HasOccurs, bool HasSubOccurs, bool HasParent)
        {
            this.operand_id_anim = Id;
            this.operandName = Name;
            this.brother_flag = HasBrother ? ((byte)1) : ((byte)0);
            this.child_flag = HasChild ? ((byte)1) : ((byte)0);
            this.has_occurs_flag = HasOccurs ? ((byte)1) : ((byte)0);
            this.sub_occurs_flag = HasSubOccurs ? ((byte)1) : ((byte)0);
            this.parent_flag = HasParent ? ((byte)1) : ((byte)0);
        }

        public string Name
        {
            get => this.operandName;
            set => this.operandName = value;
        }

        public int Id => this.operand_id_anim;

        public bool HasParent => this.parent_flag != 0;

        public bool HasChild => this.child_flag != 0;

        public int ChildCount
        {
            get => this.child_count;
            set => this.child_count = value;
        }

        public int SubscriptCount
        {
            get => this.subscript_count;
            set => this.subscript_count = value;
        }

        public int[] SubscriptItems
        {
            get => subscript_item;
            set => subscript_item = value;
        }

        public bool HasBrother => this.brother_flag != 0;
        public bool HasOccurs => this.has_occurs_flag != 0;
        public bool HasSubOccurs => this.sub_occurs_flag != 0;

        public ExpressionTypeFlags ExpressionType
        {
            get => (ExpressionTypeFlags)expression_type;
            set => expression_type = (int)value;
        }
    }
}
