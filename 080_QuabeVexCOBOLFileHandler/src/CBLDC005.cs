/*
 * Compresses or expands bytes with a run-length code over caller-supplied buffers: mode 0
 * compresses the source into the target, mode 1 expands it back, and any other mode produces no
 * output. The public entry copies the buffer arrays, offsets, lengths and mode into a per-call
 * struct, dispatches on mode, then writes the produced length back into targetLength. Compression
 * emits pending literal bytes in chunks behind a count byte, and emits runs behind a one- or
 * two-byte control code whose top three bits name the fill kind. All positions and counters are
 * instance fields that the helper methods update in a fixed order. Output positions keep advancing
 * past the target's capacity without writing, so the returned length shows the size needed and a
 * return of 1 flags the overflow.
 */
using System;
using System.Numerics;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.FileHandler
{
    using QuabeVex.COBOL.Program;

    [Info.Settings(16387, 7172, 0)]
    [Info.Charset("ASCII")]
    [Info.Callable]
    public class CBLDC005: QuabeVex.COBOL.Program.IObjectControl {

        #pragma warning disable 1591

        /// <summary>
        /// Number of source bytes to process, taken from the caller's sourceLength on each call.
        /// </summary>
        private uint inputLength;
        /// <summary>
        /// Number of target bytes that may be written; writes stop at this bound while
        /// outputPosition keeps counting.
        /// </summary>
        private uint outputCapacity;
        /// <summary>
        /// Zero-based count of output bytes produced so far; it may exceed outputCapacity, and its
        /// final value becomes the returned targetLength.
        /// </summary>
        private uint outputPosition;
        /// <summary>
        /// Zero-based read position in the source; during compression it also marks the end of the
        /// pending literal span.
        /// </summary>
        private uint inputPosition;
        /// <summary>
        /// Start of the source bytes that compression has not yet emitted; the bytes from here up
        /// to inputPosition form the pending literal.
        /// </summary>
        private uint literalStart;
        /// <summary>
        /// Exclusive end of the run found by the run encoder.
        /// </summary>
        private uint scanPosition;
        /// <summary>
        /// Length of the current run; it starts at 2 because a run is detected from a matching
        /// pair.
        /// </summary>
        private uint runLength;
        private uint blockLength;
        private uint count;
        /// <summary>
        /// Holds the fill kind (128, 160, 192 or 224), or 0 when a short run is left inside the
        /// literal; during expansion it first holds the control byte's low five bits.
        /// </summary>
        private byte controlBits;
        private byte controlByte;
        /// <summary>
        /// Result code returned by jv: 1 when the output ran past the target's capacity, otherwise
        /// 0.
        /// </summary>
        internal int ju;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {return _MF_control;}
            set {_MF_control = value;}
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Expands mode-1 input. A control byte b below 128 introduces b+1 literal bytes. A higher
        /// byte keeps its top three bits as the kind and its low five bits as a length, so 133
        /// gives kind 128 and 5+2 = 7 bytes of value 32. Low bits of 28 to 31 take one more byte:
        /// 253 followed by 16 gives (29-28)*256+16+30 = 302 copies of the byte that comes after.
        /// Kinds 128, 160 and 192 fill with 32, 0 and 48, while kind 224 reads its fill byte from
        /// the input.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorageBytes = _MF_WSBLOCK;
        inputPosition = 0;
        // Empty input produces nothing, because the do-while below reads a byte before it checks
        // the length.
        if (inputPosition >= inputLength) {
            return;
        }
        do {
            workingStorageBytes[8] = _MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset+((int)inputPosition + 1 - 1)];
            inputPosition = inputPosition + 1;
            if (workingStorageBytes[8] < 128) {
                count = workingStorageBytes[8];
                count = count + 1;
                // A literal count that runs past the remaining input is shortened, so a truncated
                // stream copies only the bytes that are present.
                if (count > inputLength - inputPosition) {
                    count = inputLength - inputPosition;
                }
                // A copy happens only while room remains and is clipped to that room, but both
                // positions still advance by the full count.
                if (outputPosition < outputCapacity) {
                    blockLength = outputCapacity;
                    blockLength = blockLength - outputPosition;
                    if (count < blockLength) {
                        blockLength = count;
                    }
                    Buffer.BlockCopy(_MF_LCDATA.sourceBytes,_MF_LCDATA.sourceOffset+((int)inputPosition + 1 - 1),_MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1),(int)blockLength);
                }
                inputPosition = inputPosition + count;
            } else {
                controlBits = 31;
                controlBits = (byte)(controlBits & workingStorageBytes[8]);
                // Subtracting the low five bits leaves only the kind in workingStorageBytes[8].
                workingStorageBytes[8] = (byte)(workingStorageBytes[8] - controlBits);
                count = controlBits;
                if (controlBits >= 28) {
                    // When the second byte of a two-byte length is missing, expansion ends.
                    if (inputPosition >= inputLength) {
                        break;
                    }
                    // Lengths on this path range from 30 to 1053, since the high part is 0 to 3
                    // and the low byte is 0 to 255.
                    count = count - 28;
                    count = count * 256;
                    count = count + _MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset+((int)inputPosition + 1 - 1)];
                    count = count + 30;
                    inputPosition = inputPosition + 1;
                } else {
                    // Short lengths cover 2 to 29, from low bits 0 to 27.
                    count = count + 2;
                }
                if (outputPosition < outputCapacity) {
                    blockLength = outputCapacity;
                    blockLength = blockLength - outputPosition;
                    if (count < blockLength) {
                        blockLength = count;
                    }
                    if (workingStorageBytes[8] == 128) {
                        Alphanumeric.InitBlock(_MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1),(byte)32,(int)blockLength);
                    } else if (workingStorageBytes[8] == 160) {
                        Alphanumeric.InitBlock(_MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1),(byte)0,(int)blockLength);
                    } else if (workingStorageBytes[8] == 192) {
                        Alphanumeric.InitBlock(_MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1),(byte)48,(int)blockLength);
                    } else {
                        // Kind 224 needs an explicit fill byte, and expansion stops if that byte
                        // is missing.
                        if (inputPosition >= inputLength) {
                            break;
                        }
                        workingStorageBytes[8] = _MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset+((int)inputPosition + 1 - 1)];
                        inputPosition = inputPosition + 1;
                        Alphanumeric.InitBlock(_MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1),(byte)workingStorageBytes[8],(int)blockLength);
                    }
                } else if (workingStorageBytes[8] == 224) {
                    inputPosition = inputPosition + 1;
                }
            }
            // Advancing by the full count, even when nothing was written, lets the caller see the
            // size the output needed.
            outputPosition = outputPosition + count;
        } while (
            inputPosition < inputLength
        );
        }

        /// <summary>
        /// Emits the pending literal span from literalStart up to inputPosition as chunks of at
        /// most 128 bytes, each behind a header byte holding the chunk length minus one. For 300
        /// pending bytes it writes headers 127, 127 and 43, each followed by its data. Callers
        /// enter only when literalStart differs from inputPosition, because the do-while always
        /// emits at least one chunk.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorageBytes = _MF_WSBLOCK;
        do {
            blockLength = inputPosition;
            blockLength = blockLength - literalStart;
            if (blockLength > 128) {
                blockLength = 128;
            }
            blockLength = blockLength - 1;
            // The header and the data are each written only when they fit whole; outputPosition
            // advances either way.
            if (outputPosition < outputCapacity) {
                _MF_LCDATA.targetBytes[_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1)] = (byte)blockLength;
            }
            outputPosition = outputPosition + 1;
            blockLength = blockLength + 1;
            // Widening to long keeps the sum from wrapping as a uint.
            if ((long)outputPosition + blockLength <= outputCapacity) {
                Buffer.BlockCopy(_MF_LCDATA.sourceBytes,_MF_LCDATA.sourceOffset+((int)literalStart + 1 - 1),_MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1),(int)blockLength);
            }
            literalStart = literalStart + blockLength;
            outputPosition = outputPosition + blockLength;
        } while (
            literalStart != inputPosition
        );
        }

        /// <summary>
        /// Encodes the run whose matching pair ends at inputPosition. It steps inputPosition back
        /// to the run's first byte, extends scanPosition over the equal bytes that follow, and
        /// picks a kind from the byte value. When a code is written, it first flushes the literal
        /// that precedes the run, then emits the run code and moves literalStart and inputPosition
        /// past the run.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorageBytes = _MF_WSBLOCK;
            workingStorageBytes[8] = _MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset+((int)inputPosition + 1 - 1)];
            runLength = 2;
            scanPosition = inputPosition;
            inputPosition = inputPosition - 1;
            scanPosition = scanPosition + 1;
            while (scanPosition < inputLength && _MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset+((int)scanPosition + 1 - 1)] == (byte)workingStorageBytes[8]) {
                runLength = runLength + 1;
                scanPosition = scanPosition + 1;
            }
            // Bytes 32, 0 and 48 have their own kinds, so their runs need no fill byte.
            if (workingStorageBytes[8] == 32) {
                controlBits = 128;
            } else if (workingStorageBytes[8] == 0) {
                controlBits = 160;
            } else if (workingStorageBytes[8] == 48) {
                controlBits = 192;
            } else {
                controlBits = 224;
                // Encoding a two-byte run of any other byte would also cost two bytes, so when a
                // literal is already pending the run stays inside that literal. In that case
                // controlBits is 0, no code is written and literalStart does not move.
                if (runLength <= 2 && literalStart != inputPosition) {
                    controlBits = 0;
                }
            }
            if (0 != controlBits) {
                if (literalStart != inputPosition) {
                    _MF_PERFORM_346_3(ref _MF_LCDATA);
                }
                literalStart = scanPosition;
                do {
                    // One code holds at most 1053 bytes. A run of exactly 1054 would leave a
                    // one-byte remainder, and the shortest run code covers 2 bytes, so the last
                    // byte is handed back to the literal instead.
                    if (runLength == 1054) {
                        runLength = runLength - 1;
                        scanPosition = scanPosition - 1;
                        literalStart = literalStart - 1;
                    }
                    // A short run fits in one byte as controlBits - 2 + runLength; seven bytes of
                    // 32 give 128 - 2 + 7 = 133.
                    if (runLength < 30) {
                        controlByte = controlBits;
                        controlByte = (byte)(controlByte - 2);
                        controlByte = (byte)(controlByte + runLength);
                        if (outputPosition < outputCapacity) {
                            _MF_LCDATA.targetBytes[_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1)] = controlByte;
                        }
                        outputPosition = outputPosition + 1;
                    } else {
                        // For lengths 30 to 1053, the length minus 30 is stored big-endian in two
                        // bytes. A run of 302 gives 272 = 0x0110, and adding controlBits + 28 to
                        // the high byte yields 1 + 224 + 28 = 253, followed by 16.
                        if (runLength < 1054) {
                            workingStorageBytes[1] = (byte)(runLength);
                            workingStorageBytes[0] = (byte)((runLength >> 8));
                            int storedLength = (workingStorageBytes[0] << 8) + workingStorageBytes[1] - 30;
                            workingStorageBytes[1] = (byte)(storedLength);
                            workingStorageBytes[0] = (byte)((storedLength >> 8));
                        } else {
                            Alphanumeric.CopyBlock(workingStorageBytes,0,_MF_LITBLOCK,0,2);
                        }
                        workingStorageBytes[0] = (byte)(workingStorageBytes[0] + controlBits);
                        workingStorageBytes[0] = (byte)(workingStorageBytes[0] + 28);
                        // The two code bytes are written only when both fit.
                        if (outputPosition + 1 < outputCapacity) {
                            Buffer.BlockCopy(workingStorageBytes,0,_MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1),2);
                        }
                        outputPosition = outputPosition + 2;
                    }
                    // A kind-224 code is followed by the byte being repeated.
                    if (224 == controlBits) {
                        if (outputPosition < outputCapacity) {
                            _MF_LCDATA.targetBytes[_MF_LCDATA.targetOffset+((int)outputPosition + 1 - 1)] = (byte)workingStorageBytes[8];
                        }
                        outputPosition = outputPosition + 1;
                    }
                    // A longer run goes round the loop again with 1053 fewer bytes.
                    if (runLength < 1054) {
                        break;
                    }
                    runLength = runLength - 1053;
                } while ( true );
            }
            // Resuming after the run stops the caller's scan from matching bytes that are already
            // encoded.
            inputPosition = scanPosition;
        }

        /// <summary>
        /// Drives mode-0 compression. It compares each source byte with the one before it and hands
        /// each equal pair to the run encoder, which moves inputPosition past the run. Whatever is
        /// still pending at the end is flushed as literals. A one-byte input becomes a single
        /// literal chunk with header 0, and an empty input produces nothing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorageBytes = _MF_WSBLOCK;
            literalStart = 0;
            inputPosition = 1;
            while (inputPosition < inputLength) {
                if (_MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset+((int)inputPosition + 1 - 1)] == _MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset+((int)inputPosition - 1)]) {
                    _MF_PERFORM_346_2(ref _MF_LCDATA);
                }
                inputPosition = inputPosition + 1;
            }
            // When a run ends at the last byte, the loop's increment leaves inputPosition one past
            // inputLength; clamping it keeps the literal flush within the input.
            if (inputPosition > inputLength) {
                inputPosition = inputLength;
            }
            if (literalStart != inputPosition) {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Loads the lengths from the call struct, resets the output position and runs the codec
        /// that mode selects; other mode values leave the output empty. It then sets the result
        /// flag when the produced length exceeded capacity, and stores that length cast to ushort,
        /// which keeps only its low 16 bits.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorageBytes = _MF_WSBLOCK;
            inputLength = _MF_LCDATA.sourceLength;
            outputCapacity = _MF_LCDATA.targetLength;
            outputPosition = 0;
            switch (_MF_LCDATA.mode) {
                case 0: {
                    _MF_PERFORM_346_0(ref _MF_LCDATA);
                    break;
                }
                case 1: {
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                    break;
                }
            }
            if (outputPosition > outputCapacity) {
                ju = 1;
            } else {
                ju = 0;
            }
            _MF_LCDATA.targetLength = (ushort)outputPosition;
            return true;
        }

        /// <summary>
        /// Callable entry point. It copies the byte array and offset behind each Reference, plus
        /// the lengths and mode, into a per-call struct and runs the codec between ProgramEnter and
        /// ProgramExit. It then writes the struct values back through the ref parameters, so
        /// targetLength holds the produced or needed length, and it returns 0, or 1 when the output
        /// did not fit.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public int jv(Reference source, ref ushort sourceLength, Reference target, ref ushort targetLength, ref byte mode)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_TUTHREAD = default(RunUnitThread);
            try {
                _MF_TUTHREAD = Control.ProgramEnter(this);
                // Initialization has to come before any field is read; it takes effect only on the
                // first call after construction or cancel.
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                {
                    var @___ = source;
                    _MF_LCDATA.sourceBytes = @___.Bytes;
                    _MF_LCDATA.sourceOffset = @___.Index;
                }
                {
                    var @___ = target;
                    _MF_LCDATA.targetBytes = @___.Bytes;
                    _MF_LCDATA.targetOffset = @___.Index;
                }
                _MF_LCDATA.sourceLength = sourceLength;
                _MF_LCDATA.targetLength = targetLength;
                _MF_LCDATA.mode = mode;
                _MF_PERFORM_346_5(ref _MF_LCDATA);
            }
            finally {
                Control.ProgramExit(_MF_TUTHREAD);
            }
            sourceLength = _MF_LCDATA.sourceLength;
            targetLength = _MF_LCDATA.targetLength;
            mode = _MF_LCDATA.mode;
            return this.ju;
        }

        /// <summary>
        /// Fills working storage with byte 32 and sets every counter and the result flag to zero,
        /// but only while the first-time flag is clear.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorageBytes = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(workingStorageBytes, 0, (byte)32, 16);
                inputLength = 0;
                outputCapacity = 0;
                outputPosition = 0;
                inputPosition = 0;
                literalStart = 0;
                scanPosition = 0;
                runLength = 0;
                blockLength = 0;
                count = 0;
                controlBits = 0;
                controlByte = 0;
                ju = 0;
            }
        }

        /// <summary>
        /// Clearing the first-time flag makes the next call to jv reinitialize working storage and
        /// the counters.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0) {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Per-call copies of the caller's buffers, offsets, lengths and mode. The helpers update
        /// it through ref so that jv can copy the lengths back.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 
        {
            public byte[] sourceBytes;
            public int sourceOffset;
            public byte[] targetBytes;
            public int targetOffset;
            public ushort sourceLength;
            public ushort targetLength;
            public byte mode;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Allocates the 16-byte working storage, whose index 8 holds the current control or fill
        /// byte and whose indexes 0 and 1 hold a two-byte run length. The first-time flag starts
        /// clear so that the first call initializes everything.
        /// </summary>
        public CBLDC005()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[16];
        }

        #pragma warning restore 1591
    }
}
