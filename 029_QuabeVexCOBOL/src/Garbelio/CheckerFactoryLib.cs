/*
 * Simple data holders for compiler information. CopyFileInfo describes a COPY file, its line
 * range, and its place in a tree of COPY files through parent, sibling and child ids.
 * StatementInfo describes a statement and is compared by its id. AnimatorDetailInfo exposes byte
 * flags as booleans, along with a few counters and a line range. Apart from CopyFileInfo.Name,
 * these properties only return their fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using QuabeVex.COBOL.Garbelio;

namespace QuabeVex.COBOL.Garbelio
{
    /// <summary>
    /// Explicit layout puts pValue at byte offset 0.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 16)]
    unsafe internal class CDIPointers
    {
        [FieldOffset(0)]
        public Int32 pValue;
    }

    // Holds the details of a COPY file
    public class CopyFileInfo
    {
        private Int32   m_copyid;
        private Int32 m_firstline;
        private Int32  m_lastline;
        private Int32 m_copyline;
        private Boolean m_copy_replacing;
        private Int32   m_brother;
        private Int32   m_son;
        private Int32   m_parent;
        private String  m_filename;
        private String  m_lbrname;
        private Int32 m_copystartline;
        private Int16 m_copystartcol;
        private Int16 m_copyendcol;

        public CopyFileInfo() { }

        /// <summary>
        /// A non-empty name is stored as a full path resolved against the current directory, so
        /// "abc.cpy" with current directory C:\work becomes "C:\work\abc.cpy". Null or empty values
        /// are stored as given.
        /// </summary>
        public String Name
        {
            get { return m_filename; }

            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    m_filename = System.IO.Path.GetFullPath(value);
                }
                else
                {
                    m_filename = value;
                }
            }
        }
        public Int32 CopyId
        {
            get { return m_copyid; }
        }
        public Int32 FirstLine
        {
            get { return m_firstline; }
        }
        public Int32 LastLine
        {
            get { return m_lastline; }
        }
        public Int32 CopyLine
        {
            get { return m_copyline; }
        }
        public Boolean IsCopiedReplacing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_copy_replacing; }
        }
        /// <summary>
        /// Parent, sibling and child ids link COPY files into a tree through CopyId values.
        /// </summary>
        public Int32 ParentId
        {
            get { return m_parent; }
        }
        public Int32 SiblingId
        {
            get { return m_brother; }
        }
        public Int32 ChildId
        {
            get { return m_son; }
        }

        public Int32 CopyStartLine
        {
            get { return m_copystartline; }
        }

        public Int16 CopyStartCol
        {
            get { return m_copystartcol; }
        }

        public Int16 CopyEndCol
        {
            get { return m_copyendcol; }
        }

    } // Class CopyFileInfo

    // Holds the details of a statement
    public class StatementInfo
    {
        private Int32 m_id;
        private Int32 m_seqno;
        private Int32     m_pc;
        private byte    m_column;
        private byte    m_segment;
        private VerbType m_verb;
        private Int32 m_gntpc;
        private byte m_gntsegment;

        public StatementInfo() { }

        /// <summary>
        /// Two statements are equal when their ids match. The argument is cast directly, so a
        /// non-null argument must be a StatementInfo.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            return (((StatementInfo)obj).m_id == m_id);
        }

        /// <summary>
        /// Uses the id as the hash, which matches Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return m_id;
        }

        public override String ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("ID={0:X} Seg={1},PC={2},", m_id, (Int32)m_segment, m_pc);
            Int32 line, column;
            VerbType verb = m_verb;
            column = m_column;
            line = m_seqno;
            stringBuilder.AppendFormat("Line={0},Col={1},Verb={2}", line, column, verb);
            String toStr = stringBuilder.ToString();
            GC.KeepAlive(this);
            return toStr;
        }

        // Properties
        public Int32 Id
        {
            get { return m_id; }
        }
        public VerbType Verb
        {
            get { return m_verb; }
        }
        public Int32 Line
        {
            get { return m_seqno; }
        }
        public Int32 Column
        {
            get { return m_column; }
        }
        public Int32 PC
        {
            get { return m_pc; }
        }
        public Int32 Segment
        {
            get { return m_segment; }
        }

        public Int32 GntPC
        {
            get { return m_gntpc; }
        }

        public Int32 GntSegment
        {
            get { return m_gntsegment; }
        }

        /// <summary>
        /// A column value of 255 marks the statement as a dummy; this is the largest value a byte
        /// can hold.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDummy()
        {
            return m_column == 255;
        }

    } // Class StatementInfo

    // Holds the animator detail information
    public class AnimatorDetailInfo
    {
        /// <summary>
        /// The flag bytes are exposed as booleans, where any nonzero value means true; the other
        /// fields are returned as they are.
        /// </summary>
        Byte    I2M_rtncode_bits;
        Byte    I2M_sdrt_byte;

        Byte    I2M_fg_msgfile;

        Int32   I2M_drt_no_last;

        Int32   I2M_drt_return_code;
        Int32   I2M_top_user_pc;

        UInt32  I2M_sdrt_raw;
        UInt32  I2M_sdrt_diag;

        Int32   I2M_start_line;
        Int32   I2M_end_line;

        Byte    I2M_fg_env_flash;
        Byte    I2M_fg_ebcdic;
        Byte    I2M_fg_anal;
        Byte    I2M_fg_strct;
        Byte    I2M_fg_error;
        Int32   I2M_first_executable;

        public Boolean IsMessageFile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return I2M_fg_msgfile != 0; }
        }

        public Int32   TopUserPc
        {
            get { return I2M_top_user_pc; }
        }

        public Boolean IsEbcdic
        {
            [return: MarshalAs(UnmanagedType.U1)]

            get { return I2M_fg_ebcdic != 0; }
        }

        public Boolean IsError
        {
            [return: MarshalAs(UnmanagedType.U1)]

            get { return I2M_fg_error != 0; }
        }

        public Int32   StartLine
        {
            get { return I2M_start_line; }
        }

        public Int32   EndLine
        {
            get { return I2M_end_line; }
        }

    } // Class AnimatorDetailInfo
} // Namespace QuabeVex.COBOL.Garbelio
