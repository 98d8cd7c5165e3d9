/*
 * Exposes four directive settings, charset, odoslide, mfcomment and sourceformat, as read-only
 * properties. The two bool getters marshal their result as a single byte.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Garbelio
{
    public class Directives
    {
        public byte charset => _charset;
        public bool odoslide
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => _odoslide;
        }
        public bool mfcomment
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => _mfcomment;
        }
        public byte sourceformat => _sourceformat;


        #region "private/protected declarations"
        private byte _charset;
        private bool _odoslide;
        private bool _mfcomment;
        private byte _sourceformat;
        #endregion
    }
}
