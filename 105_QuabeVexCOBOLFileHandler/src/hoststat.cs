/*
 * Keeps a 260-byte working-storage block and a first-time flag for each instance, and checks a
 * caller's linked block: the byte one past the linkage offset is kept when it equals either of the
 * first two literal bytes and is otherwise overwritten with byte value 48.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using global::System;
    using global::QuabeVex.COBOL.Info;
    using global::QuabeVex.COBOL.Program;
    using global::QuabeVex.COBOL.Runtime;
    
    [Settings(16387, 6148, 0)]
    [Callable()]
    [Charset("ASCII")]
    public class hoststat : IObjectControl
    {
        private ObjectControl _MF_control;
        
        private int _MF_FIRST_TIME_1;
        
        private byte[] _MF_WSBLOCK;
        
        private static readonly byte[] _MF_LITBLOCK;
        
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return this._MF_control;
            }
            set
            {
                this._MF_control = value;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_423_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            bool unexpected;
            unexpected = false;
            // The second literal is compared only when the byte differs from the first, so a match
            // on either one leaves unexpected false.
            if (!(_MF_LCDATA._MF_LINK_FCD[(_MF_LCDATA._MF_LNKO_FCD + 1)] == hoststat._MF_LITBLOCK[0]))
            {
                unexpected = !(_MF_LCDATA._MF_LINK_FCD[(_MF_LCDATA._MF_LNKO_FCD + 1)] == hoststat._MF_LITBLOCK[1]);
            }
            if ((unexpected == true))
            {
                // After this the byte holds one of the two literal values or 48.
                _MF_LCDATA._MF_LINK_FCD[(_MF_LCDATA._MF_LNKO_FCD + 1)] = ((byte)(48));
            }
        }
        
        public void _MF_CANCEL()
        {
            if ((this._MF_FIRST_TIME_1 != 0))
            {
                // Cancel clears only this flag; the working-storage bytes keep their contents.
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        
        public hoststat()
        {
            this._MF_FIRST_TIME_1 = 0;
            this._MF_WSBLOCK = new byte[260];
        }
        
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// Linked block and the offset where it begins; the check above indexes the array
            /// relative to this offset.
            /// </summary>
            public byte[] _MF_LINK_FCD;
            
            public int _MF_LNKO_FCD;
            
            public RunUnitThread _MF_THREAD_ID;
        }
    }
}
