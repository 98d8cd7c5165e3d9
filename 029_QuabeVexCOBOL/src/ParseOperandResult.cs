/*
 * Fixed-layout record meant to be marshalled to and from a native structure. It holds a
 * 128-character name, byte flags exposed as bools, counts, an inline array of 16 subscript ints
 * and an expression type code.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;

/// <summary>
/// Field order defines the binary layout, and Pack = 1 leaves no padding between the byte flags and
/// the int fields that follow. Reordering or adding fields changes the marshalled record.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
public class ParseOperandResult
{
    /// <summary>
    /// Marshalled inline as 128 UTF-16 characters because of CharSet.Unicode. A longer name is cut
    /// to fit.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    private string operandName;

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
    /// Marshalled inline as exactly 16 ints. SubscriptCount is a separate field, and nothing here
    /// ties it to this array.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    private int[] subscript_item;

    private int expression_type;

    public string Name
    {
        get
        {
            return operandName;
        }
        set
        {
            operandName = value;
        }
    }

    public int Id
    {
        get
        {
            return operand_id_anim;
        }
    }

    public bool HasParent
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // Any nonzero byte counts as true, so 0x02 gives true just as 0x01 does.
            return (parent_flag != 0 ? true : false);
        }
    }

    public bool HasChild
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return (child_flag != 0 ? true : false);
        }
    }

    public int ChildCount
    {
        get
        {
            return child_count;
        }
        set
        {
            child_count = value;
        }
    }

    public int SubscriptCount
    {
        get
        {
            return subscript_count;
        }
        set
        {
            subscript_count = value;
        }
    }

    public int[] SubscriptItems
    {
        get
        {
            return subscript_item;
        }
        set
        {
            subscript_item = value;
        }
    }

    public bool HasBrother
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return (brother_flag != 0 ? true : false);
        }
    }

    public bool HasOccurs
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return (has_occurs_flag != 0 ? true : false);
        }
    }

    public bool HasSubOccurs
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return (sub_occurs_flag != 0 ? true : false);
        }
    }

    /// <summary>
    /// The value is stored as an int and cast in both directions without a check, so undefined flag
    /// combinations survive a round trip.
    /// </summary>
    public ExpressionTypeFlags ExpressionType
    {
        get
        {
            return (ExpressionTypeFlags)expression_type;
        }
        set
        {
            expression_type = (int)value;
        }
    }
}
