/*
 * Compresses or decompresses a byte buffer with a run-length code, chosen by a function code: 0
 * compresses and 1 decompresses. Both entry points copy the caller's references and lengths into a
 * per-call struct and run one dispatcher. The dispatcher takes the input length and output
 * capacity, runs one routine, and sets the return code. The compressor slides a two-byte window
 * over the input, gathering literal records and run codes, and the decompressor expands those
 * records back. Positions are 1-based, and all scratch state lives in instance fields and one
 * working-storage block that the helpers share.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    [CallableAttribute]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0)]
    public partial class cbldc003 : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Scratch sum of the output length and the pending write, tested against ws_2OlenStore
        /// before each write.
        /// </summary>
        private ushort ws_2temp_len;
        /// <summary>
        /// Output bytes produced so far, counted even for writes that did not fit; it is returned
        /// in Parm_4.
        /// </summary>
        private ushort ws_2Olen;
        private byte ws_2flags;
        /// <summary>
        /// Output capacity, taken from Parm_4 when the dispatcher starts.
        /// </summary>
        private ushort ws_2OlenStore;
        /// <summary>
        /// Input length, taken from Parm_1; input positions run from 1 to this value.
        /// </summary>
        private ushort ws_2Ilen;
        /// <summary>
        /// Compression: 1-based position of the next pair to read into working-storage bytes 0 and
        /// 1.
        /// </summary>
        private ushort ws_2pos;
        /// <summary>
        /// Bytes from ws_2litStart up to, but not including, ws_2litEnd have been passed over and
        /// not yet written; ws_2litEnd is also where the current pair starts.
        /// </summary>
        private ushort ws_2litEnd;
        private ushort ws_2litStart;
        private ushort ws_2cpyStart;
        private ushort ws_2cpyLen;
        /// <summary>
        /// 1 when the current pair is one byte twice, which allows the short run form.
        /// </summary>
        private byte ws_2same;
        /// <summary>
        /// 1 for the two-byte run form (a code and a single byte), 0 for the three-byte form (a
        /// code and a pair).
        /// </summary>
        private byte ws_2short;
        private ushort ws_2litLen;
        /// <summary>
        /// Decompression: 1-based position of the next code byte in the input.
        /// </summary>
        private ushort ws_2readPos;
        /// <summary>
        /// Value returned by both entry points: 0 on success, or 1 on an unknown function code or
        /// an output that did not fit.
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
        
        /// <summary>
        /// Offsets used here: 0-1 the next pair, 8-9 the current pair, 10-11 a 16-bit counter of
        /// repeats after the first pair, 12 the odd-byte flag, 16-20 a save area for 8-12, 24 the
        /// code byte with 25-26 after it, and 32-33 the masks 0x40 and 0x80.
        /// </summary>
        private byte[] _MF_WSBLOCK; //Working storage variables
        
        private static readonly byte[] _MF_LITBLOCK;
                                                        
        /// <summary>
        /// Parm_2 and Parm_1 are the input buffer and its length, Parm_3 and Parm_4 the output
        /// buffer and its capacity, and Parm_5 the function code. On return, Parm_4 holds the
        /// produced length.
        /// </summary>
        [Callable]
        public int CBL_DATA_COMPRESS(QuabeVex.COBOL.Program.Reference Parm_2, ref ushort Parm_1, QuabeVex.COBOL.Program.Reference Parm_3, ref ushort Parm_4, ref byte Parm_5){
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try {
                // Registers the call with the runtime. On the first call after construction or
                // cancel, it also loads the flag masks into working storage.
                _MF_INITDAT_cbldc003 (ref _MF_LCDATA);
                //Accept parameters into local data area
                _MF_LCDATA.Parm_2 = Parm_2.Bytes;
                // Each buffer arrives as an array and a start index; the helpers add a 1-based
                // position minus one to that index.
                _MF_LCDATA.Parm_2_x = Parm_2.Index;
                _MF_LCDATA.Parm_3 = Parm_3.Bytes;
                _MF_LCDATA.Parm_3_x = Parm_3.Index;
                _MF_LCDATA.Parm_1 = Parm_1;
                _MF_LCDATA.Parm_4 = Parm_4;
                _MF_LCDATA.Parm_5 = Parm_5;
                if (!(_MF_PERFORM_423_16 (0, ref _MF_LCDATA))){
                }
            }
            finally {
                // Runs even when a helper throws, so the ProgramEnter made during init is matched.
                QuabeVex.COBOL.Program.Control.ProgramExit (_MF_LCDATA._MF_THREAD_ID);
            }
            //Update caller parameters from updated local data area
            Parm_1  = _MF_LCDATA.Parm_1;
            Parm_4  = _MF_LCDATA.Parm_4;
            Parm_5  = _MF_LCDATA.Parm_5;
            return retURL;
        }
        
        /// <summary>
        /// Same parameters and flow as CBL_DATA_COMPRESS, under a second callable name.
        /// </summary>
        [Callable]
        public int CBL_DATA_COMPRESS_003(QuabeVex.COBOL.Program.Reference Parm_2, ref ushort Parm_1, QuabeVex.COBOL.Program.Reference Parm_3, ref ushort Parm_4, ref byte Parm_5){
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try {
                _MF_INITDAT_cbldc003 (ref _MF_LCDATA);
                //Accept parameters into local data area
                _MF_LCDATA.Parm_2 = Parm_2.Bytes;
                _MF_LCDATA.Parm_2_x = Parm_2.Index;
                _MF_LCDATA.Parm_3 = Parm_3.Bytes;
                _MF_LCDATA.Parm_3_x = Parm_3.Index;
                _MF_LCDATA.Parm_1 = Parm_1;
                _MF_LCDATA.Parm_4 = Parm_4;
                _MF_LCDATA.Parm_5 = Parm_5;
                _MF_PERFORM_423_16 (65536, ref _MF_LCDATA);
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
        /// Decompression of a literal record: copies the count in byte 24, already masked to six
        /// bits, from the input at ws_2readPos, just after the code byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_13(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ws_2cpyStart = ws_2readPos;
            ws_2cpyLen = _MF_WSBLOCK[24];
            _MF_PERFORM_423_9(
            ref _MF_LCDATA);
        }
        /// <summary>
        /// Appends ws_2cpyLen bytes from working-storage byte 25 onward, which is the byte or pair
        /// that followed a run code.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_14(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ws_2temp_len = ws_2Olen;
            ws_2temp_len += ws_2cpyLen;
            if (ws_2temp_len <= ws_2OlenStore)
                Buffer.BlockCopy(_MF_WSBLOCK,25, _MF_LCDATA.Parm_3,_MF_LCDATA.Parm_3_x+(ws_2Olen + 1) - 1, ws_2cpyLen);
            ws_2Olen += ws_2cpyLen;
        }
        /// <summary>
        /// Expands a run code. In the short form, byte 24 is a byte count, and the single byte is
        /// written that many times. In the long form, it is a pair count for the pair. Example:
        /// 0x85 then A gives AAAAA, and 0xC3 then AB gives ABABAB.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_12(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            uint count;
            if (ws_2short == 1)
            {
                ws_2cpyLen = 1;
                for (count = _MF_WSBLOCK[24]; !(count == 0); count -= 1)
                    _MF_PERFORM_423_14(
                    ref _MF_LCDATA);
            }
            else
            {
                ws_2cpyLen = 2;
                for (count = _MF_WSBLOCK[24]; !(count == 0); count -= 1)
                    _MF_PERFORM_423_14(
                    ref _MF_LCDATA);
            }
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_11(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // This reads three bytes at once: the code plus up to two data bytes that may follow
            // it. Near the end of the input, the read stops at ws_2Ilen.
            Buffer.BlockCopy(_MF_LCDATA.Parm_2,_MF_LCDATA.Parm_2_x+(ws_2readPos) - 1, _MF_WSBLOCK, 24, Math.Min(3, ws_2Ilen - ws_2readPos + 1));
            ws_2readPos += 1;
            ws_2flags = _MF_WSBLOCK[24];
            ws_2flags &= _MF_WSBLOCK[33];
            retURL = 0;
            if (ws_2flags > 0)
            {
                // The run counter doubles as the record kind: 1 marks a run code and zero marks a
                // literal record, which the decompression loop tests.
                Comp5.Store16bit((short)1, _MF_WSBLOCK, 10);
                ws_2flags = _MF_WSBLOCK[24];
                ws_2flags &= _MF_WSBLOCK[32];
                retURL = 0;
                if (ws_2flags > 0)
                {
                    ws_2short = 0;
                    ws_2readPos += 2;
                }
                else
                {
                    ws_2short = 1;
                    ws_2readPos += 1;
                }
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 10, _MF_LITBLOCK, 0, 2);
            }
            // Keeps only the count bits, so byte 24 holds 0 to 63 for either kind of record.
            ws_2flags = 63;
            _MF_WSBLOCK[24] &= ws_2flags;
            // Output length is accumulated even when a write is skipped, so each emit helper lets
            // ws_2Olen run past ws_2OlenStore. Callers detect a full buffer only by comparing
            // the two afterwards, so keep the increment outside the capacity check.
            retURL = 0;
        }
        /// <summary>
        /// Handles one record per pass. Example: input 0x02 x y 0x84 z reads a two-byte literal,
        /// then a short run of four, and gives xyzzzz with ws_2readPos ending at 6.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_1(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ws_2Olen = 0;
            ws_2readPos = 1;
            while (!(ws_2readPos > ws_2Ilen))
            {
                _MF_PERFORM_423_11(
                ref _MF_LCDATA);
                if (Comp5.Load32bitU(_MF_WSBLOCK, 10, 2) > 0)
                    _MF_PERFORM_423_12(
                    ref _MF_LCDATA);
                else
                {
                    _MF_PERFORM_423_13(
                    ref _MF_LCDATA);
                    ws_2readPos += _MF_WSBLOCK[24];
                }
            }
        }
        /// <summary>
        /// Copies ws_2cpyLen input bytes, starting at the 1-based ws_2cpyStart, to the output at
        /// ws_2Olen.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_9(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ws_2temp_len = ws_2Olen;
            ws_2temp_len += ws_2cpyLen;
            if (ws_2temp_len <= ws_2OlenStore)
                Buffer.BlockCopy(_MF_LCDATA.Parm_2,_MF_LCDATA.Parm_2_x+(ws_2cpyStart) - 1, _MF_LCDATA.Parm_3,_MF_LCDATA.Parm_3_x+(ws_2Olen + 1) - 1, ws_2cpyLen);
            ws_2Olen += ws_2cpyLen;
        }
        /// <summary>
        /// Writes one literal record: the count byte from byte 24, whose top two bits are clear
        /// because the count is at most 63, then that many input bytes from ws_2cpyStart.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_7(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ws_2cpyLen = 1;
            _MF_PERFORM_423_8(
            ref _MF_LCDATA);
            ws_2cpyLen = _MF_WSBLOCK[24];
            _MF_PERFORM_423_9(
            ref _MF_LCDATA);
        }
        /// <summary>
        /// Flushes the pending literal stretch. Example: 70 pending bytes become 0x3F plus 63
        /// bytes, then 0x07 plus 7 bytes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_5(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // On entry, ws_2litLen holds the end position; subtracting the start turns it into
            // a byte count.
            ws_2litLen -= ws_2litStart;
            // Exactly two equal pending bytes are written as a run instead: code 0x82 and the byte
            // take two output bytes, where a literal record would take three.
            if (ws_2litLen == 2 && _MF_LCDATA.Parm_2[_MF_LCDATA.Parm_2_x + (ws_2litStart) - 1] == _MF_LCDATA.Parm_2[_MF_LCDATA.Parm_2_x + ((ws_2litStart + 1)) - 1])
            {
                // Saves the current pair, counter and odd-byte flag and clears them, so the run
                // writer sees one pair and no odd byte; they are restored afterwards.
                Buffer.BlockCopy(_MF_WSBLOCK,8, _MF_WSBLOCK,16, 5);
                Alphanumeric.InitBlock(_MF_WSBLOCK, 8, (byte)0, 5);
                Buffer.BlockCopy(_MF_LCDATA.Parm_2,_MF_LCDATA.Parm_2_x+(ws_2litStart) - 1, _MF_WSBLOCK, 8, 2);
                ws_2same = 1;
                _MF_PERFORM_423_6(
                ref _MF_LCDATA);
                ws_2same = 0;
                Buffer.BlockCopy(_MF_WSBLOCK,16, _MF_WSBLOCK,8, 5);
            }
            else
            {
                while (!(ws_2litLen == 0))
                {
                    ws_2cpyStart = ws_2litStart;
                    if (ws_2litLen > 63)
                    {
                        _MF_WSBLOCK[24] = 63;
                        ws_2litLen -= 63;
                        ws_2litStart += 63;
                    }
                    else
                    {
                        _MF_WSBLOCK[24] = (byte)ws_2litLen;
                        ws_2litLen = 0;
                    }
                    _MF_PERFORM_423_7(
                    ref _MF_LCDATA);
                }
            }
            // The pending stretch is now empty, and the next one starts where the current pair
            // starts.
            ws_2litStart = ws_2litEnd;
        }
        /// <summary>
        /// Sets ws_2same for the current pair. For a doubled byte, it also sets byte 12 when the
        /// next input byte is that byte again.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_4(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_WSBLOCK[12] = 0;
            if (_MF_WSBLOCK[8] == _MF_WSBLOCK[9])
            {
                ws_2same = 1;
                Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_WSBLOCK, 10, 2)) + 1), _MF_WSBLOCK, 10);
                // This marks an odd run, where the byte after the last full pair equals the
                // repeated byte. It is only set while the pair count stays under 31 and
                // ws_2pos is still inside the input.
                if (Comp5.Load32bitU(_MF_WSBLOCK, 10, 2) < 31 && ws_2pos <= ws_2Ilen && _MF_WSBLOCK[0] == _MF_WSBLOCK[8])
                    _MF_WSBLOCK[12] = 1;
                Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_WSBLOCK, 10, 2)) - 1), _MF_WSBLOCK, 10);
            }
            else
                ws_2same = 0;
        }
        /// <summary>
        /// Writes ws_2cpyLen bytes from working-storage byte 24 onward: a code byte alone, or a
        /// code byte with the one or two bytes staged after it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_8(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ws_2temp_len = ws_2Olen;
            ws_2temp_len += ws_2cpyLen;
            if (ws_2temp_len <= ws_2OlenStore)
                Buffer.BlockCopy(_MF_WSBLOCK,24, _MF_LCDATA.Parm_3,_MF_LCDATA.Parm_3_x+(ws_2Olen + 1) - 1, ws_2cpyLen);
            ws_2Olen += ws_2cpyLen;
        }
        /// <summary>
        /// Builds and writes one run code from the count in byte 24 and the pair in bytes 8 and 9.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_10(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ws_2short = 0;
            // A one-byte run of under 31 pairs stores a byte count, twice the pairs plus the odd
            // byte, so the six-bit field holds at most 61.
            if (ws_2same == 1 && _MF_WSBLOCK[24] < 31)
            {
                _MF_WSBLOCK[24] = (byte)(_MF_WSBLOCK[24] * 2);
                if (_MF_WSBLOCK[12] == 1)
                    _MF_WSBLOCK[24] += 1;
                ws_2short = 1;
            }
            _MF_WSBLOCK[24] |= _MF_WSBLOCK[33];
            retURL = 0;
            Buffer.BlockCopy(_MF_WSBLOCK,8, _MF_WSBLOCK,25, 2);
            // The long form also carries 0x40, and both pair bytes follow the code.
            if (ws_2short == 0)
            {
                _MF_WSBLOCK[24] |= _MF_WSBLOCK[32];
                retURL = 0;
                ws_2cpyLen = 3;
            }
            else
                ws_2cpyLen = 2;
            _MF_PERFORM_423_8(
            ref _MF_LCDATA);
        }
        /// <summary>
        /// Writes the run in chunks of at most 63 pairs, after raising the counter by one to
        /// include the first pair. Example: 100 pairs of AB give 0xFF AB, then 0xE5 AB.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_6(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_WSBLOCK, 10, 2)) + 1), _MF_WSBLOCK, 10);
            while (!(Comp5.Load32bitU(_MF_WSBLOCK, 10, 2) == 0))
            {
                if (Comp5.Load32bitU(_MF_WSBLOCK, 10, 2) > 63)
                {
                    _MF_WSBLOCK[24] = 63;
                    Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_WSBLOCK, 10, 2)) - 63), _MF_WSBLOCK, 10);
                }
                else
                {
                    _MF_WSBLOCK[24] = (byte)Comp5.Load32bitU(_MF_WSBLOCK, 10, 2);
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 10, _MF_LITBLOCK, 0, 2);
                }
                _MF_PERFORM_423_10(
                ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Ends a run. It writes any literals before it and rechecks the odd byte with the final
        /// count. If that byte is taken, it steps ws_2pos over it. Then it writes the run and
        /// starts a new pair at ws_2pos.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_3(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (ws_2litEnd != ws_2litStart)
            {
                ws_2litLen = ws_2litEnd;
                _MF_PERFORM_423_5(
                ref _MF_LCDATA);
            }
            _MF_PERFORM_423_4(
            ref _MF_LCDATA);
            if (_MF_WSBLOCK[12] == 1)
                ws_2pos += 1;
            _MF_PERFORM_423_6(
            ref _MF_LCDATA);
            _MF_PERFORM_423_2(
            ref _MF_LCDATA);
        }
        /// <summary>
        /// Starts a new pair at ws_2pos with an empty literal stretch, a zero counter and a clear
        /// odd-byte flag, then moves ws_2pos past the pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_2(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ws_2litStart = ws_2pos;
            ws_2litEnd = ws_2pos;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 10, _MF_LITBLOCK, 0, 2);
            _MF_WSBLOCK[12] = 0;
            // Loading the next pair is skipped when fewer than three bytes remain. Even so, the
            // ws_2pos always advances by 2, so the main loop's bounds test ends the scan.
            if (ws_2pos <= ws_2Ilen - 2)
                Buffer.BlockCopy(_MF_LCDATA.Parm_2,_MF_LCDATA.Parm_2_x+(ws_2pos) - 1, _MF_WSBLOCK, 8, 2);
            ws_2pos += 2;
        }
        /// <summary>
        /// Example: AAAAAB. The next pair AA matches, so the count is 1. Then AB differs, and its A
        /// is the odd byte, so the run becomes 0x85 A. The end step writes 0x01 B, for an output of
        /// 4 bytes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_423_0(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ws_2Olen = 0;
            ws_2pos = 1;
            _MF_PERFORM_423_2(
            ref _MF_LCDATA);
            // A one-byte input skips the loop, and the end step writes it as the literal record
            // 0x01 plus the byte.
            if (ws_2Ilen == 1)
                ws_2pos = 2;
            while (!(ws_2pos > ws_2Ilen))
            {
                if (ws_2pos < ws_2Ilen)
                {
                    Buffer.BlockCopy(_MF_LCDATA.Parm_2,_MF_LCDATA.Parm_2_x+(ws_2pos) - 1, _MF_WSBLOCK, 0, 2);
                }
                else
                {
                    // With one byte left, the second byte becomes the current pair's second byte
                    // plus one, wrapping at 255. The pairs then always differ, and no repeat is
                    // counted past the end.
                    _MF_WSBLOCK[0] = _MF_LCDATA.Parm_2[_MF_LCDATA.Parm_2_x + (ws_2pos) - 1];
                    unchecked { _MF_WSBLOCK[0+1] = _MF_WSBLOCK[8+1]; };
                    _MF_WSBLOCK[1] += 1;
                }
                // A matching next pair adds one repeat, and ws_2pos moves on to the pair after it.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 8, _MF_WSBLOCK, 0, 2) == 0)
                {
                    Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_WSBLOCK, 10, 2)) + 1), _MF_WSBLOCK, 10);
                    ws_2pos += 2;
                }
                else
                {
                    if (Comp5.Load32bitU(_MF_WSBLOCK, 10, 2) > 0)
                        _MF_PERFORM_423_3(
                        ref _MF_LCDATA);
                    else
                    {
                        // With no repeats yet, the pair can still start a run if it is a doubled
                        // byte followed by that byte. Otherwise the window slides one byte, and
                        // the pair's first byte joins the pending literals.
                        _MF_PERFORM_423_4(
                        ref _MF_LCDATA);
                        if (_MF_WSBLOCK[12] == 1)
                            _MF_PERFORM_423_3(
                            ref _MF_LCDATA);
                        else
                        {
                            _MF_WSBLOCK[8] = _MF_WSBLOCK[8+1];
                            ws_2pos += 1;
                            ws_2litEnd += 1;
                            _MF_WSBLOCK[unchecked(8+1)] = _MF_WSBLOCK[0];
                        }
                    }
                }
            }
            // At the end of input, any pending run or odd-run state is flushed first. Otherwise
            // the leftover stretch up to ws_2Ilen is written as literals.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 10, 2) > 0 || _MF_WSBLOCK[12] == 1)
                _MF_PERFORM_423_3(
                ref _MF_LCDATA);
            else
            {
                ws_2litLen = ws_2Ilen;
                ws_2litLen += 1;
                // With an empty input, ws_2litStart is 1 and ws_2Ilen is 0, so nothing is written
                // and the output length stays 0.
                if (ws_2litStart <= ws_2Ilen)
                    _MF_PERFORM_423_5(
                    ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Dispatches on Parm_5. Any code other than 0 or 1 sets the return code to 1 and runs
        /// neither routine.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_423_16(int start_end, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Both lengths are 16-bit, so the input and the output each hold at most 65535 bytes.
            ws_2Ilen = _MF_LCDATA.Parm_1;
            ws_2OlenStore = _MF_LCDATA.Parm_4;
            retURL = 0;
            switch (_MF_LCDATA.Parm_5)
            {
                case  (byte)0:
                    _MF_PERFORM_423_0(
                    ref _MF_LCDATA);
                    break;
                case  (byte)1:
                    _MF_PERFORM_423_1(
                    ref _MF_LCDATA);
                    break;
                default:
                    retURL = 1;
                    break;
            }
            // An output that would not fit is reported only here. The skipped writes left the
            // target partly filled, and Parm_4 still returns the full length that would have
            // been needed.
            if (ws_2Olen > ws_2OlenStore)
                retURL = 1;
            _MF_LCDATA.Parm_4 = ws_2Olen;
            return true;
        }
        /// <summary>
        /// The literal pool: a binary zero of the run counter's size, then the two flag masks of
        /// a code byte, whose low six bits hold the count: 0x40 marks the long form (a byte pair
        /// follows) and 0x80 marks a run code (else the byte heads a literal block).
        /// </summary>
        static cbldc003(){
            _MF_LITBLOCK = new byte[4];
            _MF_LITBLOCK[2] = 0x40;
            _MF_LITBLOCK[3] = 0x80;
        }

        /// <summary>
        /// Enters the runtime for this call. The masks are copied only while the first-time flag is
        /// clear, so a cancel makes the next call copy them again.
        /// </summary>
        private void _MF_INITDAT_cbldc003(ref _MF_LCTYPE_1 _MF_LCDATA){
            _MF_LCDATA._MF_THREAD_ID = Control.ProgramEnter(this);
            if (_MF_FIRST_TIME_1 == 0){
                _MF_FIRST_TIME_1 = 1;
                retURL = 0;
                // The flag masks go to bytes 32 and 33 of working storage.
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 32, _MF_LITBLOCK, 2, 2);
            }
        }

        public void _MF_CANCEL(){
            if (_MF_FIRST_TIME_1 != 0){
                _MF_FIRST_TIME_1 = 0;
            }
        }
        
        
        /// <summary>
        /// Working storage starts as 64 zeroed bytes; the flag masks are filled on the first call.
        /// </summary>
        public cbldc003(){
            _MF_FIRST_TIME_1 = 0;
            //Initialize Memory for Working Storage
            _MF_WSBLOCK = new byte [64];
        }

        /// <summary>
        /// Per-call copy of the parameters: each buffer with its index, the input length, the
        /// capacity or produced length, the function code, and the runtime thread handle used at
        /// exit.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] Parm_2;
            public int Parm_2_x;
            public byte[] Parm_3;
            public int Parm_3_x;
            public ushort Parm_1;
            public ushort Parm_4;
            public byte Parm_5;
            public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }
    }
}
