/*
 * Holds one occurrence record read from a native CSI block: its dictionary id, source line,
 * column, occurrence type and AnmId, all read-only. It also holds an 8-byte position that is
 * copied to and from native memory as raw bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Garbelio
{
    public partial class CsiInfo
    {
        public unsafe CsiInfo(_I2C_CSI_block* pCsi)
        {
            _position = new byte[8];
            SetInfo(pCsi);
        }

        public CsiInfo()
        {
            _position = new byte[8];
        }
        public int DictId => _id;
        public int SourceLine => _sourceLine;
        public int Column => _col;
        public CsiOccurrenceType CsiType => _type;
        public int AnmId => _anmId;

        /// <summary>
        /// Writes exactly 8 bytes to target with no length check, so target must point to at least
        /// 8 writable bytes.
        /// </summary>
        public unsafe void CopyOutPosition(sbyte* target)
        {
            IntPtr tgt = new IntPtr(target);
            System.Runtime.InteropServices.Marshal.Copy(_position, 0, tgt, 8);
        }

        /// <summary>
        /// Despite its name, target is the source here: 8 bytes are read from it into the position
        /// buffer, replacing the buffer's previous contents.
        /// </summary>
        public unsafe void CopyInPosition(sbyte* target)
        {
            IntPtr src = new IntPtr(target);
            System.Runtime.InteropServices.Marshal.Copy(src, _position, 0, 8);
        }

        #region "Protected and Private declarations"
        private int _sourceLine;
        private CsiOccurrenceType _type;
        private int _col;
        private int _id;
        private int _anmId;
        private byte[] _position;
        #endregion
    }
}
