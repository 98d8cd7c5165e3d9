/*
 * Two callable classes share one file. quadaro_javaprops keeps a 255672-byte working-storage
 * buffer and fills it with spaces, two 216-byte control blocks and name tables on its first
 * initialization. It turns fields of a shared results area into text lines at the start of that
 * buffer and hands each line to the GARDELIO handler's EXTFH call. quadaro_event looks up a
 * handler address in a 16-entry table in a shared globals area and calls it with the event id,
 * type and a 4096-byte data reference. A result of 1 counts a retry, can trace it and sleeps; a
 * result of 2 or more than 25 retries goes to a follow-up step.
 */
using Encoding = System.Text.Encoding;
using IMRT = QuabeVex.IMRT;
using System.Runtime.InteropServices;
using System.Diagnostics;
namespace QuabeVex.COBOL.QUADARO.@internal {
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    
    
    [CallableAttribute()]
    [CharsetAttribute("ASCII")]
    [SettingsAttribute(49155, 7172, 0)]
    public class quadaro_javaprops : IObjectControl {
        
        /// <summary>
        /// One-based index into the seven 20-byte label entries at 126992. It is read as a
        /// one-digit display number from byte 8572 of the current result entry.
        /// </summary>
        private byte labelIndex;
        
        private int workIndex;
        
        /// <summary>
        /// One-based number of the current result entry. Each entry is 77336 bytes long, and only 1
        /// to 1024 pass the subscript checks.
        /// </summary>
        private int testIndex;
        
        internal long returnCode;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        /// <summary>
        /// Holds the GARDELIO handler after its first Control.Load. Both file operations share it,
        /// so the handler is loaded only once per instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {
                return _MF_control;
            }
            set {
                _MF_control = value;
            }
        }
        
        /// <summary>
        /// Per-call locals passed by ref through every step, so each step sees the same area
        /// bindings.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            
            public byte[] nlsBytes;
            
            public int nlsIndex;
            
            public byte[] resultsBytes;
            
            public int resultsIndex;
            
            public int extraIndex;
            
            public byte[] _MF_LCBLOCK;
            
            public long _MF_RETTEMP;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void OutputFileOperation(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            IObjectControl handler = _MF_CIPTR_4;
            if ((null == handler)) {
                _MF_CIPTR_4 = Control.Load(typeof(FileHandler.GARDELIO).TypeHandle, ((IObjectControl)(this)));
                handler = _MF_CIPTR_4;
            }
            FileHandler.GARDELIO fileHandler = ((FileHandler.GARDELIO)(handler));
            _MF_WSBLOCK[255240 + 68] = 250;
            _MF_WSBLOCK[255240 + 69] = ((byte)(_MF_FHPARAM));
            fileHandler.EXTFH(new Reference(_MF_WSBLOCK, (255240 + 68), 2), new Reference(_MF_WSBLOCK, 255240, 216));
            Helper.MoveStatus(_MF_WSBLOCK, 255240, _MF_WSBLOCK, 190784);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void SecondFileOperation(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            IObjectControl handler = _MF_CIPTR_4;
            if ((null == handler)) {
                _MF_CIPTR_4 = Control.Load(typeof(FileHandler.GARDELIO).TypeHandle, ((IObjectControl)(this)));
                handler = _MF_CIPTR_4;
            }
            FileHandler.GARDELIO fileHandler = ((FileHandler.GARDELIO)(handler));
            _MF_WSBLOCK[255456 + 68] = 250;
            _MF_WSBLOCK[255456 + 69] = ((byte)(_MF_FHPARAM));
            fileHandler.EXTFH(new Reference(_MF_WSBLOCK, (255456 + 68), 2), new Reference(_MF_WSBLOCK, 255456, 216));
            Helper.MoveStatus(_MF_WSBLOCK, 255456, _MF_WSBLOCK, 190776);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1270235_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Alphanumeric.InitBlock(_MF_WSBLOCK, 127256, 32, 26);
            Alphanumeric.InitBlock(_MF_WSBLOCK, 127282, 32, 63488);
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 63488);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1270235_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 63488);
            // With testIndex 2 the subscript is 1, so the entry byte read is at resultsIndex +
            // 8572 + 77336.
            int testSub = (testIndex - 1);
            if ((testSub >= 1024) || (testSub < 0)) {
                throw new COBOLSubscriptOverflowException();
            }
            // This is the same byte HasResultCode2 tests against ASCII '2'. So code '2' also sets
            // labelIndex to 2 and selects the label at 126992 + 20.
            this.labelIndex = ((byte)(Display.Load32bitU(_MF_LCDATA.resultsBytes, ((_MF_LCDATA.resultsIndex + 8572) 
                            + (testSub * 77336)), 1)));
            this._MF_PERFORM_1270235_3(ref _MF_LCDATA);
            if (this.HasResultCode2(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex, (testIndex - 1))) {
                int labelSub = (this.labelIndex - 1);
                if ((labelSub >= 7) || (labelSub < 0)) {
                    throw new COBOLSubscriptOverflowException();
                }
                int labelOffset = (126992 + (labelSub * 20));
                int statusSub = (testIndex - 1);
                if ((statusSub >= 1024) || (statusSub < 0)) {
                    throw new COBOLSubscriptOverflowException();
                }
                // The status digit sits one byte before the code digit. Only 1 to 6 pass, matching
                // the six names copied into 127136 at initialization.
                statusSub = (Display.Load32bitU(_MF_LCDATA.resultsBytes, ((_MF_LCDATA.resultsIndex + 8571) 
                                + (statusSub * 77336)), 1) - 1);
                if ((statusSub >= 6) || (statusSub < 0)) {
                    throw new COBOLSubscriptOverflowException();
                }
                int statusOffset = (127136 + (statusSub * 20));
                int position = 0;
                int length = 0;
                // Measures the label up to its first space, at most 20 bytes. A 7-character name
                // padded with spaces gives length 7, so only the name is copied.
                while ((length < 20) && (_MF_WSBLOCK[labelOffset + length] != 32)) {
                    length = (length + 1);
                }
                // position tracks how far the text at 191208 has been filled. Each piece is
                // appended right after the previous one.
                Alphanumeric.CopyBlock(_MF_WSBLOCK, (191208 + position), _MF_WSBLOCK, labelOffset, length);
                position = (position + length);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, (191208 + position), _MF_LITBLOCK, 0, 3);
                position = (position + 3);
                length = 0;
                while ((length < 20) && (_MF_WSBLOCK[statusOffset + length] != 32)) {
                    length = (length + 1);
                }
                Alphanumeric.CopyBlock(_MF_WSBLOCK, (191208 + position), _MF_WSBLOCK, statusOffset, length);
                position = (position + length);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, (191208 + position), _MF_LITBLOCK, 3, 3);
            }
            else {
                // Without code '2' only the label and the closing three literal bytes are
                // appended.
                int labelSub = (this.labelIndex - 1);
                if ((labelSub >= 7) || (labelSub < 0)) {
                    throw new COBOLSubscriptOverflowException();
                }
                int labelOffset = (126992 + (labelSub * 20));
                int position = 0;
                int length = 0;
                while ((length < 20) && (_MF_WSBLOCK[labelOffset + length] != 32)) {
                    length = (length + 1);
                }
                Alphanumeric.CopyBlock(_MF_WSBLOCK, (191208 + position), _MF_WSBLOCK, labelOffset, length);
                position = (position + length);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, (191208 + position), _MF_LITBLOCK, 3, 3);
            }
            if (this.HasResultCode3(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex, (testIndex - 1))) {
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // The modulo keeps the last nine digits so the value fits the 9-digit display field.
            // For example, 1234567890 becomes 234567890.
            Display.Store64bitUU(((ulong)((((long)(Comp5.Load64bitU(_MF_LCDATA.resultsBytes, (_MF_LCDATA.resultsIndex + 8494), 8)) 
                            % 1000000000L)))), _MF_WSBLOCK, 127282, 9);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 6, _MF_WSBLOCK, 0, 10);
            // The digits start right after the caption. The offsets 10, 13, 13 and 14 match the
            // caption lengths copied just before.
            System.Buffer.BlockCopy(_MF_WSBLOCK, 127282, _MF_WSBLOCK, 0 + 10, 9);
            this._MF_PERFORM_1270235_0(ref _MF_LCDATA);
            Display.Store64bitUU(((ulong)((((long)(Comp5.Load64bitU(_MF_LCDATA.resultsBytes, (_MF_LCDATA.resultsIndex + 8502), 8)) 
                            % 1000000000L)))), _MF_WSBLOCK, 127282, 9);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 16, _MF_WSBLOCK, 0, 13);
            System.Buffer.BlockCopy(_MF_WSBLOCK, 127282, _MF_WSBLOCK, 0 + 13, 9);
            this._MF_PERFORM_1270235_0(ref _MF_LCDATA);
            Display.Store64bitUU(((ulong)((((long)(Comp5.Load64bitU(_MF_LCDATA.resultsBytes, (_MF_LCDATA.resultsIndex + 8526), 8)) 
                            % 1000000000L)))), _MF_WSBLOCK, 127282, 9);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 29, _MF_WSBLOCK, 0, 13);
            System.Buffer.BlockCopy(_MF_WSBLOCK, 127282, _MF_WSBLOCK, 0 + 13, 9);
            this._MF_PERFORM_1270235_0(ref _MF_LCDATA);
            Display.Store64bitUU(((ulong)((((long)(Comp5.Load64bitU(_MF_LCDATA.resultsBytes, (_MF_LCDATA.resultsIndex + 8534), 8)) 
                            % 1000000000L)))), _MF_WSBLOCK, 127282, 9);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 42, _MF_WSBLOCK, 0, 14);
            System.Buffer.BlockCopy(_MF_WSBLOCK, 127282, _MF_WSBLOCK, 0 + 14, 9);
            this._MF_PERFORM_1270235_0(ref _MF_LCDATA);
            // With the option set, the double at 8558 is written through an edit pattern from the
            // literal block into 35 bytes. Otherwise it is converted to an integer and stored as 9
            // plain digits. The 16-byte caption is the same in both cases.
            if (this.UseDecimalTimes(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex)) {
                BigDecimal.StoreEdited(BigDecimal.LoadDouble(BigDecimal.LoadDouble(_MF_LCDATA.resultsBytes, (_MF_LCDATA.resultsIndex + 8558))), _MF_WSBLOCK, 127282, 35, _MF_LITBLOCK, 56, 4, _MF_LITBLOCK, 60, 34, -4);
                System.Buffer.BlockCopy(_MF_LITBLOCK, 63, _MF_WSBLOCK, 0, 16);
                System.Buffer.BlockCopy(_MF_WSBLOCK, 127282, _MF_WSBLOCK, 0 + 16, 35);
            }
            else {
                Display.Store32bitU((BigDecimal.ConvertToInt(BigDecimal.LoadDouble(_MF_LCDATA.resultsBytes, (_MF_LCDATA.resultsIndex + 8558)), 0, 9) 
                            % 1000000000), _MF_WSBLOCK, 127282, 9);
                System.Buffer.BlockCopy(_MF_LITBLOCK, 63, _MF_WSBLOCK, 0, 16);
                System.Buffer.BlockCopy(_MF_WSBLOCK, 127282, _MF_WSBLOCK, 0 + 16, 9);
            }
            this._MF_PERFORM_1270235_0(ref _MF_LCDATA);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            CompX.Store32bitU(1u, _MF_WSBLOCK, 255240 + 62, 2);
            this.OutputFileOperation(243, ref _MF_LCDATA);
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 63488);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private bool IsFileStatusOk() {
            return (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 190784, _MF_LITBLOCK, 195, 2) == 0);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private bool IsTraceEnabled(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1534)] == 121) 
                        || ((_MF_ADDR[(_MF_ADDO + 1534)] == 89) 
                        || ((_MF_ADDR[(_MF_ADDO + 1534)] == 100) 
                        || ((_MF_ADDR[(_MF_ADDO + 1534)] == 68) 
                        || (_MF_ADDR[(_MF_ADDO + 1534)] == 99))));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private bool UseDecimalTimes(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3162)] == 121);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private bool HasResultCode2(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            if ((_MF_SUB_1 >= 1024) || (_MF_SUB_1 < 0)) {
                throw new COBOLSubscriptOverflowException();
            }
            return (_MF_ADDR[((_MF_ADDO + 8572) 
                        + (_MF_SUB_1 * 77336))] == 50);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private bool HasResultCode3(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            if ((_MF_SUB_1 >= 1024) || (_MF_SUB_1 < 0)) {
                throw new COBOLSubscriptOverflowException();
            }
            return (_MF_ADDR[((_MF_ADDO + 8572) 
                        + (_MF_SUB_1 * 77336))] == 51);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private bool IsTestFlagged(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            if ((_MF_SUB_1 >= 1024) || (_MF_SUB_1 < 0)) {
                throw new COBOLSubscriptOverflowException();
            }
            return (_MF_ADDR[((_MF_ADDO + 8576) 
                        + (_MF_SUB_1 * 77336))] == 121);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((this._MF_FIRST_TIME_1 == 0)) {
                this._MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 255672);
                byte[] _MF_TMP_1 = _MF_LITBLOCK;
                // Both control blocks start as copies of the same 216-byte literal template. They
                // then get their own 64-bit pointers at offsets 160 and 168.
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 255240, _MF_TMP_1, 197, 216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 254696, 0, ((IObjectControl)(this))), _MF_WSBLOCK, 255240 + 168);
                // The first block's pointer at 160 aims at offset 0, which is why
                // _MF_PERFORM_1270235_0 fills that area before each EXTFH call. The second block
                // points at 63496 instead.
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 0, 0, ((IObjectControl)(this))), _MF_WSBLOCK, 255240 + 160);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 255456, _MF_TMP_1, 197, 216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 254968, 0, ((IObjectControl)(this))), _MF_WSBLOCK, 255456 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 63496, 0, ((IObjectControl)(this))), _MF_WSBLOCK, 255456 + 160);
                // Each name is padded with spaces to 20 bytes. This is what lets the scans in
                // _MF_PERFORM_1270235_2 stop at the first space.
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 413, _MF_WSBLOCK, 126992, 7, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 420, _MF_WSBLOCK, (126992 + 20), 9, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 429, _MF_WSBLOCK, (126992 + 40), 7, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 436, _MF_WSBLOCK, (126992 + 60), 7, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 443, _MF_WSBLOCK, (126992 + 80), 7, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 450, _MF_WSBLOCK, (126992 + 100), 7, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 457, _MF_WSBLOCK, (126992 + 120), 8, 20);
                // Six 20-byte status names. Their positions follow the 1-based status digit minus
                // 1, times 20.
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 465, _MF_WSBLOCK, 127136, 7, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 472, _MF_WSBLOCK, (127136 + 20), 6, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 478, _MF_WSBLOCK, (127136 + 40), 6, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 484, _MF_WSBLOCK, (127136 + 60), 12, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 496, _MF_WSBLOCK, (127136 + 80), 5, 20);
                Alphanumeric.MoveAlphaToAlpha(_MF_TMP_1, 501, _MF_WSBLOCK, (127136 + 100), 12, 20);
                this.labelIndex = 0;
                this.workIndex = 0;
                this.testIndex = 0;
                this.returnCode = 0;
            }
            // Binds the shared MFU-NLS area of 6400 bytes into the call's locals.
            Reference _MF_REF_1 = ExternalData.GetExternalData("MFU-NLS", 6400, ((IObjectControl)(this)));
            _MF_LCDATA.nlsBytes = _MF_REF_1.Bytes;
            _MF_LCDATA.nlsIndex = _MF_REF_1.Index;
        }
        
        /// <summary>
        /// Acts only after initialization. When byte 7 of the first control block is below 128, it
        /// sends function code 250 with 128 through EXTFH. It uses its own handler slot _MF_CIPTR_2
        /// and passes only the block at 255240.
        /// </summary>
        public void _MF_CANCEL() {
            if ((this._MF_FIRST_TIME_1 != 0)) {
                if ((128 > _MF_WSBLOCK[255240 + 7])) {
                    IObjectControl handler = _MF_CIPTR_2;
                    if ((null == handler)) {
                        _MF_CIPTR_2 = Control.Load(typeof(FileHandler.GARDELIO).TypeHandle, ((IObjectControl)(this)));
                        handler = _MF_CIPTR_2;
                    }
                    FileHandler.GARDELIO fileHandler = ((FileHandler.GARDELIO)(handler));
                    _MF_WSBLOCK[255240 + 68] = 250;
                    _MF_WSBLOCK[255240 + 69] = 128;
                    fileHandler.EXTFH(new Reference(_MF_WSBLOCK, (255240 + 68), 2), new Reference(_MF_WSBLOCK, 255240, 216));
                }
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        
        /// <summary>
        /// The buffer is allocated here, but its contents stay zero until the first initialization
        /// fills it.
        /// </summary>
        public quadaro_javaprops() {
            this._MF_FIRST_TIME_1 = 0;
            this._MF_WSBLOCK = new byte[255672];
        }
    }
}
namespace QuabeVex.COBOL.QUADARO.@internal {
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    
    
    [SettingsAttribute(49155, 7172, 0)]
    [CallableAttribute()]
    [CharsetAttribute("ASCII")]
    public partial class quadaro_event : IObjectControl {
        
        /// <summary>
        /// Counts handler results of 1 across all calls on this instance. Only the first-time
        /// initialization sets it to zero.
        /// </summary>
        private int retryCount;
        
        /// <summary>
        /// Last value returned by the event handler. It is forced to 0 for event id 500.
        /// </summary>
        private int eventResult;
        
        internal long sleepResult;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {
                return _MF_control;
            }
            set {
                _MF_control = value;
            }
        }
        
        /// <summary>
        /// Per-call locals: bindings for the NLS, globals and results areas plus the event
        /// arguments. handlerIndex is one-based and must be 1 to 16.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            
            public byte[] nlsBytes;
            
            public int nlsIndex;
            
            public byte[] globalsBytes;
            
            public int globalsIndex;
            
            public byte[] resultsBytes;
            
            public int resultsIndex;
            
            public int eventId;
            
            public int eventType;
            
            public byte[] eventDataBytes;
            
            public int eventDataIndex;
            
            public int handlerIndex;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // handlerIndex 3 gives subscript 2, so the address is read from globalsIndex + 2307 +
            // 16.
            int handlerSub = (_MF_LCDATA.handlerIndex - 1);
            if ((handlerSub >= 16) || (handlerSub < 0)) {
                throw new COBOLSubscriptOverflowException();
            }
            this.eventResult = Control.Call(0, ((long)(Comp5.Load64bitU(_MF_LCDATA.globalsBytes, ((_MF_LCDATA.globalsIndex + 2307) 
                            + (handlerSub * 8)), 8))), new object[] {
                    _MF_LCDATA.eventId,
                    _MF_LCDATA.eventType,
                    new Reference(_MF_LCDATA.eventDataBytes, _MF_LCDATA.eventDataIndex, 4096, -1744830464)}, ((IObjectControl)(this)));
            if ((500 != _MF_LCDATA.eventId)) {
                // A result of 1 counts one retry and then sleeps for 200 units via
                // CBL_THREAD_SLEEP, unless the limit is passed first.
                if ((eventResult == 1)) {
                    retryCount = (retryCount + 1);
                    if (this.IsTraceEnabled(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex)) {
                        ConsoleIO.Write("TRACE: Retry on event id ");
                        ConsoleIO.Write(_MF_LCDATA.eventId, 10, 2);
                        ConsoleIO.Write(" (retry count = ");
                        ConsoleIO.Write(retryCount, 10, 2);
                        ConsoleIO.WriteLine(")");
                    }
                    // With retryCount at 25, the next result of 1 makes it 26. That call goes to
                    // _MF_PERFORM_1270235_1 and returns without sleeping.
                    if ((retryCount > 25)) {
                        this._MF_PERFORM_1270235_1(ref _MF_LCDATA);
                        return;
                    }
                    sleepResult = QuabeVex.COBOL.Runtime.ThreadingAPI.CBL_THREAD_SLEEP(200u);
                }
                // Checked after the retry branch. Since a result of 1 cannot also be 2, each call
                // ends up in at most one of the two follow-up steps.
                if ((eventResult == 2)) {
                    this._MF_PERFORM_1270235_2(ref _MF_LCDATA);
                    return;
                }
            }
            else {
                eventResult = 0;
            }
        }
        
        [CallableAttribute()]
        public long QUADARO_API_EVENTS(int _MF_EVENT_ID, int _MF_EVENT_TYPE, Reference _MF_EVENT_DATA) {
            return lf(_MF_EVENT_ID, _MF_EVENT_TYPE, _MF_EVENT_DATA);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private bool IsTraceEnabled(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1534)] == 121) 
                        || ((_MF_ADDR[(_MF_ADDO + 1534)] == 89) 
                        || ((_MF_ADDR[(_MF_ADDO + 1534)] == 100) 
                        || ((_MF_ADDR[(_MF_ADDO + 1534)] == 68) 
                        || (_MF_ADDR[(_MF_ADDO + 1534)] == 99))));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private bool IsExtraOptionSet(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3167)] == 89);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((this._MF_FIRST_TIME_1 == 0)) {
                this._MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 4096);
                this.retryCount = 0;
                this.eventResult = 0;
                this.sleepResult = 0;
            }
            Reference _MF_REF_1 = ExternalData.GetExternalData("MFU-NLS", 6400, ((IObjectControl)(this)));
            _MF_LCDATA.nlsBytes = _MF_REF_1.Bytes;
            _MF_LCDATA.nlsIndex = _MF_REF_1.Index;
            _MF_REF_1 = ExternalData.GetExternalData("MFU-GLOBALS", 268318, ((IObjectControl)(this)));
            _MF_LCDATA.globalsBytes = _MF_REF_1.Bytes;
            _MF_LCDATA.globalsIndex = _MF_REF_1.Index;
            _MF_REF_1 = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, ((IObjectControl)(this)));
            _MF_LCDATA.resultsBytes = _MF_REF_1.Bytes;
            _MF_LCDATA.resultsIndex = _MF_REF_1.Index;
        }
        
        /// <summary>
        /// Only clears the first-time flag, so the next initialization zeroes retryCount,
        /// eventResult and sleepResult again.
        /// </summary>
        public void _MF_CANCEL() {
            if ((this._MF_FIRST_TIME_1 != 0)) {
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        
        /// <summary>
        /// The 4096-byte buffer is filled with spaces only on the first initialization, not here.
        /// </summary>
        public quadaro_event() {
            this._MF_FIRST_TIME_1 = 0;
            this._MF_WSBLOCK = new byte[4096];
        }
    }
}
