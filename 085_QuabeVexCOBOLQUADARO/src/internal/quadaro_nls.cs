/*
 * Provides callable routines that measure or right-justify fixed-length byte fields and convert
 * byte fields between encodings through CBL_STRING_CONVERT. Each public entry point opens with
 * ProgramEnter and allocates a 24-byte local block. It then runs the shared initializer, points a
 * fresh per-call struct at the caller's buffers and lengths, and passes that struct by ref to one
 * worker. The worker leaves its answer in _MF_RETTEMP, and the entry point returns it after
 * ProgramExit. The initializer builds an 80-slot table in working storage only on the first call
 * after construction or _MF_CANCEL, but it binds the three external blocks on every call. The
 * fields position, justifyStart and convertStatus belong to the instance, so all calls on one
 * object share them and they keep the last call's values.
 */
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.QUADARO.@internal;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [Callable]
    [Settings(49155, 7172, 0)]
    [Charset("ASCII")]
    
    public partial class quadaro_nls: QuabeVex.COBOL.Program.IObjectControl
    {
        
        /// <summary>
        /// Scan cursor and result holder for the length and justify workers. It is an instance
        /// field, not a local, so every entry point on this object shares it and it keeps the last
        /// call's value. Only the first-call initialization resets it to 0.
        /// </summary>
        private int position;
        /// <summary>
        /// Column, counted from 1, at which the justify worker places the trimmed text in its
        /// scratch area. Each justify call computes it afresh, and the first-call initialization
        /// resets it to 0.
        /// </summary>
        private int justifyStart;
        /// <summary>
        /// Status from the most recent CBL_STRING_CONVERT call on this instance. The conversion
        /// workers return 0 both for a failed call and for a zero-length result, so this field is
        /// what tells the two apart. It is internal, so other code in the assembly can read it
        /// after a call.
        /// </summary>
        internal long convertStatus;

        /// <summary>
        /// Backing store for the _MF_CONTROL property, through which the runtime sets and reads its
        /// control object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

        /// <summary>
        /// First-call flag, where 0 means working storage still has to be built. The constructor
        /// and _MF_CANCEL set it to 0, and the initializer sets it to 1 before filling the buffer,
        /// so the build runs once per cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// Working storage of 7744 bytes per instance. Bytes 0 to 6399 hold the 80 slots of 80
        /// bytes that the initializer fills. Bytes 6720 to 7743 are the 1024-byte scratch area that
        /// the justify worker builds and copies back; 6720 + 1024 = 7744 ends exactly at the
        /// buffer's end.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Literal pool shared by all instances. The single byte at offset 0 is the pattern the
        /// length workers compare each field against. The run starting at offset 4317 supplies the
        /// table entries that the initializer copies.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Gives the IObjectControl interface plain get and set access to the runtime control
        /// object, with no other logic.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get 
            {
                return _MF_control;     
            }
            set 
            { 
                _MF_control = value; 
            }
        }

        #region _MF_PERFORM_1426009

        /// <summary>
        /// Converts sourceLength bytes from encoding 0 to encoding 5 into the target field and
        /// leaves the produced length in _MF_RETTEMP; quadaro_utf82picx_oem calls it. The next two
        /// workers repeat the same steps and differ only in the encoding pair and in whether
        /// convertFlags is cleared.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.sourceEncoding = 0U;
            _MF_LCDATA.targetEncoding = 5U;

            // The whole source field is converted. The byte count is the caller's parameter as
            // given, not the result of a scan for trailing spaces.
            _MF_LCDATA.convertLength = (uint) _MF_LCDATA.sourceLength;

            // Seeds bytes 0 to 3 of the local block with the target field size. The converter
            // receives a reference to these same four bytes, and the code reads them back
            // afterwards as the result length.
            QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.targetLength, _MF_LCDATA._MF_LCBLOCK, 0);

            // Fills the whole target field with spaces (byte 32) so it holds no leftover caller
            // bytes before the converter writes into it.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(
                _MF_LCDATA.targetData, _MF_LCDATA.targetOffset, 
                (byte)32, _MF_LCDATA.targetLength);

            // The arguments, in order, are the source reference, the byte count, the source
            // encoding, the target reference, the four bytes at block offset 0, the target
            // encoding, the flags, and a second four-byte field at block offset 8. This worker
            // does not set convertFlags, so the flags keep the zero that each entry point's fresh
            // struct starts with.
            convertStatus = (long) QuabeVex.COBOL.Runtime.StringAPI.CBL_STRING_CONVERT(
                new Program.Reference(_MF_LCDATA.sourceData, _MF_LCDATA.sourceOffset, 1024, -1744830464), 
                _MF_LCDATA.convertLength, _MF_LCDATA.sourceEncoding, 
                new Program.Reference(_MF_LCDATA.targetData, _MF_LCDATA.targetOffset, 1024, -1744830464), 
                new Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), 
                _MF_LCDATA.targetEncoding, _MF_LCDATA.convertFlags, 
                new Program.Reference(_MF_LCDATA._MF_LCBLOCK, 8, 4, 168345603));

            // On success the code reads bytes 0 to 3 as a big-endian unsigned number. In the shift
            // chain, + binds tighter than <<, so each byte moves one place left. For example,
            // bytes 00 00 01 2C give ((0*256+0)*256+1)*256+44 = 300.
            if (0 == convertStatus) 
            {
                byte[] _MF_TEMP_Byte7 = _MF_LCDATA._MF_LCBLOCK;
                _MF_LCDATA._MF_RETTEMP = 
                    (uint)((((_MF_TEMP_Byte7[0] << 8) + _MF_TEMP_Byte7[1] << 8) + _MF_TEMP_Byte7[2] << 8) + _MF_TEMP_Byte7[3]);
            } 
            else 
            {
                // Any nonzero status yields 0, which the caller cannot tell from an empty
                // conversion without reading convertStatus.
                _MF_LCDATA._MF_RETTEMP = 0L;
            }
            // Always returns true; the result travels back in _MF_RETTEMP, which is why every
            // worker takes the struct by ref.
            return true;
        }

        /// <summary>
        /// Runs the same conversion sequence as the previous worker, but from encoding 0 to
        /// encoding 3; quadaro_utf82picx calls it.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.sourceEncoding = 0U;
            _MF_LCDATA.targetEncoding = 3U;

            _MF_LCDATA.convertLength = (uint) _MF_LCDATA.sourceLength;

            // As in the first worker, bytes 0 to 3 of the local block carry the target size into
            // the converter and the produced length back out.
            QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.targetLength, _MF_LCDATA._MF_LCBLOCK, 0);

            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(
                _MF_LCDATA.targetData, _MF_LCDATA.targetOffset, 
                (byte)32, _MF_LCDATA.targetLength);

            // Passes the same argument order and block offsets 0 and 8 as the first worker; only
            // the target encoding value differs.
            convertStatus = (long) QuabeVex.COBOL.Runtime.StringAPI.CBL_STRING_CONVERT(
                new Program.Reference(_MF_LCDATA.sourceData, _MF_LCDATA.sourceOffset, 1024, -1744830464), 
                _MF_LCDATA.convertLength, _MF_LCDATA.sourceEncoding, 
                new Program.Reference(_MF_LCDATA.targetData, _MF_LCDATA.targetOffset, 1024, -1744830464), 
                new Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), 
                _MF_LCDATA.targetEncoding, _MF_LCDATA.convertFlags, 
                new Program.Reference(_MF_LCDATA._MF_LCBLOCK, 8, 4, 168345603));

            // Reads the produced length in big-endian order, exactly as the first worker does; a
            // failed call gives 0 instead.
            if (0 == convertStatus) 
            {
                byte[] _MF_TEMP_Byte8 = _MF_LCDATA._MF_LCBLOCK;
                _MF_LCDATA._MF_RETTEMP = 
                    (uint)((((_MF_TEMP_Byte8[0] << 8) + _MF_TEMP_Byte8[1] << 8) + _MF_TEMP_Byte8[2] << 8) + _MF_TEMP_Byte8[3]);
            } 
            else 
            {
                _MF_LCDATA._MF_RETTEMP = 0L;
            }
            return true;
        }

        /// <summary>
        /// Converts the reverse way from the previous worker, from encoding 3 to encoding 0;
        /// quadaro_picx2utf8 calls it. It is the only conversion worker that clears convertFlags
        /// itself before the call.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.sourceEncoding = 3U;
            _MF_LCDATA.targetEncoding = 0U;

            _MF_LCDATA.convertLength = (uint) _MF_LCDATA.sourceLength;

            QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.targetLength, _MF_LCDATA._MF_LCBLOCK, 0);

            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(
                _MF_LCDATA.targetData, _MF_LCDATA.targetOffset, 
                (byte)32, _MF_LCDATA.targetLength);

            // Sets the flags to zero explicitly. The other two conversion workers pass whatever
            // the struct holds, which is zero for a fresh entry-point struct.
            _MF_LCDATA.convertFlags = 0U;

            convertStatus = (long) QuabeVex.COBOL.Runtime.StringAPI.CBL_STRING_CONVERT(
                new Program.Reference(_MF_LCDATA.sourceData, _MF_LCDATA.sourceOffset, 1024, -1744830464), 
                _MF_LCDATA.convertLength, _MF_LCDATA.sourceEncoding, 
                new Program.Reference(_MF_LCDATA.targetData, _MF_LCDATA.targetOffset, 1024, -1744830464), 
                new Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), 
                _MF_LCDATA.targetEncoding, _MF_LCDATA.convertFlags, 
                new Program.Reference(_MF_LCDATA._MF_LCBLOCK, 8, 4, 168345603));

            // Reads the result in the same big-endian way: bytes 00 00 00 07 give 7, and any
            // nonzero status gives 0.
            if (0 == convertStatus) 
            {
                byte[] _MF_TEMP_Byte9 = _MF_LCDATA._MF_LCBLOCK;
                _MF_LCDATA._MF_RETTEMP = 
                    (uint)((((_MF_TEMP_Byte9[0] << 8) + _MF_TEMP_Byte9[1] << 8) + _MF_TEMP_Byte9[2] << 8) + _MF_TEMP_Byte9[3]);
            } 
            else 
            {
                _MF_LCDATA._MF_RETTEMP = 0L;
            }
            return true;
        }

        /// <summary>
        /// Measures the token at the start of the field for quadaro_getlen_fn. If the field starts
        /// with a double quote (byte 34), the result is the column of the closing quote, so both
        /// quotes count. Otherwise the result is the number of bytes before the first space.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Sets the default result to the full field length. The code keeps it when every byte
            // of the field equals the one-byte pattern from the literal pool.
            position = _MF_LCDATA.textLength;

            // CompareAlphaToAllAlpha tests all textLength bytes against the single pattern byte at
            // literal offset 0. Only a nonzero result, meaning some byte differs, leads into the
            // scan.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.textData, 
                    _MF_LCDATA.textOffset, _MF_LITBLOCK, 0, _MF_LCDATA.textLength, 1) != 0) 
            {
                if (_MF_LCDATA.textData[_MF_LCDATA.textOffset] == 34) 
                {
                    // Column 1 holds the opening quote, so the search for the closing quote starts
                    // at column 2. For example, "ab" x finds the closing quote in column 4.
                    position = 2;

                    for (;position <= _MF_LCDATA.textLength;position++) 
                    {
                        if (_MF_LCDATA.textData[_MF_LCDATA.textOffset + position - 1] == 34) 
                        {
                            // Returns the closing quote's column without decrementing it, unlike
                            // the space case below, so the closing quote is part of the length;
                            // the example above gives 4.
                            _MF_LCDATA._MF_RETTEMP = position;
                            return true;
                        }
                    }
                } 
                else 
                {
                    position = 1;

                    for (;position <= _MF_LCDATA.textLength;position++) 
                    {
                        // For example, ab cd finds the space in column 3 and returns 2. A leading
                        // space returns 0.
                        if (_MF_LCDATA.textData[_MF_LCDATA.textOffset + position - 1] == 32) 
                        {
                            position--;
                            _MF_LCDATA._MF_RETTEMP = position;
                            return true;
                        }
                    }
                }
                // No terminator: the scan ended one past the field, which is all text.
                position--;
            }

            // Reached either with the full length after the pattern check matched, or with
            // textLength after the post-loop decrement.
            _MF_LCDATA._MF_RETTEMP = position;
            return true;
        }

        /// <summary>
        /// Measures the leading token for quadaro_getlen_sp. The code picks the delimiter from the
        /// first byte and keeps it in byte 16 of the local block: a quote if the field starts with
        /// one, and a space otherwise. One loop then searches for that delimiter.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            position = _MF_LCDATA.textLength;

            if (_MF_LCDATA.textData[_MF_LCDATA.textOffset] == 34) 
            {
                // The code makes this choice before the pattern check, so it reads the first byte
                // even for a field that later takes the full-length default.
                _MF_LCDATA._MF_LCBLOCK[16] = 34;
            } 
            else 
            {
                _MF_LCDATA._MF_LCBLOCK[16] = 32;
            }

            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.textData, 
                    _MF_LCDATA.textOffset, _MF_LITBLOCK, 0, _MF_LCDATA.textLength, 1) != 0) 
            {
                // Starts at column 2 for a quoted field so the opening quote is not taken as the
                // delimiter, and at column 1 otherwise.
                position = (_MF_LCDATA._MF_LCBLOCK[16] == 34) ? 2 : 1;

                for (;position <= _MF_LCDATA.textLength;position++) 
                {
                    // The quoted case starts at column 2, so the opening quote is not taken as the
                    // terminator: "ab" c gives 3. In the unquoted case "ab c" gives 2.
                    if (_MF_LCDATA.textData[_MF_LCDATA.textOffset + position - 1] == _MF_LCDATA._MF_LCBLOCK[16]) 
                    {
                        // Unlike the previous worker, the quoted case here returns one less than
                        // the closing quote's column, so the opening quote counts and the closing
                        // one does not.
                        position--;
                        _MF_LCDATA._MF_RETTEMP = position;
                        return true;
                    }
                }
                // No terminator: the scan ended one past the field, which is all text.
                position--;
            }

            _MF_LCDATA._MF_RETTEMP = position;
            return true;
        }

        /// <summary>
        /// Returns the number of bytes before the first zero byte, for quadaro_getlen_z. A field
        /// that equals the pattern throughout keeps the full-length default.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            position = _MF_LCDATA.textLength;

            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.textData, 
                    _MF_LCDATA.textOffset, _MF_LITBLOCK, 0, _MF_LCDATA.textLength, 1) != 0) 
            {
                position = 1;

                for (;position <= _MF_LCDATA.textLength;position++) 
                {
                    // A zero byte in column p means p-1 bytes come before it. For example, a b 0
                    // gives 2, and a zero in column 1 gives 0.
                    if (_MF_LCDATA.textData[_MF_LCDATA.textOffset + position - 1] == 0) 
                    {
                        position--;
                        _MF_LCDATA._MF_RETTEMP = position;
                        return true;
                    }
                }
                // No terminator: the scan ended one past the field, which is all text.
                position--;
            }

            _MF_LCDATA._MF_RETTEMP = position;
            return true;
        }

        /// <summary>
        /// Returns the field length without trailing spaces and zero bytes, scanning backward from
        /// the last column, for quadaro_getlen_rev. For example, a length of 5 holding a b space 0
        /// space steps through columns 5, 4 and 3, stops on b, and gives 2.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            position = _MF_LCDATA.textLength;

            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.textData, 
                    _MF_LCDATA.textOffset, _MF_LITBLOCK, 0, _MF_LCDATA.textLength, 1) != 0) 
            {
                // Both space and zero count as padding, so mixed padding like the run in the
                // example is all stripped in one pass.
                for (;_MF_LCDATA.textData[_MF_LCDATA.textOffset + position - 1] == 32 || 
                    _MF_LCDATA.textData[_MF_LCDATA.textOffset + position - 1] == 0;) 
                {
                    position--;
                    // Leaves the loop once the count reaches 0, before the next test would read
                    // the byte just before the field.
                    if (position == 0) 
                    {
                        break;
                    }
                }
            } 
            else 
            {
                // A field that equals the pattern throughout counts as empty here. The three
                // length workers above return the full length for such a field instead.
                position = 0;
            }

            _MF_LCDATA._MF_RETTEMP = position;
            return true;
        }

        /// <summary>
        /// Right-justifies the field in place for quadaro_justify. It counts off trailing spaces
        /// and places the remaining text at the right end of the first textLength bytes of the
        /// blank scratch area. It then moves those bytes back over the field and returns the count
        /// of text bytes.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            position = _MF_LCDATA.textLength;

            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.textData, 
                    _MF_LCDATA.textOffset, _MF_LITBLOCK, 0, _MF_LCDATA.textLength, 1) != 0) 
            {
                // Trims only spaces (byte 32), unlike the backward length worker, which also
                // strips zero bytes.
                for (;_MF_LCDATA.textData[_MF_LCDATA.textOffset + position - 1] == 32;) 
                {
                    position--;
                }

                // For example, a length of 6 holding ab and four spaces leaves position at 2. Then
                // justifyStart is 1 + 6 - 2 = 5, so the text goes to scratch columns 5 and 6.
                justifyStart = 1 + (_MF_LCDATA.textLength - position);

                // Fills the whole 1024-byte scratch area, working-storage bytes 6720 to 7743, with
                // spaces so every column before the text is blank.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 6720, (byte)32, 1024);

                // Copies the position text bytes so they end at scratch offset textLength. The
                // copy stays inside the 7744-byte buffer only while textLength is at most 1024.
                Buffer.BlockCopy(
                    _MF_LCDATA.textData, 
                    _MF_LCDATA.textOffset, 
                    _MF_WSBLOCK, 
                    6720 + justifyStart - 1, position);

                // Moves the 1024 scratch bytes into the caller's field. An alphanumeric move into
                // a shorter receiving field keeps only the first textLength bytes, so the example
                // field ends up as four spaces followed by ab.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 6720, 
                 _MF_LCDATA.textData, _MF_LCDATA.textOffset, 1024, _MF_LCDATA.textLength);
            } 
            else 
            {
                // A field that equals the pattern throughout is left unchanged and reported as
                // length 0.
                position = 0;
            }

            // Returns the trimmed text length.
            _MF_LCDATA._MF_RETTEMP = position;
            return true;
        }

        /// <summary>
        /// Takes no parameters. It clears the text, source and target pointers and returns whatever
        /// the worker leaves in _MF_RETTEMP.
        /// </summary>
        [Callable]
        public long quadaro_uni2ascii()
        {
            // Creates a fresh struct on every call, so every field not set below starts as zero or
            // null, including convertFlags and the lengths.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            // ProgramEnter here and ProgramExit in the finally block bracket the work. The exit
            // runs even when the worker throws, and the code allocates the local block against
            // this handle.
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                // Allocates the 24-byte local block. Offsets 0 to 3 carry the converter's length,
                // offsets 8 to 11 its last argument, and byte 16 the delimiter chosen by the
                // quadaro_getlen_sp worker.
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                // Runs after the block exists and before the pointers are set. It writes only the
                // external-block fields and sourceEncoding, so the assignments that follow stay as
                // set.
                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    null;
                _MF_LCDATA.textOffset = 
                    0;
                _MF_LCDATA.sourceData = 
                    null;
                _MF_LCDATA.sourceOffset = 
                    0;
                _MF_LCDATA.targetData = 
                    null;
                _MF_LCDATA.targetOffset = 
                    0;
                _MF_PERFORM_1426009_10(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            // The struct is a local value that ProgramExit does not receive, so the result
            // survives the exit and is returned here.
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Receives a source field and a target field, each with its own length, in the same shape
        /// as the conversion entry points.
        /// </summary>
        [Callable]
        public long quadaro_escentity(
            QuabeVex.COBOL.Program.Reference _MF_PARM_1, int _MF_PLEN_2, 
            QuabeVex.COBOL.Program.Reference _MF_PARM_3, int _MF_PLEN_4)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    null;
                _MF_LCDATA.textOffset = 
                    0;
                // The worker reads the source and writes the target through these array and index
                // pairs.
                _MF_LCDATA.sourceData = 
                    _MF_PARM_1.Bytes;
                _MF_LCDATA.sourceOffset = 
                    _MF_PARM_1.Index;
                _MF_LCDATA.targetData = 
                    _MF_PARM_3.Bytes;
                _MF_LCDATA.targetOffset = 
                    _MF_PARM_3.Index;
                _MF_LCDATA.sourceLength = 
                    _MF_PLEN_2;
                _MF_LCDATA.targetLength = 
                    _MF_PLEN_4;
                _MF_PERFORM_1426009_9(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Rewrites the caller's field through its array and index and returns the number of text
        /// bytes left after trailing spaces are removed.
        /// </summary>
        [Callable]
        public long quadaro_justify(
            QuabeVex.COBOL.Program.Reference _MF_PARM_5, int _MF_PLEN_6)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    _MF_PARM_5.Bytes;
                _MF_LCDATA.textOffset = 
                    _MF_PARM_5.Index;
                _MF_LCDATA.sourceData = 
                    null;
                _MF_LCDATA.sourceOffset = 
                    0;
                _MF_LCDATA.targetData = 
                    null;
                _MF_LCDATA.targetOffset = 
                    0;
                _MF_LCDATA.textLength = 
                    _MF_PLEN_6;
                _MF_PERFORM_1426009_8(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Receives one field and returns its length without trailing spaces and zero bytes, or 0
        /// for a field that equals the pattern throughout.
        /// </summary>
        [Callable]
        public long quadaro_getlen_rev(
            QuabeVex.COBOL.Program.Reference _MF_PARM_7, int _MF_PLEN_8)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    _MF_PARM_7.Bytes;
                _MF_LCDATA.textOffset = 
                    _MF_PARM_7.Index;
                _MF_LCDATA.sourceData = 
                    null;
                _MF_LCDATA.sourceOffset = 
                    0;
                _MF_LCDATA.targetData = 
                    null;
                _MF_LCDATA.targetOffset = 
                    0;
                _MF_LCDATA.textLength = 
                    _MF_PLEN_8;
                _MF_PERFORM_1426009_7(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Receives one field and returns the number of bytes before its first zero byte, or the
        /// full length when there is none.
        /// </summary>
        [Callable]
        public long quadaro_getlen_z(
            QuabeVex.COBOL.Program.Reference _MF_PARM_9, int _MF_PLEN_10)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    _MF_PARM_9.Bytes;
                _MF_LCDATA.textOffset = 
                    _MF_PARM_9.Index;
                _MF_LCDATA.sourceData = 
                    null;
                _MF_LCDATA.sourceOffset = 
                    0;
                _MF_LCDATA.targetData = 
                    null;
                _MF_LCDATA.targetOffset = 
                    0;
                _MF_LCDATA.textLength = 
                    _MF_PLEN_10;
                _MF_PERFORM_1426009_6(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Receives one field and returns the length of its leading token, delimited by a quote or
        /// a space.
        /// </summary>
        [Callable]
        public long quadaro_getlen_sp(
            QuabeVex.COBOL.Program.Reference _MF_PARM_11, int _MF_PLEN_12)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    _MF_PARM_11.Bytes;
                _MF_LCDATA.textOffset = 
                    _MF_PARM_11.Index;
                _MF_LCDATA.sourceData = 
                    null;
                _MF_LCDATA.sourceOffset = 
                    0;
                _MF_LCDATA.targetData = 
                    null;
                _MF_LCDATA.targetOffset = 
                    0;
                _MF_LCDATA.textLength = 
                    _MF_PLEN_12;
                _MF_PERFORM_1426009_5(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Receives one field and returns the length of its leading token, counting a quoted token
        /// with both of its quotes.
        /// </summary>
        [Callable]
        public long quadaro_getlen_fn(
            QuabeVex.COBOL.Program.Reference _MF_PARM_13, int _MF_PLEN_14)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    _MF_PARM_13.Bytes;
                _MF_LCDATA.textOffset = 
                    _MF_PARM_13.Index;
                _MF_LCDATA.sourceData = 
                    null;
                _MF_LCDATA.sourceOffset = 
                    0;
                _MF_LCDATA.targetData = 
                    null;
                _MF_LCDATA.targetOffset = 
                    0;
                _MF_LCDATA.textLength = 
                    _MF_PLEN_14;
                _MF_PERFORM_1426009_4(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Converts the first field from encoding 3 into the second field as encoding 0. It returns
        /// the produced length, or 0 when the converter reports an error.
        /// </summary>
        [Callable]
        public long quadaro_picx2utf8(
            QuabeVex.COBOL.Program.Reference _MF_PARM_15, int _MF_PLEN_16, 
            QuabeVex.COBOL.Program.Reference _MF_PARM_17, int _MF_PLEN_18)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    null;
                _MF_LCDATA.textOffset = 
                    0;
                _MF_LCDATA.sourceData = 
                    _MF_PARM_15.Bytes;
                _MF_LCDATA.sourceOffset = 
                    _MF_PARM_15.Index;
                _MF_LCDATA.targetData = 
                    _MF_PARM_17.Bytes;
                _MF_LCDATA.targetOffset = 
                    _MF_PARM_17.Index;
                _MF_LCDATA.sourceLength = 
                    _MF_PLEN_16;
                _MF_LCDATA.targetLength = 
                    _MF_PLEN_18;
                _MF_PERFORM_1426009_3(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Converts the first field from encoding 0 into the second field as encoding 3. It returns
        /// the produced length, or 0 when the converter reports an error.
        /// </summary>
        [Callable]
        public long quadaro_utf82picx(
            QuabeVex.COBOL.Program.Reference _MF_PARM_19, int _MF_PLEN_20, 
            QuabeVex.COBOL.Program.Reference _MF_PARM_21, int _MF_PLEN_22)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    null;
                _MF_LCDATA.textOffset = 
                    0;
                _MF_LCDATA.sourceData = 
                    _MF_PARM_19.Bytes;
                _MF_LCDATA.sourceOffset = 
                    _MF_PARM_19.Index;
                _MF_LCDATA.targetData = 
                    _MF_PARM_21.Bytes;
                _MF_LCDATA.targetOffset = 
                    _MF_PARM_21.Index;
                _MF_LCDATA.sourceLength = 
                    _MF_PLEN_20;
                _MF_LCDATA.targetLength = 
                    _MF_PLEN_22;
                _MF_PERFORM_1426009_2(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Converts the first field from encoding 0 into the second field as encoding 5. It returns
        /// the produced length, or 0 when the converter reports an error.
        /// </summary>
        [Callable]
        public long quadaro_utf82picx_oem(
            QuabeVex.COBOL.Program.Reference _MF_PARM_23, int _MF_PLEN_24, 
            QuabeVex.COBOL.Program.Reference _MF_PARM_25, int _MF_PLEN_26)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_handle = 
                QuabeVex.COBOL.Program.Control.ProgramEnter
                 (this);

            try 
            {
                _MF_LCDATA._MF_LCBLOCK = 
                    QuabeVex.COBOL.Program.Control.
                    AllocateLocalStorage(_MF_handle, 24);

                _MF_INITDAT_0015C259(ref _MF_LCDATA);

                _MF_LCDATA.textData = 
                    null;
                _MF_LCDATA.textOffset = 
                    0;
                _MF_LCDATA.sourceData = 
                    _MF_PARM_23.Bytes;
                _MF_LCDATA.sourceOffset = 
                    _MF_PARM_23.Index;
                _MF_LCDATA.targetData = 
                    _MF_PARM_25.Bytes;
                _MF_LCDATA.targetOffset = 
                    _MF_PARM_25.Index;
                _MF_LCDATA.sourceLength = 
                    _MF_PLEN_24;
                _MF_LCDATA.targetLength = 
                    _MF_PLEN_26;
                _MF_PERFORM_1426009_1(ref _MF_LCDATA);
            } 
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_handle);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }
        #endregion

        /// <summary>
        /// Holds per-call state, passed by ref so the workers' writes, above all _MF_RETTEMP, reach
        /// the entry point. LayoutKind.Auto lets the runtime order the fields; the only byte-level
        /// layout the converter sees is in the separate _MF_LCBLOCK array.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]

        private struct _MF_LCTYPE_1
        {
            public byte[] testResultsData;
            public int testResultsOffset;
            public byte[] infoGroupData;
            public int infoGroupOffset;
            public byte[] nlsData;
            public int nlsOffset;
            public byte[] textData;
            public int textOffset;
            /// <summary>
            /// Field length used as the upper bound for columns counted from 1 in the length and
            /// justify workers.
            /// </summary>
            public int textLength;
            public byte[] sourceData;
            public int sourceOffset;
            public int sourceLength;
            public byte[] targetData;
            public int targetOffset;
            public int targetLength;
            /// <summary>
            /// Unsigned copy of sourceLength, passed to the converter as the byte count.
            /// </summary>
            public uint convertLength;
            public uint sourceEncoding;
            public uint targetEncoding;
            public uint convertFlags;
            public int reserved1;
            public int reserved2;
            public int reserved3;
            public int reserved4;
            /// <summary>
            /// The 24-byte local block allocated on each call through the run-unit handle.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            /// <summary>
            /// The result carried back to the entry point: a converted length, a column count, or
            /// 0.
            /// </summary>
            public long _MF_RETTEMP;
        }

        /// <summary>
        /// Runs at the start of every entry point. The first-time block builds working storage once
        /// per instance or after _MF_CANCEL, while the external bindings and sourceEncoding are set
        /// on every call.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_0015C259(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_FIRST_TIME_1 == 0) 
            {
                _MF_FIRST_TIME_1 = 1;

                // Fills all 7744 bytes with spaces first, which also leaves bytes 6400 to 7743
                // blank.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 
                 (byte)32, 7744);

                // Copies the 10-byte literal at offset 4317 into the 80-byte slot at 0, and the
                // alphanumeric move pads the rest of the slot with spaces. Each later move takes
                // the literal that starts where the previous one ended (4317 + 10 = 4327) and
                // writes it to the slot 80 bytes further on, through the slot at 6320. Together
                // the moves fill bytes 0 to 6399.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4317, 
                 _MF_WSBLOCK, 0, 10, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4327, 
                 _MF_WSBLOCK, 0 + 80, 12, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4339, 
                 _MF_WSBLOCK, 0 + 160, 19, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4358, 
                 _MF_WSBLOCK, 0 + 240, 16, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4374, 
                 _MF_WSBLOCK, 0 + 320, 21, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4395, 
                 _MF_WSBLOCK, 0 + 400, 22, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4417, 
                 _MF_WSBLOCK, 0 + 480, 19, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4436, 
                 _MF_WSBLOCK, 0 + 560, 17, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4453, 
                 _MF_WSBLOCK, 0 + 640, 9, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4462, 
                 _MF_WSBLOCK, 0 + 720, 9, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4471, 
                 _MF_WSBLOCK, 0 + 800, 19, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4490, 
                 _MF_WSBLOCK, 0 + 880, 20, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4510, 
                 _MF_WSBLOCK, 0 + 960, 16, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4526, 
                 _MF_WSBLOCK, 0 + 1040, 37, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4563, 
                 _MF_WSBLOCK, 0 + 1120, 30, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4593, 
                 _MF_WSBLOCK, 0 + 1200, 12, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4605, 
                 _MF_WSBLOCK, 0 + 1280, 15, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4620, 
                 _MF_WSBLOCK, 0 + 1360, 16, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4636, 
                 _MF_WSBLOCK, 0 + 1440, 16, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4652, 
                 _MF_WSBLOCK, 0 + 1520, 15, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4667, 
                 _MF_WSBLOCK, 0 + 1600, 23, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4690, 
                 _MF_WSBLOCK, 0 + 1680, 9, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4699, 
                 _MF_WSBLOCK, 0 + 1760, 16, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4715, 
                 _MF_WSBLOCK, 0 + 1840, 19, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4734, 
                 _MF_WSBLOCK, 0 + 1920, 16, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4750, 
                 _MF_WSBLOCK, 0 + 2000, 17, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4767, 
                 _MF_WSBLOCK, 0 + 2080, 16, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4783, 
                 _MF_WSBLOCK, 0 + 2160, 31, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4814, 
                 _MF_WSBLOCK, 0 + 2240, 16, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4830, 
                 _MF_WSBLOCK, 0 + 2320, 21, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4851, 
                 _MF_WSBLOCK, 0 + 2400, 28, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4879, 
                 _MF_WSBLOCK, 0 + 2480, 12, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4891, 
                 _MF_WSBLOCK, 0 + 2560, 24, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4915, 
                 _MF_WSBLOCK, 0 + 2640, 14, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4929, 
                 _MF_WSBLOCK, 0 + 2720, 22, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4951, 
                 _MF_WSBLOCK, 0 + 2800, 22, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4973, 
                 _MF_WSBLOCK, 0 + 2880, 31, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5004, 
                 _MF_WSBLOCK, 0 + 2960, 31, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5035, 
                 _MF_WSBLOCK, 0 + 3040, 21, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5056, 
                 _MF_WSBLOCK, 0 + 3120, 38, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5094, 
                 _MF_WSBLOCK, 0 + 3200, 29, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5123, 
                 _MF_WSBLOCK, 0 + 3280, 15, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5138, 
                 _MF_WSBLOCK, 0 + 3360, 30, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5168, 
                 _MF_WSBLOCK, 0 + 3440, 16, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5184, 
                 _MF_WSBLOCK, 0 + 3520, 26, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5210, 
                 _MF_WSBLOCK, 0 + 3600, 38, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5248, 
                 _MF_WSBLOCK, 0 + 3680, 38, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5286, 
                 _MF_WSBLOCK, 0 + 3760, 18, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5304, 
                 _MF_WSBLOCK, 0 + 3840, 22, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5326, 
                 _MF_WSBLOCK, 0 + 3920, 28, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5354, 
                 _MF_WSBLOCK, 0 + 4000, 9, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5363, 
                 _MF_WSBLOCK, 0 + 4080, 15, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5378, 
                 _MF_WSBLOCK, 0 + 4160, 44, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5422, 
                 _MF_WSBLOCK, 0 + 4240, 17, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5439, 
                 _MF_WSBLOCK, 0 + 4320, 10, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5449, 
                 _MF_WSBLOCK, 0 + 4400, 18, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5467, 
                 _MF_WSBLOCK, 0 + 4480, 12, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5479, 
                 _MF_WSBLOCK, 0 + 4560, 15, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5494, 
                 _MF_WSBLOCK, 0 + 4640, 13, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5507, 
                 _MF_WSBLOCK, 0 + 4720, 18, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5525, 
                 _MF_WSBLOCK, 0 + 4800, 17, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5542, 
                 _MF_WSBLOCK, 0 + 4880, 20, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5562, 
                 _MF_WSBLOCK, 0 + 4960, 13, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5575, 
                 _MF_WSBLOCK, 0 + 5040, 18, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5593, 
                 _MF_WSBLOCK, 0 + 5120, 15, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5608, 
                 _MF_WSBLOCK, 0 + 5200, 20, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5628, 
                 _MF_WSBLOCK, 0 + 5280, 11, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5639, 
                 _MF_WSBLOCK, 0 + 5360, 14, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5653, 
                 _MF_WSBLOCK, 0 + 5440, 15, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5668, 
                 _MF_WSBLOCK, 0 + 5520, 14, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5682, 
                 _MF_WSBLOCK, 0 + 5600, 12, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5694, 
                 _MF_WSBLOCK, 0 + 5680, 17, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5711, 
                 _MF_WSBLOCK, 0 + 5760, 20, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5731, 
                 _MF_WSBLOCK, 0 + 5840, 24, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5755, 
                 _MF_WSBLOCK, 0 + 5920, 18, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5773, 
                 _MF_WSBLOCK, 0 + 6000, 11, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5784, 
                 _MF_WSBLOCK, 0 + 6080, 29, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5813, 
                 _MF_WSBLOCK, 0 + 6160, 18, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5831, 
                 _MF_WSBLOCK, 0 + 6240, 21, 80);

                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5852, 
                 _MF_WSBLOCK, 0 + 6320, 25, 80);

                // Resets the instance fields together with the table, so after _MF_CANCEL the next
                // call starts them from zero again.
                position = 0;
                justifyStart = 0;
                convertStatus = 0;
            }

            {
                QuabeVex.COBOL.Program.Reference _MF_TEMP_Ref4;
                // These bindings sit outside the first-time block, so the code looks up the
                // external blocks by name on every call and each call's struct receives fresh
                // references.
                _MF_TEMP_Ref4 = 
                    QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 
                    79365058, this);
                _MF_LCDATA.testResultsData = _MF_TEMP_Ref4.Bytes;
                _MF_LCDATA.testResultsOffset = _MF_TEMP_Ref4.Index;
            }
            {
                QuabeVex.COBOL.Program.Reference _MF_TEMP_Ref5;
                _MF_TEMP_Ref5 = 
                    QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-INFO-GRP", 
                    8196, this);
                _MF_LCDATA.infoGroupData = _MF_TEMP_Ref5.Bytes;
                _MF_LCDATA.infoGroupOffset = _MF_TEMP_Ref5.Index;
            }
            {
                QuabeVex.COBOL.Program.Reference _MF_TEMP_Ref6;
                _MF_TEMP_Ref6 = 
                    QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-NLS", 
                    6400, this);
                _MF_LCDATA.nlsData = _MF_TEMP_Ref6.Bytes;
                _MF_LCDATA.nlsOffset = _MF_TEMP_Ref6.Index;
            }
            // Each conversion worker sets its own source encoding before calling the converter, so
            // this value does not reach those three conversions.
            _MF_LCDATA.sourceEncoding = 5U;
        }

        /// <summary>
        /// Clears the first-call flag so the next entry point rebuilds working storage and resets
        /// position, justifyStart and convertStatus. It does not release the buffer.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0) 
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Allocates the 7744-byte working storage, which stays all zeros until the first call's
        /// initializer fills it with spaces and table entries.
        /// </summary>
        public quadaro_nls()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[7744];
        }
    }
}
