using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0)]
    [CallableAttribute]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public partial class cbldc103 : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Working fields sized as 32-bit, matching the uint length parameters of the entry points
        /// below.
        /// </summary>
        private uint ws_2temp_len;
        private uint ws_2Olen;
        private byte ws_2flags;
        private uint ws_2OlenStore;
        private uint ws_2Ilen;
        private uint ws_2pos;
        private uint ws_2litEnd;
        private uint ws_2litStart;
        private uint ws_2cpyStart;
        private uint ws_2cpyLen;
        private byte ws_2same;
        private byte ws_2short;
        private uint ws_2litLen;
        private uint ws_2readPos;
        /// <summary>
        /// Status handed back to the caller; it keeps the value set by the last call on this
        /// instance.
        /// </summary>
        internal int retURL;

        #region IObjectControl implementation
        virtual public QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            set
            {
                _MF_control = value;
                
            }
            get
            {
                return _MF_control;
            }
        }
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        #endregion //IObjectControl implementation
        
        private int _MF_FIRST_TIME_1;
        
        private byte[] _MF_WSBLOCK; //Working storage variables
        
        private static readonly byte[] _MF_LITBLOCK;
                                                        
        [Callable]
        public int CBL_DATA_COMPRESS_103(QuabeVex.COBOL.Program.Reference Parm_2, ref uint Parm_1, QuabeVex.COBOL.Program.Reference Parm_3, ref uint Parm_4, ref byte Parm_5){
            // New local data area per call; only the length and option values are copied, the
            // buffers are shared by reference and index.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try {
                _MF_INITDAT_cbldc103 (ref _MF_LCDATA);
                //Accept parameters into local data area
                _MF_LCDATA.Parm_2 = Parm_2.Bytes;
                _MF_LCDATA.Parm_2_x = Parm_2.Index;
                _MF_LCDATA.Parm_3 = Parm_3.Bytes;
                _MF_LCDATA.Parm_3_x = Parm_3.Index;
                _MF_LCDATA.Parm_1 = Parm_1;
                _MF_LCDATA.Parm_4 = Parm_4;
                _MF_LCDATA.Parm_5 = Parm_5;
                // Entered with code 65536; the lower-case entry point below uses code zero.
                _MF_PERFORM_423_16 (65536, ref _MF_LCDATA);
            }
            finally {
                // Always releases the run-unit thread, even if the routine throws.
                QuabeVex.COBOL.Program.Control.ProgramExit (_MF_LCDATA._MF_THREAD_ID);
            }
            //Update caller parameters from updated local data area
            Parm_1  = _MF_LCDATA.Parm_1;
            Parm_4  = _MF_LCDATA.Parm_4;
            Parm_5  = _MF_LCDATA.Parm_5;
            return retURL;
        }
        
        [Callable]
        public int cbl_data_compress_103(QuabeVex.COBOL.Program.Reference Parm_2, ref uint Parm_1, QuabeVex.COBOL.Program.Reference Parm_3, ref uint Parm_4, ref byte Parm_5){
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try {
                _MF_INITDAT_cbldc103 (ref _MF_LCDATA);
                //Accept parameters into local data area
                _MF_LCDATA.Parm_2 = Parm_2.Bytes;
                _MF_LCDATA.Parm_2_x = Parm_2.Index;
                _MF_LCDATA.Parm_3 = Parm_3.Bytes;
                _MF_LCDATA.Parm_3_x = Parm_3.Index;
                _MF_LCDATA.Parm_1 = Parm_1;
                _MF_LCDATA.Parm_4 = Parm_4;
                _MF_LCDATA.Parm_5 = Parm_5;
                // Entered with code zero; the boolean result is ignored.
                if (!(_MF_PERFORM_423_16 (0, ref _MF_LCDATA))){
                }
            }
            finally {
                QuabeVex.COBOL.Program.Control.ProgramExit (_MF_LCDATA._MF_THREAD_ID);
            }
            //Update caller parameters from updated local data area
            Parm_1  = _MF_LCDATA.Parm_1;
            Parm_4  = _MF_LCDATA.Parm_4;
            Parm_5  = _MF_LCDATA.Parm_5;
            return retURL;
        }
        /// <summary>
        /// Copies a literal record's bytes straight from the input. The count is the header byte
        /// masked to its low six bits, so it is never above 63.
        /// </summary>
        private void _MF_PERFORM_423_13(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2cpyStart = ws_2readPos;
            ws_2cpyLen = _MF_WSBLOCK[40];
            _MF_PERFORM_423_9(ref _MF_LCDATA);
        }
        /// <summary>
        /// Emits one repeat unit from the pair stored after the header at offset 41: one byte in
        /// short form, two in long form. On overflow the write is skipped but the position still
        /// advances, so the final length shows the size that was needed.
        /// </summary>
        private void _MF_PERFORM_423_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2temp_len = ws_2Olen;
            ws_2temp_len += ws_2cpyLen;
            if ((ws_2temp_len <= ws_2OlenStore)) {
                Buffer.BlockCopy(_MF_WSBLOCK, 41, _MF_LCDATA.Parm_3, _MF_LCDATA.Parm_3_x + (int)(ws_2Olen + 1) - 1, (int)(ws_2cpyLen));
            }
            ws_2Olen += ws_2cpyLen;
        }
        /// <summary>
        /// Expands a run record. The header's low six bits give the repeat count; each repeat
        /// writes one byte in short form or two bytes in long form.
        /// </summary>
        private void _MF_PERFORM_423_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((ws_2short == 1)) {
                ws_2cpyLen = 1;
                for (UInt32 _MF_vary_count_28 = _MF_WSBLOCK[40]; _MF_vary_count_28 > 0; _MF_vary_count_28--) {
                    _MF_PERFORM_423_14(ref _MF_LCDATA);
                }
            }
            else {
                ws_2cpyLen = 2;
                for (UInt32 _MF_vary_count_29 = _MF_WSBLOCK[40]; _MF_vary_count_29 > 0; _MF_vary_count_29--) {
                    _MF_PERFORM_423_14(ref _MF_LCDATA);
                }
            }
        }
        /// <summary>
        /// Loads the header and the two bytes after it into offsets 40 to 42. Masking with the flag
        /// at offset 49 tells a run record from a literal record. The flag at offset 48 then marks
        /// the long form, which is followed by a byte pair (header plus two bytes). The short form
        /// is followed by one byte (header plus one).
        /// </summary>
        private void _MF_PERFORM_423_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Buffer.BlockCopy(_MF_LCDATA.Parm_2, _MF_LCDATA.Parm_2_x + (int)(ws_2readPos - 1), _MF_WSBLOCK, 40, (int)Math.Min(3U, ws_2Ilen - ws_2readPos + 1));
            ws_2readPos++;
            ws_2flags = _MF_WSBLOCK[40];
            ws_2flags &= _MF_WSBLOCK[49];
            retURL = 0;
            if ((ws_2flags > 0)) {
                Comp5.Store32bit(1, _MF_WSBLOCK, 12);
                ws_2flags = _MF_WSBLOCK[40];
                ws_2flags &= _MF_WSBLOCK[48];
                retURL = 0;
                if ((ws_2flags > 0)) {
                    ws_2short = 0;
                    ws_2readPos += 2;
                }
                else {
                    ws_2short = 1;
                    ws_2readPos++;
                }
            }
            else {
                // A literal record clears the run counter at offset 12, which sends the caller to
                // the literal branch.
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 12, _MF_LITBLOCK, 0, 4);
            }
            // Strips the flag bits, so the header holds a count from 0 to 63 for every record
            // kind.
            ws_2flags = 0x3F;
            _MF_WSBLOCK[40] &= ws_2flags;
            retURL = 0;
        }
        /// <summary>
        /// Decompression. Positions are 1-based. Each pass reads one record and either expands a
        /// run or copies a literal.
        /// </summary>
        private void _MF_PERFORM_423_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2Olen = 0;
            ws_2readPos = 1;
            while ((ws_2readPos <= ws_2Ilen)) {
                _MF_PERFORM_423_11(ref _MF_LCDATA);
                if ((Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) > 0)) {
                    _MF_PERFORM_423_12(ref _MF_LCDATA);
                }
                else {
                    _MF_PERFORM_423_13(ref _MF_LCDATA);
                    // Skips past the literal bytes just copied; ws_2readPos already points after
                    // the header.
                    ws_2readPos += _MF_WSBLOCK[40];
                }
            }
        }
        /// <summary>
        /// Copies ws_2cpyLen input bytes from ws_2cpyStart (1-based) to the output. Writes that would
        /// pass ws_2OlenStore are skipped, but ws_2Olen always advances.
        /// </summary>
        private void _MF_PERFORM_423_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2temp_len = ws_2Olen;
            ws_2temp_len += ws_2cpyLen;
            if ((ws_2temp_len <= ws_2OlenStore)) {
                Buffer.BlockCopy(_MF_LCDATA.Parm_2, _MF_LCDATA.Parm_2_x + (int)(ws_2cpyStart - 1), _MF_LCDATA.Parm_3, _MF_LCDATA.Parm_3_x + (int)(ws_2Olen + 1) - 1, (int)(ws_2cpyLen));
            }
            ws_2Olen += ws_2cpyLen;
        }
        /// <summary>
        /// Writes one literal record: the one-byte header, which has no flag bits set, then the
        /// bytes it counts.
        /// </summary>
        private void _MF_PERFORM_423_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2cpyLen = 1;
            _MF_PERFORM_423_8(ref _MF_LCDATA);
            ws_2cpyLen = _MF_WSBLOCK[40];
            _MF_PERFORM_423_9(ref _MF_LCDATA);
        }
        /// <summary>
        /// Flushes the pending literal bytes from ws_2litStart up to but not including
        /// ws_2litLen.
        /// </summary>
        private void _MF_PERFORM_423_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2litLen -= ws_2litStart;
            // A two-byte literal made of one repeated byte is written as a run record instead. The
            // pair, counter and flag state at offsets 8 to 16 is saved to offset 24 and restored
            // afterwards, so the scan's current pair is not lost.
            if ((ws_2litLen == 2 && _MF_LCDATA.Parm_2[_MF_LCDATA.Parm_2_x + (int)(ws_2litStart - 1)] == _MF_LCDATA.Parm_2[_MF_LCDATA.Parm_2_x + (int)(ws_2litStart + 1) - 1])) {
                Buffer.BlockCopy(_MF_WSBLOCK, 8, _MF_WSBLOCK, 24, 9);
                Alphanumeric.InitBlock(_MF_WSBLOCK, 8, 0x0, 9);
                Buffer.BlockCopy(_MF_LCDATA.Parm_2, _MF_LCDATA.Parm_2_x + (int)(ws_2litStart - 1), _MF_WSBLOCK, 8, 2);
                ws_2same = 1;
                _MF_PERFORM_423_6(ref _MF_LCDATA);
                ws_2same = 0;
                Buffer.BlockCopy(_MF_WSBLOCK, 24, _MF_WSBLOCK, 8, 9);
            }
            else {
                // Longer literals are split into records of at most 63 bytes. For example, 130
                // bytes become records of 63, 63 and 4.
                while ((ws_2litLen != 0)) {
                    ws_2cpyStart = ws_2litStart;
                    if ((ws_2litLen > 63)) {
                        _MF_WSBLOCK[40] = 63;
                        ws_2litLen -= 63;
                        ws_2litStart += 63;
                    }
                    else {
                        _MF_WSBLOCK[40] = (Byte)ws_2litLen;
                        ws_2litLen = 0;
                    }
                    _MF_PERFORM_423_7(ref _MF_LCDATA);
                }
            }
            ws_2litStart = ws_2litEnd;
        }
        /// <summary>
        /// Decides whether the current pair is one byte repeated (ws_2same). It also checks, at
        /// offset 16, whether the byte after the run is the same byte again, so the run can take an
        /// odd length. The counter is raised only for the limit test and is put back before
        /// returning.
        /// </summary>
        private void _MF_PERFORM_423_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_WSBLOCK[16] = 0x0;
            if ((_MF_WSBLOCK[8] == _MF_WSBLOCK[9])) {
                ws_2same = 1;
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) + 1), _MF_WSBLOCK, 12);
                if ((Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) < 31 && ws_2pos <= ws_2Ilen && _MF_WSBLOCK[0] == _MF_WSBLOCK[8])) {
                    _MF_WSBLOCK[16] = 0x1;
                }
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) - 1), _MF_WSBLOCK, 12);
            }
            else {
                ws_2same = 0;
            }
        }
        private void _MF_PERFORM_423_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2temp_len = ws_2Olen;
            ws_2temp_len += ws_2cpyLen;
            if ((ws_2temp_len <= ws_2OlenStore)) {
                Buffer.BlockCopy(_MF_WSBLOCK, 40, _MF_LCDATA.Parm_3, _MF_LCDATA.Parm_3_x + (int)(ws_2Olen + 1) - 1, (int)(ws_2cpyLen));
            }
            ws_2Olen += ws_2cpyLen;
        }
        /// <summary>
        /// Writes one run header. A single-byte run under 31 pairs uses the short form, whose count
        /// is pairs*2 plus the odd-byte bit. For example, 5 pairs of one byte followed by one more
        /// of that byte gives 11, which the decoder expands to 11 single bytes. Any other run uses
        /// the long form with a pair count.
        /// </summary>
        private void _MF_PERFORM_423_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2short = 0;
            if ((ws_2same == 1 && _MF_WSBLOCK[40] < 31)) {
                _MF_WSBLOCK[40] = (Byte)(_MF_WSBLOCK[40] * 2);
                if ((_MF_WSBLOCK[16] == 1)) {
                    _MF_WSBLOCK[40] = (Byte)(_MF_WSBLOCK[40] + 1);
                }
                ws_2short = 1;
            }
            _MF_WSBLOCK[40] |= _MF_WSBLOCK[49];
            retURL = 0;
            Buffer.BlockCopy(_MF_WSBLOCK, 8, _MF_WSBLOCK, 41, 2);
            if ((ws_2short == 0)) {
                _MF_WSBLOCK[40] |= _MF_WSBLOCK[48];
                retURL = 0;
                ws_2cpyLen = 3;
            }
            else {
                ws_2cpyLen = 2;
            }
            _MF_PERFORM_423_8(ref _MF_LCDATA);
        }
        /// <summary>
        /// The counter holds the extra repeats of the pair, so one is added for the first
        /// occurrence. Runs over 63 are split into several records.
        /// </summary>
        private void _MF_PERFORM_423_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) + 1), _MF_WSBLOCK, 12);
            while ((Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) > 0)) {
                if ((Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) > 63)) {
                    _MF_WSBLOCK[40] = 63;
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) - 63), _MF_WSBLOCK, 12);
                }
                else {
                    _MF_WSBLOCK[40] = (Byte)(Comp5.Load32bitU(_MF_WSBLOCK, 12, 4));
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 12, _MF_LITBLOCK, 0, 4);
                }
                _MF_PERFORM_423_10(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Ends a run: flushes any literal bytes before it, writes the run, then starts a new pair
        /// at ws_2pos. If the run took an odd trailing byte, ws_2pos first steps over
        /// that byte.
        /// </summary>
        private void _MF_PERFORM_423_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((ws_2litEnd != ws_2litStart)) {
                ws_2litLen = ws_2litEnd;
                _MF_PERFORM_423_5(ref _MF_LCDATA);
            }
            _MF_PERFORM_423_4(ref _MF_LCDATA);
            if ((_MF_WSBLOCK[16] == 1)) {
                ws_2pos++;
            }
            _MF_PERFORM_423_6(ref _MF_LCDATA);
            _MF_PERFORM_423_2(ref _MF_LCDATA);
        }
        /// <summary>
        /// Starts a new candidate pair at ws_2pos and resets the run counter. The pair is
        /// loaded only when at least two bytes remain.
        /// </summary>
        private void _MF_PERFORM_423_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2litStart = ws_2pos;
            ws_2litEnd = ws_2pos;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 12, _MF_LITBLOCK, 0, 4);
            _MF_WSBLOCK[16] = 0x0;
            if ((!(((long)ws_2Ilen - 2) < ws_2pos))) {
                Buffer.BlockCopy(_MF_LCDATA.Parm_2, _MF_LCDATA.Parm_2_x + (int)(ws_2pos - 1), _MF_WSBLOCK, 8, 2);
            }
            ws_2pos += 2;
        }
        /// <summary>
        /// Compression. ws_2pos points at the next byte pair to compare against the current
        /// pair held at offsets 8 and 9.
        /// </summary>
        private void _MF_PERFORM_423_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2Olen = 0;
            ws_2pos = 1;
            _MF_PERFORM_423_2(ref _MF_LCDATA);
            // A one-byte input skips the loop and leaves only the final literal flush.
            if ((ws_2Ilen == 1)) {
                ws_2pos = 2;
            }
            while ((ws_2pos <= ws_2Ilen)) {
                if ((ws_2pos < ws_2Ilen)) {
                    Buffer.BlockCopy(_MF_LCDATA.Parm_2, _MF_LCDATA.Parm_2_x + (int)(ws_2pos - 1), _MF_WSBLOCK, 0, 2);
                }
                else {
                    // At the last byte there is no second byte. One more than the current pair's
                    // second byte is put in its place so that the pair comparison fails.
                    _MF_WSBLOCK[0] = _MF_LCDATA.Parm_2[_MF_LCDATA.Parm_2_x + (int)(ws_2pos - 1)];
                    _MF_WSBLOCK[1] = _MF_WSBLOCK[9];
                    _MF_WSBLOCK[1]++;
                }
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 8, _MF_WSBLOCK, 0, 2) == 0)) {
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) + 1), _MF_WSBLOCK, 12);
                    ws_2pos += 2;
                }
                else if ((Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) > 0)) {
                    _MF_PERFORM_423_3(ref _MF_LCDATA);
                }
                else {
                    _MF_PERFORM_423_4(ref _MF_LCDATA);
                    if ((_MF_WSBLOCK[16] == 1)) {
                        _MF_PERFORM_423_3(ref _MF_LCDATA);
                    }
                    else {
                        _MF_WSBLOCK[8] = _MF_WSBLOCK[9];
                        ws_2pos++;
                        ws_2litEnd++;
                        _MF_WSBLOCK[9] = _MF_WSBLOCK[0];
                    }
                }
            }
            if ((Comp5.Load32bitU(_MF_WSBLOCK, 12, 4) > 0 || _MF_WSBLOCK[16] == 1)) {
                _MF_PERFORM_423_3(ref _MF_LCDATA);
            }
            else {
                // The literal end is exclusive, so length+1 makes the flush include the last byte.
                ws_2litLen = ws_2Ilen;
                ws_2litLen++;
                if ((!(ws_2litStart > ws_2Ilen))) {
                    _MF_PERFORM_423_5(ref _MF_LCDATA);
                }
            }
        }
        /// <summary>
        /// Function code 0 compresses and 1 decompresses; any other code returns 1 and outputs
        /// nothing. Output past the limit also returns 1, and Parm_4 then reports the size
        /// that would have been needed.
        /// </summary>
        private Boolean _MF_PERFORM_423_16(int start_end, ref _MF_LCTYPE_1 _MF_LCDATA) {
            ws_2Ilen = _MF_LCDATA.Parm_1;
            ws_2OlenStore = _MF_LCDATA.Parm_4;
            retURL = 0;
            switch (_MF_LCDATA.Parm_5) {
                case (byte)0 :
                    _MF_PERFORM_423_0(ref _MF_LCDATA);
                    break;
                case (byte)1 :
                    _MF_PERFORM_423_1(ref _MF_LCDATA);
                    break;
                default:
                    retURL = 1;
                    break;
            }
            if ((ws_2Olen > ws_2OlenStore)) {
                retURL = 1;
            }
            _MF_LCDATA.Parm_4 = ws_2Olen;
            return true;
        }
        /// <summary>
        /// The literal pool: a binary zero of the run counter's size, then the two flag masks of
        /// a code byte, whose low six bits hold the count: 0x40 marks the long form (a byte pair
        /// follows) and 0x80 marks a run code (else the byte heads a literal block).
        /// </summary>
        static cbldc103(){
            _MF_LITBLOCK = new byte[6];
            _MF_LITBLOCK[4] = 0x40;
            _MF_LITBLOCK[5] = 0x80;
        }

        private void _MF_INITDAT_cbldc103(ref _MF_LCTYPE_1 _MF_LCDATA){
            _MF_LCDATA._MF_THREAD_ID = Control.ProgramEnter(this);
            if (_MF_FIRST_TIME_1 == 0){
                _MF_FIRST_TIME_1 = 1;
                retURL = 0;
                // The flag masks go to bytes 48 and 49 of working storage.
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 48, _MF_LITBLOCK, 4, 2);
            }
        }

        public void _MF_CANCEL(){
            // Resetting the flag forces initialisation again on the next call.
            if (_MF_FIRST_TIME_1 != 0){
                _MF_FIRST_TIME_1 = 0;
            }
        }

        public cbldc103(){
            _MF_FIRST_TIME_1 = 0;
            //Initialize Memory for Working Storage
            _MF_WSBLOCK = new byte [96];
        }

        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] Parm_2;
            public int Parm_2_x;
            public byte[] Parm_3;
            public int Parm_3_x;
            public uint Parm_1;
            public uint Parm_4;
            public byte Parm_5;
            public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }
    }
}
