/*
 * Wraps an operand with get/set reference flags, both false at construction. Only a
 * DataOperandType operand also gets its found declaration and COBOL text; for any other operand,
 * both stay null.
 */
namespace QuabeVex.Modernization.IxsalioGen {
    public class OperandReference
    {
        public bool HasGetReference { get; set; }
        public bool HasSetReference { get; set; }
        public IDataDeclaration CobolItemType { get; private set; }
        public string CobolText { get; private set; }

        public OperandReference(CobolDataClassEnum cobolDataClass)
        {
            this.HasGetReference = false;
            this.HasSetReference = false;
            this.CobolItemType = null;
        }

        /// <summary>
        /// Chains to the other constructor first, so the flags are cleared before the operand is
        /// examined.
        /// </summary>
        public OperandReference(OperandType op) : this(CobolDataClassEnum.Alphanumeric)
        {
            if (op is DataOperandType)
            {
                this.CobolItemType = ((DataOperandType)op).FindDefinition();
                CobolText = op.ToCobolText();
            }
        }
    }
}
