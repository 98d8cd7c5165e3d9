/*
 * Compresses or expands a byte buffer with a one-byte code scheme. Bytes 32–127 stand for
 * themselves. Codes 128–159, 160–191 and 192–223 stand for runs of 1–32 spaces, zero bytes or '0'
 * characters. Codes 224–255 stand for a run of the byte that follows, and codes 0–31 announce a
 * literal block of 1–32 bytes that follows. ft copies its arguments into one struct that every
 * helper takes by ref, so the positions, current byte and output cursor are shared. Mode 0 runs
 * the compressor loop, mode 1 the expander loop, and both use a common fetch step that also
 * flushes the final input byte. Positions are 1-based, and writes past the output buffer are
 * skipped while the cursor still advances, so the reported length is what the full result needs.
 */
using global::QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// The callable entry point is ft; only status and the first-call flag live on the instance,
    /// while all per-call working data lives in _MF_LCTYPE_1.
    /// </summary>
    [Charset("ASCII"), Callable(), Settings(16387, 7172, 0)]
    public class CBLDC001 : IObjectControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        /// <summary>
        /// Set by each ft call to 0 when the result fit in the output buffer and to 1 when it did
        /// not, then returned by ft.
        /// </summary>
        internal int status;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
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

        /// <summary>
        /// First-call flag: while 0, the init step resets status and sets it to 1; the constructor
        /// and _MF_CANCEL put it back to 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// Expansion loop (mode 1): the first byte becomes the current code, and inputPos = 2 names
        /// the next unread byte. Printable codes are copied as they are; all others go to
        /// _MF_PERFORM_346_5, which consumes any operand bytes and fetches the next code. Example:
        /// E2 41 decodes as 226 − 223 = 3 copies of 0x41.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset];
            _MF_LCDATA.inputPos = 2u;
            do
            {
                if (_MF_LCDATA._MF_LCBLOCK[0] >= 32 && _MF_LCDATA._MF_LCBLOCK[0] <= 127)
                {
                    _MF_PERFORM_346_3(ref _MF_LCDATA);
                    _MF_PERFORM_346_4(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_346_5(ref _MF_LCDATA);
                }
            }
            while (_MF_LCDATA.inputPos <= _MF_LCDATA.inputSize);
        }

        /// <summary>
        /// inputLength and outputLength are buffer sizes in bytes; on return outputLength holds the
        /// bytes the result needs, and the return value is 1 if that exceeded the buffer. A mode
        /// other than 0 or 1 produces zero bytes with status 0.
        /// </summary>
        [Callable]
        public int ft(Reference input, ref ushort inputLength, Reference output, ref ushort outputLength, ref byte mode)
        {
            RunUnitThread _MF_reentCB = default(RunUnitThread);
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            try
            {
                // ProgramExit runs in finally even if processing throws, but the ref parameters
                // are written back only on a normal return.
                _MF_reentCB = Control.ProgramEnter(this);
                // Only index 0 of this block is used, as the current input byte.
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_reentCB, 8);
                // Runs before processing so that status is reset on the first call after
                // construction or _MF_CANCEL.
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                _MF_LCDATA.inputBytes = input.Bytes;
                _MF_LCDATA.inputOffset = input.Index;
                _MF_LCDATA.outputBytes = output.Bytes;
                _MF_LCDATA.outputOffset = output.Index;
                _MF_LCDATA.inputLength = inputLength;
                _MF_LCDATA.outputLength = outputLength;
                _MF_LCDATA.mode = mode;
                _MF_PERFORM_346_10(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(_MF_reentCB);
            }
            inputLength = _MF_LCDATA.inputLength;
            outputLength = _MF_LCDATA.outputLength;
            mode = _MF_LCDATA.mode;
            return status;
        }

        /// <summary>
        /// Emits a literal block when the current byte is not printable and does not start a run.
        /// runLength counts the current byte, and each following byte is added until a run worth
        /// coding starts, the input ends, or 32 bytes are reached. Example: 01 02 03 41 41 41 stops
        /// before the 41s, writes code 02 and then 01 02 03, and the 41s become E2 41.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.runDone = (byte)0;
            _MF_LCDATA.runLength = 1u;
            while (true)
            {
                if (1 == _MF_LCDATA.runDone)
                {
                    break;
                }
                if (_MF_LCDATA.inputPos > _MF_LCDATA.inputSize)
                {
                    _MF_LCDATA.runDone = (byte)1;
                    continue;
                }
                // This peeks at the next byte and the one after it; inputPos == inputSize means no
                // pair can follow.
                if (_MF_LCDATA.inputPos != _MF_LCDATA.inputSize && _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos - 1) * 1] == _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos + 1 - 1) * 1])
                {
                    // A pair of spaces, zero bytes or '0' encodes in one byte, so the block ends
                    // there. Any other byte needs three equal bytes, because a two-byte run code
                    // costs the same as keeping the pair in the block.
                    if (_MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos + 1 - 1) * 1] == 32 || _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos + 1 - 1) * 1] == 0 || _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos + 1 - 1) * 1] == 48)
                    {
                        _MF_LCDATA.runDone = (byte)1;
                    }
                    else if ((ulong)(_MF_LCDATA.inputPos + 1) < (ulong)_MF_LCDATA.inputSize && _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos - 1) * 1] == _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos + 2 - 1) * 1])
                    {
                        _MF_LCDATA.runDone = (byte)1;
                    }
                }
                if (0 == _MF_LCDATA.runDone)
                {
                    _MF_LCDATA.runLength = _MF_LCDATA.runLength + 1u;
                    _MF_LCDATA.inputPos = _MF_LCDATA.inputPos + 1u;
                    // Codes 0–31 can only express lengths 1–32.
                    if (_MF_LCDATA.runLength == 32u)
                    {
                        _MF_LCDATA.runDone = (byte)1;
                    }
                }
            }
            // The code byte is length − 1, in the range 0–31; the length is restored afterwards
            // because the copy needs it.
            _MF_LCDATA.runLength = _MF_LCDATA.runLength - 1u;
            _MF_PERFORM_346_8(ref _MF_LCDATA);
            _MF_LCDATA.runLength = _MF_LCDATA.runLength + 1u;
            _MF_LCDATA.outputEnd = _MF_LCDATA.runLength;
            _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd + _MF_LCDATA.outputPos;
            _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd - 1u;
            // outputEnd is the 1-based last output position the block would fill; if that lies
            // past the buffer, the copy is skipped.
            if (_MF_LCDATA.outputEnd <= _MF_LCDATA.outputSize)
            {
                // inputPos already points one past the last block byte, so the 0-based start is
                // inputPos − runLength − 1. In the example that is 4 − 3 − 1 = 0.
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputOffset + (int)(int)(_MF_LCDATA.inputPos - _MF_LCDATA.runLength) - 1, _MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPos - 1), (int)_MF_LCDATA.runLength);
            }
            _MF_LCDATA.outputPos = _MF_LCDATA.outputPos + _MF_LCDATA.runLength;
            // Loads the first byte after the block as the new current byte.
            _MF_PERFORM_346_4(ref _MF_LCDATA);
        }

        /// <summary>
        /// Decodes one non-printable code held in the current byte. For example, 132 means 132 −
        /// 127 = 5 spaces, 161 means two zero bytes, 194 means three '0' characters, and 5 means
        /// copy the next 6 input bytes.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // count is taken here because the 224–255 branch overwrites the current byte before
            // count is used.
            _MF_LCDATA.count = _MF_LCDATA._MF_LCBLOCK[0];
            if (_MF_LCDATA._MF_LCBLOCK[0] >= 128 && _MF_LCDATA._MF_LCBLOCK[0] <= 159)
            {
                _MF_LCDATA.count = (byte)(_MF_LCDATA.count - 127u);
                _MF_LCDATA.outputEnd = _MF_LCDATA.count;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd + _MF_LCDATA.outputPos;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd - 1u;
                if (_MF_LCDATA.outputEnd <= _MF_LCDATA.outputSize)
                {
                    Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPos - 1), (byte)32, _MF_LCDATA.count);
                }
            }
            else if (_MF_LCDATA._MF_LCBLOCK[0] >= 160 && _MF_LCDATA._MF_LCBLOCK[0] <= 191)
            {
                _MF_LCDATA.count = (byte)(_MF_LCDATA.count - 159u);
                _MF_LCDATA.outputEnd = _MF_LCDATA.count;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd + _MF_LCDATA.outputPos;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd - 1u;
                if (_MF_LCDATA.outputEnd <= _MF_LCDATA.outputSize)
                {
                    Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPos - 1), (byte)0, _MF_LCDATA.count);
                }
            }
            else if (_MF_LCDATA._MF_LCBLOCK[0] >= 192 && _MF_LCDATA._MF_LCBLOCK[0] <= 223)
            {
                _MF_LCDATA.count = (byte)(_MF_LCDATA.count - 191u);
                _MF_LCDATA.outputEnd = _MF_LCDATA.count;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd + _MF_LCDATA.outputPos;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd - 1u;
                if (_MF_LCDATA.outputEnd <= _MF_LCDATA.outputSize)
                {
                    Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPos - 1), (byte)48, _MF_LCDATA.count);
                }
            }
            else if (_MF_LCDATA._MF_LCBLOCK[0] >= 224 && _MF_LCDATA._MF_LCBLOCK[0] <= 255)
            {
                // The operand byte at inputPos is the value to repeat; the current-byte slot now
                // holds it for the fill loop.
                _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos - 1) * 1];
                _MF_LCDATA.count = (byte)(_MF_LCDATA.count - 223u);
                _MF_LCDATA.outputEnd = _MF_LCDATA.count;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd + _MF_LCDATA.outputPos;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd - 1u;
                if (_MF_LCDATA.outputEnd <= _MF_LCDATA.outputSize)
                {
                    byte[] array = _MF_LCDATA.outputBytes;
                    int num = _MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPos - 1);
                    uint num2 = _MF_LCDATA.count;
                    for (uint num3 = 0u; num3 < num2; num3++)
                    {
                        array[(int)num + checked((int)num3)] = _MF_LCDATA._MF_LCBLOCK[0];
                    }
                }
                // This skips the operand byte so the next fetch reads the following code.
                _MF_LCDATA.inputPos = _MF_LCDATA.inputPos + 1u;
            }
            else if (_MF_LCDATA._MF_LCBLOCK[0] >= 0 && _MF_LCDATA._MF_LCBLOCK[0] <= 31)
            {
                // A code in 0–31 stores length − 1, so a code of 0 copies one byte.
                _MF_LCDATA.count = (byte)(_MF_LCDATA.count + 1u);
                _MF_LCDATA.outputEnd = _MF_LCDATA.count;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd + _MF_LCDATA.outputPos;
                _MF_LCDATA.outputEnd = _MF_LCDATA.outputEnd - 1u;
                if (_MF_LCDATA.outputEnd <= _MF_LCDATA.outputSize)
                {
                    Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos - 1), _MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPos - 1), _MF_LCDATA.count);
                }
                // The literal bytes are consumed, so inputPos lands on the next code.
                _MF_LCDATA.inputPos = _MF_LCDATA.inputPos + _MF_LCDATA.count;
            }
            // The cursor advances even when the write was skipped, which keeps the final length
            // equal to the full requirement.
            _MF_LCDATA.outputPos = _MF_LCDATA.outputPos + _MF_LCDATA.count;
            _MF_PERFORM_346_4(ref _MF_LCDATA);
        }

        /// <summary>
        /// Fetches the next current byte and moves inputPos past it. At the last input byte there
        /// is no following byte to compare against, so that byte is emitted here at once. inputPos
        /// then ends at inputSize + 2, which ends the caller's loop. Past the end, the step only
        /// increments inputPos.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.inputPos < _MF_LCDATA.inputSize)
            {
                _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos - 1) * 1];
            }
            else if (_MF_LCDATA.inputPos == _MF_LCDATA.inputSize)
            {
                _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos - 1) * 1];
                _MF_LCDATA.inputPos = _MF_LCDATA.inputPos + 1u;
                if (_MF_LCDATA._MF_LCBLOCK[0] >= 32 && _MF_LCDATA._MF_LCBLOCK[0] <= 127)
                {
                    _MF_PERFORM_346_3(ref _MF_LCDATA);
                }
                else if (0 == _MF_LCDATA.mode)
                {
                    _MF_PERFORM_346_7(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_346_5(ref _MF_LCDATA);
                }
            }
            _MF_LCDATA.inputPos = _MF_LCDATA.inputPos + 1u;
        }

        /// <summary>
        /// Writes the current byte at the 1-based output position when it fits, and always advances
        /// the cursor.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.outputPos <= _MF_LCDATA.outputSize)
            {
                _MF_LCDATA.outputBytes[_MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPos - 1) * 1] = _MF_LCDATA._MF_LCBLOCK[0];
            }
            _MF_LCDATA.outputPos = _MF_LCDATA.outputPos + 1u;
        }

        /// <summary>
        /// Writes the low byte of runLength as a code byte, with the same bound rule as the literal
        /// writer.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.outputPos <= _MF_LCDATA.outputSize)
            {
                _MF_LCDATA.outputBytes[_MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPos - 1) * 1] = (byte)_MF_LCDATA.runLength;
            }
            _MF_LCDATA.outputPos = _MF_LCDATA.outputPos + 1u;
        }

        /// <summary>
        /// Encodes a run of the current byte. It is entered when the next byte already matches, so
        /// the count starts at 2 with that byte consumed, then grows while bytes match, up to 32.
        /// Example: five spaces give 5 + 127 = 132.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.runLength = 2u;
            _MF_LCDATA.inputPos = _MF_LCDATA.inputPos + 1u;
            _MF_LCDATA.runDone = (byte)0;
            while (true)
            {
                if (1 == _MF_LCDATA.runDone)
                {
                    break;
                }
                if (_MF_LCDATA.inputPos > _MF_LCDATA.inputSize)
                {
                    _MF_LCDATA.runDone = (byte)1;
                }
                else if (_MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos - 1) * 1] == _MF_LCDATA._MF_LCBLOCK[0])
                {
                    _MF_LCDATA.runLength = _MF_LCDATA.runLength + 1u;
                    _MF_LCDATA.inputPos = _MF_LCDATA.inputPos + 1u;
                    // A count of 32 plus each offset reaches the top of its code range, 159, 191,
                    // 223 or 255.
                    if (_MF_LCDATA.runLength == 32u)
                    {
                        _MF_LCDATA.runDone = (byte)1;
                    }
                }
                else
                {
                    _MF_LCDATA.runDone = (byte)1;
                }
            }
            switch (_MF_LCDATA._MF_LCBLOCK[0])
            {
                case 32:
                    _MF_LCDATA.runLength = _MF_LCDATA.runLength + 127u;
                    _MF_PERFORM_346_8(ref _MF_LCDATA);
                    break;
                case 0:
                    _MF_LCDATA.runLength = _MF_LCDATA.runLength + 159u;
                    _MF_PERFORM_346_8(ref _MF_LCDATA);
                    break;
                case 48:
                    _MF_LCDATA.runLength = _MF_LCDATA.runLength + 191u;
                    _MF_PERFORM_346_8(ref _MF_LCDATA);
                    break;
                // For any other byte, code 224–255 is followed by the byte itself, so a run costs
                // two output bytes.
                default:
                    _MF_LCDATA.runLength = _MF_LCDATA.runLength + 223u;
                    _MF_PERFORM_346_8(ref _MF_LCDATA);
                    _MF_PERFORM_346_3(ref _MF_LCDATA);
                    break;
            }
            // Loads the first byte after the run as the new current byte.
            _MF_PERFORM_346_4(ref _MF_LCDATA);
        }

        /// <summary>
        /// Compression loop (mode 0). A byte equal to its successor starts a run. Otherwise a
        /// printable byte is copied as it is, and any other byte starts a literal block. The
        /// inputSize &gt; 1 guard keeps a one-byte input from being read past its end.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset];
            _MF_LCDATA.inputPos = 2u;
            do
            {
                if (_MF_LCDATA.inputSize > 1u && _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.inputPos - 1) * 1] == _MF_LCDATA._MF_LCBLOCK[0])
                {
                    _MF_PERFORM_346_6(ref _MF_LCDATA);
                    continue;
                }
                if (_MF_LCDATA._MF_LCBLOCK[0] >= 32 && _MF_LCDATA._MF_LCBLOCK[0] <= 127)
                {
                    _MF_PERFORM_346_3(ref _MF_LCDATA);
                    _MF_PERFORM_346_4(ref _MF_LCDATA);
                    continue;
                }
                _MF_PERFORM_346_7(ref _MF_LCDATA);
            }
            while (_MF_LCDATA.inputPos <= _MF_LCDATA.inputSize);
        }

        /// <summary>
        /// Empty input does no work, so the output length becomes 0 with status 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.inputSize == 0u)
            {
                return;
            }
            switch (_MF_LCDATA.mode)
            {
                case 0:
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                    break;
                case 1:
                    _MF_PERFORM_346_2(ref _MF_LCDATA);
                    break;
            }
        }

        /// <summary>
        /// Starts the output cursor at 1, runs the selected loop, and turns the cursor back into a
        /// byte count. Because skipped writes still advance the cursor, a count larger than the
        /// buffer sets status to 1.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.inputSize = _MF_LCDATA.inputLength;
            _MF_LCDATA.outputSize = _MF_LCDATA.outputLength;
            _MF_LCDATA.outputPos = 1u;
            _MF_PERFORM_346_0(ref _MF_LCDATA);
            _MF_LCDATA.outputPos = _MF_LCDATA.outputPos - 1u;
            if (_MF_LCDATA.outputPos > _MF_LCDATA.outputSize || _MF_LCDATA.outputPos > _MF_LCDATA.outputLength)
            {
                status = 1;
            }
            else
            {
                status = 0;
            }
            // Reports the needed length, even when it exceeds the buffer, so the caller can tell
            // how large a buffer is required.
            _MF_LCDATA.outputLength = (ushort)_MF_LCDATA.outputPos;
            return true;
        }

        [SpecialName]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                status = 0;
            }
        }

        /// <summary>
        /// Clears the first-call flag so that the next ft call resets status again.
        /// </summary>
        public void _MF_CANCEL()
        {
            _MF_FIRST_TIME_1 = 0;
        }

        public CBLDC001()
        {
            _MF_FIRST_TIME_1 = 0;
        }

        static CBLDC001()
        {
            Control.Init(typeof(CBLDC001).TypeHandle);
        }

        /// <summary>
        /// Per-call working state, passed by ref so that every helper sees the same positions.
        /// inputPos, outputPos and outputEnd are 1-based; inputSize and outputSize are widened
        /// copies of the two lengths.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] inputBytes;
            public int inputOffset;
            public byte[] outputBytes;
            public int outputOffset;
            public ushort inputLength;
            public ushort outputLength;
            public byte mode;
            public uint inputSize;
            public uint outputSize;
            public uint outputPos;
            public uint inputPos;
            public uint runLength;
            public uint outputEnd;
            public byte runDone;
            public byte count;
            public byte[] _MF_LCBLOCK;
        }
    }

}
