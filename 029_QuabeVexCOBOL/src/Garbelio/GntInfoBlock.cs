/*
 * Reads three option bits from a flags byte and reports a fixed info block size of 56 bytes.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Garbelio
{
    public class GntInfoBlock
    {
        public bool IsFlatPerforms
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((m_flags >> 1) & 0x01) != 0;
            }
        }

        public bool IsRegisterTracking
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((m_flags >> 4) & 0x01) != 0;
            }
        }

        public bool IsCodeReordered
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // XOR with 0xff inverts the byte, so this is true when bit 5 is clear. For
                // example, flags 0x22 gives 0xDD; shifted right by 5 that is 6, whose bit 0 is 0,
                // so the result is false.
                return (((m_flags ^ 0xff) >> 5) & 0x01) != 0;
            }
        }

        public int GntInfoBlockSize => 56;


        #region "Protected and Private declarations"
        private byte m_flags;
        public byte[] m_infoBlock;
        #endregion
    }
}
