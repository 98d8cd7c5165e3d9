/*
 * Packs and unpacks a byte buffer with a run-length scheme in which each code byte's range sets
 * its meaning: 32–127 are literal bytes, and 0–31 prefix a copied block of 1–32 bytes. Codes
 * 128–159, 160–191, 192–223 and 224–255 stand for runs of 1–32 spaces, zero bytes, ASCII '0'
 * characters or the byte that follows the code. The callable gk copies its arguments into a
 * per-call state record, and _MF_PERFORM_346_10 then runs the packing branch for mode 0 or the
 * unpacking branch for mode 1. Every routine takes that record by reference and shares its 1-based
 * read and write positions, and _MF_PERFORM_346_4 fetches the next byte after each token. Writes
 * past the target size are dropped while the write position keeps counting, so the caller gets
 * back the length the output needs and a return code of 1 when it did not fit.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler {
    [SettingsAttribute(16387, 7172, 0), CharsetAttribute("ASCII"), CallableAttribute]
    public class CBLDC101 : IObjectControl {
        
        
        /// <summary>
        /// Per-call state passed by reference to every packing and unpacking routine; positions are
        /// 1-based, so each array index adds the offset and subtracts one.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            
            /// <summary>
            /// Eight bytes of local storage from gk; only element 0 is used, holding the byte
            /// currently being handled.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            
            public byte[] source;
            
            /// <summary>
            /// Index in source where the caller's data starts; sourcePos 1 maps to this index.
            /// </summary>
            public int sourceOffset;
            
            public byte[] target;
            
            public int targetOffset;
            
            /// <summary>
            /// Byte count passed by the caller, copied into sourceSize before work starts and
            /// handed back unchanged.
            /// </summary>
            public uint sourceLength;
            
            /// <summary>
            /// Capacity on entry; on return it is replaced by the number of bytes the output needs,
            /// even when that exceeds the capacity.
            /// </summary>
            public uint targetLength;
            
            /// <summary>
            /// 0 packs source into target and 1 unpacks it; any other value produces no output.
            /// </summary>
            public byte mode;
            
            public uint sourceSize;
            
            public uint targetSize;
            
            /// <summary>
            /// 1-based position of the next byte to write; it keeps advancing when a write is
            /// skipped for lack of room.
            /// </summary>
            public uint targetPos;
            
            /// <summary>
            /// 1-based position of the next unread source byte; the byte just read sits at
            /// sourcePos - 1.
            /// </summary>
            public uint sourcePos;
            
            /// <summary>
            /// Length of the run or literal block being built, capped at 32 so its code fits in one
            /// byte.
            /// </summary>
            public uint runLength;
            
            /// <summary>
            /// Last 1-based target position a multi-byte write would touch, checked against
            /// targetSize before writing.
            /// </summary>
            public uint targetEnd;
            
            /// <summary>
            /// Set to 1 to stop the scan loops in _MF_PERFORM_346_6 and _MF_PERFORM_346_7.
            /// </summary>
            public byte scanDone;
            
            /// <summary>
            /// Number of bytes one unpacking code expands to, from 1 to 32.
            /// </summary>
            public byte count;
        }
        
        /// <summary>
        /// Result of the last gk call: 0 if the output fit in the target, 1 if it did not.
        /// </summary>
        internal int returnCode;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        /// <summary>
        /// 0 until the first call after construction or _MF_CANCEL, which lets _MF_INITDAT_0000015A
        /// reset returnCode.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {
                return this._MF_control;
            }
            set {
                this._MF_control = value;
            }
        }
        
        /// <summary>
        /// Unpacks the whole source: a byte of 32–127 is copied straight to the target and the next
        /// byte fetched, and any other byte is a code handed to _MF_PERFORM_346_5. The loop starts
        /// with the first byte already read and sourcePos at 2, and runs until sourcePos passes
        /// sourceSize; the last byte is handled inside _MF_PERFORM_346_4, because reading it moves
        /// sourcePos past the end.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.source[_MF_LCDATA.sourceOffset];
            _MF_LCDATA.sourcePos = 2;
            do {
                if (((_MF_LCDATA._MF_LCBLOCK[0] >= 32) 
                            && (_MF_LCDATA._MF_LCBLOCK[0] <= 127))) {
                    this._MF_PERFORM_346_3(ref _MF_LCDATA);
                    this._MF_PERFORM_346_4(ref _MF_LCDATA);
                }
                else {
                    this._MF_PERFORM_346_5(ref _MF_LCDATA);
                }
            }
            while ((_MF_LCDATA.sourcePos <= _MF_LCDATA.sourceSize));
        }
        
        /// <summary>
        /// Packs a literal block starting at a byte outside 32–127 that does not begin a run,
        /// writing a count byte of length minus one and then the block. The block grows one byte at
        /// a time until the source ends, 32 bytes are taken, the next two bytes are an equal pair
        /// of space, zero or '0', or the next three bytes are equal, since those runs pack better
        /// as run codes. Example: 0x01 'A' 'B' as a 3-byte source gives runLength 3 and output 0x02
        /// 0x01 'A' 'B'.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.scanDone = 0;
            _MF_LCDATA.runLength = 1;
            for (; (1 != _MF_LCDATA.scanDone); ) {
                if ((_MF_LCDATA.sourcePos > _MF_LCDATA.sourceSize)) {
                    _MF_LCDATA.scanDone = 1;
                }
                else {
                    // Checks whether the next unread byte equals the one after it; the sourcePos
                    // != sourceSize test keeps that look-ahead inside the source.
                    if (((_MF_LCDATA.sourcePos != _MF_LCDATA.sourceSize) 
                                && (_MF_LCDATA.source[(_MF_LCDATA.sourceOffset + (_MF_LCDATA.sourcePos - 1))] == _MF_LCDATA.source[(_MF_LCDATA.sourceOffset + ((_MF_LCDATA.sourcePos + 1) - 1))]))) {
                        if ((((_MF_LCDATA.source[(_MF_LCDATA.sourceOffset + ((_MF_LCDATA.sourcePos + 1) - 1))] == 32) 
                                    || ((_MF_LCDATA.source[(_MF_LCDATA.sourceOffset + ((_MF_LCDATA.sourcePos + 1) - 1))] == 0) 
                                    || (_MF_LCDATA.source[(_MF_LCDATA.sourceOffset + ((_MF_LCDATA.sourcePos + 1) - 1))] == 48))))) {
                            _MF_LCDATA.scanDone = 1;
                        }
                        else if ((((_MF_LCDATA.sourcePos + 1) 
                                    < _MF_LCDATA.sourceSize) 
                                    && (_MF_LCDATA.source[(_MF_LCDATA.sourceOffset + (_MF_LCDATA.sourcePos - 1))] == _MF_LCDATA.source[(_MF_LCDATA.sourceOffset + ((_MF_LCDATA.sourcePos + 2) - 1))]))) {
                            _MF_LCDATA.scanDone = 1;
                        }
                    }
                    // Otherwise the next byte joins the block, even when it is printable.
                    if ((0 == _MF_LCDATA.scanDone)) {
                        _MF_LCDATA.runLength = (_MF_LCDATA.runLength + 1);
                        _MF_LCDATA.sourcePos = (_MF_LCDATA.sourcePos + 1);
                        if ((_MF_LCDATA.runLength == 32)) {
                            _MF_LCDATA.scanDone = 1;
                        }
                    }
                }
            }
            // The count byte holds length minus one, so 1–32 bytes map to 0–31, the range
            // _MF_PERFORM_346_5 reads as a literal block; runLength is restored right after.
            _MF_LCDATA.runLength = (_MF_LCDATA.runLength - 1);
            this._MF_PERFORM_346_8(ref _MF_LCDATA);
            _MF_LCDATA.runLength = (_MF_LCDATA.runLength + 1);
            _MF_LCDATA.targetEnd = _MF_LCDATA.runLength;
            _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd + _MF_LCDATA.targetPos);
            _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd - 1);
            // The copy is skipped when it would pass targetSize, but targetPos still advances so
            // the needed length stays counted.
            if ((_MF_LCDATA.targetEnd <= _MF_LCDATA.targetSize)) {
                // The block starts runLength bytes before sourcePos, because sourcePos has moved
                // one past each byte taken after the first.
                Buffer.BlockCopy(_MF_LCDATA.source, (_MF_LCDATA.sourceOffset + ((int)(_MF_LCDATA.sourcePos - _MF_LCDATA.runLength) - 1)), _MF_LCDATA.target, (_MF_LCDATA.targetOffset + ((int)_MF_LCDATA.targetPos - 1)), (int)_MF_LCDATA.runLength);
            }
            _MF_LCDATA.targetPos = (_MF_LCDATA.targetPos + _MF_LCDATA.runLength);
            this._MF_PERFORM_346_4(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Expands the code byte held in _MF_LCBLOCK[0] according to its range, advances targetPos
        /// by the expanded count and fetches the next byte. Example: 0x83 (131) gives 131 - 127 = 4
        /// spaces, 0xE2 (226) gives 226 - 223 = 3 copies of the following source byte, and 0x02
        /// gives a block of 3 bytes copied from the source.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.count = _MF_LCDATA._MF_LCBLOCK[0];
            if ((_MF_LCDATA._MF_LCBLOCK[0] >= 128) 
                        && (_MF_LCDATA._MF_LCBLOCK[0] <= 159)) {
                _MF_LCDATA.count = (byte)(_MF_LCDATA.count - 127);
                _MF_LCDATA.targetEnd = _MF_LCDATA.count;
                _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd + _MF_LCDATA.targetPos);
                _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd - 1);
                if ((_MF_LCDATA.targetEnd <= _MF_LCDATA.targetSize)) {
                    Alphanumeric.InitBlock(_MF_LCDATA.target, (_MF_LCDATA.targetOffset + ((int)_MF_LCDATA.targetPos - 1)), 32, _MF_LCDATA.count);
                }
            }
            else if ((_MF_LCDATA._MF_LCBLOCK[0] >= 160) 
                        && (_MF_LCDATA._MF_LCBLOCK[0] <= 191)) {
                _MF_LCDATA.count = (byte)(_MF_LCDATA.count - 159);
                _MF_LCDATA.targetEnd = _MF_LCDATA.count;
                _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd + _MF_LCDATA.targetPos);
                _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd - 1);
                if ((_MF_LCDATA.targetEnd <= _MF_LCDATA.targetSize)) {
                    Alphanumeric.InitBlock(_MF_LCDATA.target, (_MF_LCDATA.targetOffset + ((int)_MF_LCDATA.targetPos - 1)), 0, _MF_LCDATA.count);
                }
            }
            else if ((_MF_LCDATA._MF_LCBLOCK[0] >= 192) 
                        && (_MF_LCDATA._MF_LCBLOCK[0] <= 223)) {
                _MF_LCDATA.count = (byte)(_MF_LCDATA.count - 191);
                _MF_LCDATA.targetEnd = _MF_LCDATA.count;
                _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd + _MF_LCDATA.targetPos);
                _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd - 1);
                if ((_MF_LCDATA.targetEnd <= _MF_LCDATA.targetSize)) {
                    Alphanumeric.InitBlock(_MF_LCDATA.target, (_MF_LCDATA.targetOffset + ((int)_MF_LCDATA.targetPos - 1)), 48, _MF_LCDATA.count);
                }
            }
            else if ((_MF_LCDATA._MF_LCBLOCK[0] >= 224) 
                        && (_MF_LCDATA._MF_LCBLOCK[0] <= 255)) {
                // The byte to repeat follows the code at sourcePos and is consumed here.
                _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.source[(_MF_LCDATA.sourceOffset + (_MF_LCDATA.sourcePos - 1))];
                _MF_LCDATA.count = (byte)(_MF_LCDATA.count - 223);
                _MF_LCDATA.targetEnd = _MF_LCDATA.count;
                _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd + _MF_LCDATA.targetPos);
                _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd - 1);
                if ((_MF_LCDATA.targetEnd <= _MF_LCDATA.targetSize)) {
                    int _MF_TALLY_1 = (_MF_LCDATA.targetOffset + ((int)_MF_LCDATA.targetPos - 1));
                    for (int _MF_BYIX_1 = 0; (_MF_BYIX_1 < _MF_LCDATA.count); _MF_BYIX_1 = 
                      (1 + _MF_BYIX_1)) {
                        _MF_LCDATA.target[(_MF_TALLY_1 + _MF_BYIX_1)] = _MF_LCDATA._MF_LCBLOCK[0];
                    }
                }
                _MF_LCDATA.sourcePos = (_MF_LCDATA.sourcePos + 1);
            }
            else {
                if ((_MF_LCDATA._MF_LCBLOCK[0] >= 0) 
                            && (_MF_LCDATA._MF_LCBLOCK[0] <= 31)) {
                    // The count is the code plus one because the packer stores the block length
                    // minus one.
                    _MF_LCDATA.count = (byte)(_MF_LCDATA.count + 1);
                    _MF_LCDATA.targetEnd = _MF_LCDATA.count;
                    _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd + _MF_LCDATA.targetPos);
                    _MF_LCDATA.targetEnd = (_MF_LCDATA.targetEnd - 1);
                    if ((_MF_LCDATA.targetEnd <= _MF_LCDATA.targetSize)) {
                        Buffer.BlockCopy(_MF_LCDATA.source, (_MF_LCDATA.sourceOffset + ((int)_MF_LCDATA.sourcePos - 1)), _MF_LCDATA.target, (_MF_LCDATA.targetOffset + ((int)_MF_LCDATA.targetPos - 1)), _MF_LCDATA.count);
                    }
                    _MF_LCDATA.sourcePos = (_MF_LCDATA.sourcePos + _MF_LCDATA.count);
                }
            }
            // Added even when a write was skipped, so the final position still reflects the full
            // output length.
            _MF_LCDATA.targetPos = (_MF_LCDATA.targetPos + _MF_LCDATA.count);
            this._MF_PERFORM_346_4(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Reads the byte at sourcePos into _MF_LCBLOCK[0] and moves sourcePos past it. At the last
        /// byte it also handles that byte itself, since the caller's loop ends once sourcePos
        /// exceeds sourceSize. It writes a byte of 32–127 directly, and otherwise passes it to the
        /// literal packer in mode 0 or the code expander in other modes. Those handlers call back
        /// here, and with sourcePos already past the end this only increments sourcePos.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((_MF_LCDATA.sourcePos < _MF_LCDATA.sourceSize)) {
                _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.source[(_MF_LCDATA.sourceOffset + (_MF_LCDATA.sourcePos - 1))];
            }
            else {
                if ((_MF_LCDATA.sourcePos == _MF_LCDATA.sourceSize)) {
                    _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.source[(_MF_LCDATA.sourceOffset + (_MF_LCDATA.sourcePos - 1))];
                    _MF_LCDATA.sourcePos = (_MF_LCDATA.sourcePos + 1);
                    if (((_MF_LCDATA._MF_LCBLOCK[0] >= 32) 
                                && (_MF_LCDATA._MF_LCBLOCK[0] <= 127))) {
                        this._MF_PERFORM_346_3(ref _MF_LCDATA);
                    }
                    else {
                        if ((0 == _MF_LCDATA.mode)) {
                            this._MF_PERFORM_346_7(ref _MF_LCDATA);
                        }
                        else {
                            this._MF_PERFORM_346_5(ref _MF_LCDATA);
                        }
                    }
                }
            }
            // Runs on every path, so sourcePos ends one past the byte just read, or moves further
            // past the end once the source is used up.
            _MF_LCDATA.sourcePos = (_MF_LCDATA.sourcePos + 1);
        }
        
        /// <summary>
        /// Writes the current byte at targetPos if that is within targetSize; targetPos advances
        /// either way.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((_MF_LCDATA.targetPos <= _MF_LCDATA.targetSize)) {
                _MF_LCDATA.target[(_MF_LCDATA.targetOffset + (_MF_LCDATA.targetPos - 1))] = _MF_LCDATA._MF_LCBLOCK[0];
            }
            _MF_LCDATA.targetPos = (_MF_LCDATA.targetPos + 1);
        }
        
        /// <summary>
        /// Writes runLength as a single code or count byte, with the same bounds rule as
        /// _MF_PERFORM_346_3.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((_MF_LCDATA.targetPos <= _MF_LCDATA.targetSize)) {
                _MF_LCDATA.target[(_MF_LCDATA.targetOffset + (_MF_LCDATA.targetPos - 1))] = 
                    ((byte)(_MF_LCDATA.runLength));
            }
            _MF_LCDATA.targetPos = (_MF_LCDATA.targetPos + 1);
        }
        
        /// <summary>
        /// Packs a run, entered when the byte at sourcePos equals the current byte, so the length
        /// starts at 2 and grows while further bytes match, up to 32 or the source end. The code
        /// byte adds the length to a base of 127 for spaces, 159 for zero bytes, 191 for '0' and
        /// 223 otherwise, so 32 spaces give 159. Only the last kind is followed by the repeated
        /// byte: four 'A' bytes give 227 then 'A'.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.runLength = 2;
            // Steps over the matching byte already counted in the starting length of 2.
            _MF_LCDATA.sourcePos = (_MF_LCDATA.sourcePos + 1);
            _MF_LCDATA.scanDone = 0;
            for (; (1 != _MF_LCDATA.scanDone); ) {
                if ((_MF_LCDATA.sourcePos > _MF_LCDATA.sourceSize)) {
                    _MF_LCDATA.scanDone = 1;
                }
                else {
                    if ((_MF_LCDATA.source[(_MF_LCDATA.sourceOffset + (_MF_LCDATA.sourcePos - 1))] == _MF_LCDATA._MF_LCBLOCK[0])) {
                        _MF_LCDATA.runLength = (_MF_LCDATA.runLength + 1);
                        _MF_LCDATA.sourcePos = (_MF_LCDATA.sourcePos + 1);
                        if ((_MF_LCDATA.runLength == 32)) {
                            _MF_LCDATA.scanDone = 1;
                        }
                    }
                    else {
                        _MF_LCDATA.scanDone = 1;
                    }
                }
            }
            byte _MF_E_1 = _MF_LCDATA._MF_LCBLOCK[0];
            if ((_MF_E_1 == 32)) {
                _MF_LCDATA.runLength = (_MF_LCDATA.runLength + 127);
                this._MF_PERFORM_346_8(ref _MF_LCDATA);
            }
            else {
                if ((_MF_E_1 == 0)) {
                    _MF_LCDATA.runLength = (_MF_LCDATA.runLength + 159);
                    this._MF_PERFORM_346_8(ref _MF_LCDATA);
                }
                else {
                    if ((_MF_E_1 == 48)) {
                        _MF_LCDATA.runLength = (_MF_LCDATA.runLength + 191);
                        this._MF_PERFORM_346_8(ref _MF_LCDATA);
                    }
                    else {
                        _MF_LCDATA.runLength = (_MF_LCDATA.runLength + 223);
                        this._MF_PERFORM_346_8(ref _MF_LCDATA);
                        this._MF_PERFORM_346_3(ref _MF_LCDATA);
                    }
                }
            }
            // Loads the first byte after the run, which sourcePos already points at.
            this._MF_PERFORM_346_4(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Packs the whole source: each step first checks for a run starting at the current byte,
        /// then writes a lone byte of 32–127 as itself, and sends any other lone byte to the
        /// literal-block packer. Like the unpacking loop, it starts with the first byte read and
        /// sourcePos at 2.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.source[_MF_LCDATA.sourceOffset];
            _MF_LCDATA.sourcePos = 2;
            do {
                // The sourceSize > 1 test keeps a one-byte source from being compared with a byte
                // past its end.
                if (((_MF_LCDATA.sourceSize > 1) 
                            && (_MF_LCDATA.source[(_MF_LCDATA.sourceOffset + (_MF_LCDATA.sourcePos - 1))] 
                            == _MF_LCDATA._MF_LCBLOCK[0]))) {
                    this._MF_PERFORM_346_6(ref _MF_LCDATA);
                }
                else {
                    if (((_MF_LCDATA._MF_LCBLOCK[0] >= 32) 
                                && (_MF_LCDATA._MF_LCBLOCK[0] <= 127))) {
                        this._MF_PERFORM_346_3(ref _MF_LCDATA);
                        this._MF_PERFORM_346_4(ref _MF_LCDATA);
                    }
                    else {
                        this._MF_PERFORM_346_7(ref _MF_LCDATA);
                    }
                }
            }
            while ((_MF_LCDATA.sourcePos <= _MF_LCDATA.sourceSize));
        }
        
        /// <summary>
        /// Returns with no output for an empty source, packs for mode 0, unpacks for mode 1, and
        /// does nothing for any other mode.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((_MF_LCDATA.sourceSize == 0)) {
                return;
            }
            byte _MF_E_1 = _MF_LCDATA.mode;
            if ((_MF_E_1 == 0)) {
                this._MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            else {
                if ((_MF_E_1 == 1)) {
                    this._MF_PERFORM_346_2(ref _MF_LCDATA);
                }
            }
        }
        
        /// <summary>
        /// Sets the working sizes and a target position of 1, runs the chosen mode, then turns the
        /// final targetPos into the count of bytes needed. Example: a 10-byte target whose output
        /// needs 12 bytes ends with targetPos 13, so targetLength becomes 12 and returnCode 1, and
        /// writes that would pass position 10 were skipped.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.sourceSize = _MF_LCDATA.sourceLength;
            _MF_LCDATA.targetSize = _MF_LCDATA.targetLength;
            _MF_LCDATA.targetPos = 1;
            this._MF_PERFORM_346_0(ref _MF_LCDATA);
            _MF_LCDATA.targetPos = (_MF_LCDATA.targetPos - 1);
            if (((_MF_LCDATA.targetPos > _MF_LCDATA.targetSize) 
                        || (_MF_LCDATA.targetPos > _MF_LCDATA.targetLength))) {
                this.returnCode = 1;
            }
            else {
                this.returnCode = 0;
            }
            // targetLength now reports the output length, which can exceed the caller's capacity.
            _MF_LCDATA.targetLength = _MF_LCDATA.targetPos;
            return true;
        }
        
        /// <summary>
        /// Binds source and target to their Reference byte arrays and start indexes, copies the
        /// lengths and mode into a fresh state record, and does the work between ProgramEnter and
        /// ProgramExit, so the exit runs even if an exception is thrown. Values are written back to
        /// the ref parameters only after a normal finish; the result is 0 when the output fit and 1
        /// when it did not.
        /// </summary>
        [CallableAttribute]
        public int gk(Reference source, ref uint sourceLength, Reference target, ref uint targetLength, ref 
                byte mode) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_PROGRAM_ID = default(RunUnitThread);
            try {
                _MF_PROGRAM_ID = Control.ProgramEnter(this);
                // Only the first of these 8 bytes is used, as the current byte.
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PROGRAM_ID, 8);
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                Reference _MF_REF_TEMP_1 = source;
                _MF_LCDATA.source = _MF_REF_TEMP_1.Bytes;
                _MF_LCDATA.sourceOffset = _MF_REF_TEMP_1.Index;
                _MF_REF_TEMP_1 = target;
                _MF_LCDATA.target = _MF_REF_TEMP_1.Bytes;
                _MF_LCDATA.targetOffset = _MF_REF_TEMP_1.Index;
                _MF_LCDATA.sourceLength = sourceLength;
                _MF_LCDATA.targetLength = targetLength;
                _MF_LCDATA.mode = mode;
                this._MF_PERFORM_346_10(ref _MF_LCDATA);
            }
            finally {
                Control.ProgramExit(_MF_PROGRAM_ID);
            }
            // sourceLength and mode go back as passed, while targetLength carries the output
            // length.
            sourceLength = _MF_LCDATA.sourceLength;
            targetLength = _MF_LCDATA.targetLength;
            mode = _MF_LCDATA.mode;
            return this.returnCode;
        }
        
        [SpecialName]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // Zeroes returnCode only on the first call after construction or _MF_CANCEL.
            if ((0 == _MF_FIRST_TIME_1)) {
                _MF_FIRST_TIME_1 = 1;
                this.returnCode = 0;
            }
        }

        public void _MF_CANCEL() {
            // Makes the next gk call run the first-time setup again.
            _MF_FIRST_TIME_1 = 0;
        }

        public CBLDC101() {
            _MF_FIRST_TIME_1 = 0;
        }

        static CBLDC101() {
            // Passes this type's handle to Control.Init once, when the type is first used.
            Control.Init(typeof(CBLDC101).TypeHandle);
        }
    }
}
