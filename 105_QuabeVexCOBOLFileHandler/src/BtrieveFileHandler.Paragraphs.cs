using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// The paragraphs of the Btrieve file handler that its entries perform, its first-call setup
    /// and its literal pool. InvokeBtrieve is a callable file handler: PAR1 is the 2-byte opcode
    /// (x"FA" and the function) and PAR2 the FCD3. Each request becomes a call to the Btrieve
    /// engine (BTRCALL, native), whose status x2b_status gives back.
    /// FCD fields used: 0-1 file status, 5 organization (2 indexed), 7 open mode (128 closed),
    /// 54-55 name length, 88-91 record length, 96-99 maximum record length, 152-155 the
    /// handle (slot + 1), 160 record address, 168 name address.
    /// Working storage (the offsets the given paragraphs already use are kept): 3056-3057 the
    /// last Btrieve status; 3113 1 while the current file is open; 3116 1 while an open
    /// succeeded; 3120-3121 the Btrieve operation; 3122-3123 the file status; 3130 1 when
    /// the status comes from FileStatus (byte-stream call) rather than Btrieve; 3146 the data
    /// length (x4), 3150 the key number, 3152 the current slot; 3275 the file name (64, ended by
    /// NUL), the key buffer of OPEN and CREATE; 3340 16 slots of 129 bytes (+0 1 in use, +1 the
    /// 128-byte position block); 5404 the key buffer (255); 5660 the file specification of
    /// CREATE (16); 6392 and 6648 the request class of each function (84); 7160-7161 the opcode.
    /// </summary>
    public partial class BtrieveFileHandler
    {
        // The Btrieve engine (Windows wbtrv32.dll; the requester of other platforms is mapped to it).
        [DllImport("wbtrv32", EntryPoint = "BTRCALL")]
        private static extern unsafe short BTRCALL(ushort operation, byte* positionBlock, byte* dataBuffer, ref uint dataLength, byte* keyBuffer, byte keyLength, sbyte keyNumber);

        static BtrieveFileHandler()
        {
            // The status characters 84 and 85 read: 38 "0", 320 "1", 321 "2", 322 "4".
            _MF_LITBLOCK = new byte[323];
            _MF_LITBLOCK[38] = (byte)'0';
            _MF_LITBLOCK[320] = (byte)'1';
            _MF_LITBLOCK[321] = (byte)'2';
            _MF_LITBLOCK[322] = (byte)'4';
        }

        private void _MF_INITDAT_0000056A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
                // Request classes of the x"FA" functions: 1 read next, 3 read previous, 6 keyed
                // read or start, 2 write, 4 rewrite, 9 delete, 7 close, 8 unlock, commit and
                // rollback. The table of the other opcodes stays 0 (not supported, 161).
                for (int f = 0x80; f <= 0x86; f++)
                {
                    _MF_WSBLOCK[6392 + f] = 7;
                }
                _MF_WSBLOCK[6392 + 0xF5] = 1;
                _MF_WSBLOCK[6392 + 0xF9] = 3;
                _MF_WSBLOCK[6392 + 0xF6] = 6;
                for (int f = 0xE8; f <= 0xEB; f++)
                {
                    _MF_WSBLOCK[6392 + f] = 6;
                }
                _MF_WSBLOCK[6392 + 0xF3] = 2;
                _MF_WSBLOCK[6392 + 0xF4] = 4;
                _MF_WSBLOCK[6392 + 0xF7] = 9;
                _MF_WSBLOCK[6392 + 0x0E] = 8;
                _MF_WSBLOCK[6392 + 0xDC] = 8;
                _MF_WSBLOCK[6392 + 0xDD] = 8;
            }
        }

        /// <summary>
        /// The dispatcher: one request on the file of the FCD. A request that the file's state does
        /// not allow (not open, or an open of an open file) gets its status from 84; any other
        /// runs its Btrieve operation, and 2 puts the status into the FCD.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_101(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            byte[] fcd = _MF_LCDATA._MF_LINK_PAR2;
            int f = _MF_LCDATA._MF_LNKO_PAR2;
            _MF_WSBLOCK[7160] = _MF_LCDATA._MF_LINK_PAR1[_MF_LCDATA._MF_LNKO_PAR1];
            _MF_WSBLOCK[7161] = _MF_LCDATA._MF_LINK_PAR1[_MF_LCDATA._MF_LNKO_PAR1 + 1];
            _MF_WSBLOCK[3130] = 0;
            _MF_WSBLOCK[3056] = 0;
            _MF_WSBLOCK[3057] = 0;
            byte function = _MF_WSBLOCK[7161];
            int handle = (fcd[f + 152] << 24) + (fcd[f + 153] << 16) + (fcd[f + 154] << 8) + fcd[f + 155];
            bool isOpen = fcd[f + 7] != 128 && handle > 0 && handle <= 16;
            _MF_WSBLOCK[3152] = (byte)(isOpen ? handle - 1 : 0);
            _MF_WSBLOCK[3113] = (byte)(isOpen ? 1 : 0);
            if (_MF_WSBLOCK[7160] == 250 && function <= 3)
            {
                if (isOpen)
                {
                    // OPEN of a file that is open: "41".
                    _MF_WSBLOCK[3122] = (byte)'4';
                    _MF_WSBLOCK[3123] = (byte)'1';
                    fcd[f] = _MF_WSBLOCK[3122];
                    fcd[f + 1] = _MF_WSBLOCK[3123];
                    return false;
                }
                return _MF_PERFORM_1386_102(function, ref _MF_LCDATA);
            }
            if (!isOpen)
            {
                _MF_WSBLOCK[3122] = (byte)'9';
                _MF_PERFORM_1386_84(ref _MF_LCDATA);
                fcd[f] = _MF_WSBLOCK[3122];
                fcd[f + 1] = _MF_WSBLOCK[3123];
                return false;
            }
            Reference record = Reference.GetReference((long)Comp5.Load64bitU(fcd, f + 160, 8), 0, this);
            int recordLength = (fcd[f + 88] << 24) + (fcd[f + 89] << 16) + (fcd[f + 90] << 8) + fcd[f + 91];
            int maximumLength = (fcd[f + 96] << 24) + (fcd[f + 97] << 16) + (fcd[f + 98] << 8) + fcd[f + 99];
            bool keyed = fcd[f + 5] == 2;
            int slot = 3340 + _MF_WSBLOCK[3152] * 129;
            Comp5.Store32bit(maximumLength, _MF_WSBLOCK, 3146);
            _MF_WSBLOCK[3150] = 0;
            int operation;
            switch (_MF_WSBLOCK[7160] == 250 ? _MF_WSBLOCK[6392 + function] : (byte)0)
            {
                case 7:
                    _MF_PERFORM_1386_90(ref _MF_LCDATA);
                    fcd[f + 7] = 128;
                    Array.Clear(fcd, f + 152, 4);
                    _MF_PERFORM_1386_2(ref _MF_LCDATA);
                    return false;
                case 8:
                    // UNLOCK, COMMIT and ROLLBACK: the locks of the file are let go.
                    _MF_PERFORM_1386_34(ref _MF_LCDATA);
                    _MF_PERFORM_1386_2(ref _MF_LCDATA);
                    return false;
                case 1:
                    // Next and previous: a GET on key 0 of an indexed file, else a STEP; the first
                    // one after the open starts at the first (last) record.
                    operation = _MF_WSBLOCK[slot] == 1 ? (keyed ? 12 : 33) : (keyed ? 6 : 24);
                    break;
                case 3:
                    operation = _MF_WSBLOCK[slot] == 1 ? (keyed ? 13 : 34) : (keyed ? 7 : 35);
                    break;
                case 6:
                    // Keyed read and START: key 0, its value at the start of the record area.
                    Buffer.BlockCopy(record.Bytes, record.Index, _MF_WSBLOCK, 5404, Math.Min(255, maximumLength));
                    operation = function == 0xEA ? 8 : function == 0xEB || function == 0xE8 ? 9 : 5;
                    if (function != 0xF6)
                    {
                        operation += 50;
                    }
                    break;
                case 2:
                    operation = 2;
                    Comp5.Store32bit(recordLength, _MF_WSBLOCK, 3146);
                    break;
                case 4:
                    operation = 3;
                    Comp5.Store32bit(recordLength, _MF_WSBLOCK, 3146);
                    break;
                case 9:
                    operation = 4;
                    break;
                default:
                    _MF_WSBLOCK[3122] = (byte)'9';
                    _MF_WSBLOCK[3123] = 161;
                    fcd[f] = _MF_WSBLOCK[3122];
                    fcd[f + 1] = _MF_WSBLOCK[3123];
                    return false;
            }
            _MF_WSBLOCK[3120] = (byte)(operation >> 8);
            _MF_WSBLOCK[3121] = (byte)operation;
            if (!_MF_PERFORM_1386_1(ref _MF_LCDATA) && operation != 2 && operation != 3)
            {
                // The next sequential read goes on from this record.
                _MF_WSBLOCK[slot] = 2;
                if (operation < 50)
                {
                    int length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 3146, 4);
                    fcd[f + 88] = (byte)(length >> 24);
                    fcd[f + 89] = (byte)(length >> 16);
                    fcd[f + 90] = (byte)(length >> 8);
                    fcd[f + 91] = (byte)length;
                }
            }
            _MF_PERFORM_1386_2(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// OPEN (function 0 input, 1 output, 2 i-o, 3 extend) of the file the FCD names into a free
        /// slot: output creates the file (35), i-o and extend create it when it is missing (56),
        /// input opens it only (69). The slot goes into the FCD handle.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_102(byte function, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            byte[] fcd = _MF_LCDATA._MF_LINK_PAR2;
            int f = _MF_LCDATA._MF_LNKO_PAR2;
            int free = 0;
            while (free < 16 && _MF_WSBLOCK[3340 + free * 129] != 0)
            {
                free++;
            }
            if (free == 16)
            {
                // No slot left: too many files open, 9/014.
                _MF_WSBLOCK[3122] = (byte)'9';
                _MF_WSBLOCK[3123] = 14;
                fcd[f] = _MF_WSBLOCK[3122];
                fcd[f + 1] = _MF_WSBLOCK[3123];
                return false;
            }
            _MF_WSBLOCK[3152] = (byte)free;
            Reference name = Reference.GetReference((long)Comp5.Load64bitU(fcd, f + 168, 8), 0, this);
            int nameLength = Math.Min(64, (fcd[f + 54] << 8) + fcd[f + 55]);
            Array.Clear(_MF_WSBLOCK, 3275, 65);
            Buffer.BlockCopy(name.Bytes, name.Index, _MF_WSBLOCK, 3275, nameLength);
            bool opened = function == 1 ? _MF_PERFORM_1386_35(ref _MF_LCDATA)
                : function == 0 ? _MF_PERFORM_1386_69(ref _MF_LCDATA)
                : _MF_PERFORM_1386_56(ref _MF_LCDATA);
            if (opened)
            {
                _MF_WSBLOCK[3340 + free * 129] = 1;
                _MF_WSBLOCK[3116] = 1;
                fcd[f + 7] = function;
                fcd[f + 152] = 0;
                fcd[f + 153] = 0;
                fcd[f + 154] = 0;
                fcd[f + 155] = (byte)(free + 1);
            }
            _MF_PERFORM_1386_2(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// The Btrieve call: the operation at 3120-3121 on the current slot's position block, the
        /// record area as data buffer (length at 3146), the name at 3275 as key buffer for OPEN (0)
        /// and CREATE (14, data: the file specification at 5660), else the key buffer at 5404, key
        /// number at 3150. The status goes to 3056-3057; true when it is not 0. When the engine
        /// cannot be loaded the status is 20, the one Btrieve gives when it is not running.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private unsafe bool _MF_PERFORM_1386_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            ushort operation = (ushort)((_MF_WSBLOCK[3120] << 8) + _MF_WSBLOCK[3121]);
            uint dataLength = Comp5.Load32bitU(_MF_WSBLOCK, 3146, 4);
            int keyOffset = operation == 0 || operation == 14 ? 3275 : 5404;
            byte[] data = _MF_WSBLOCK;
            int dataOffset = 5660;
            if (operation != 14 && _MF_LCDATA._MF_LINK_PAR2 != null)
            {
                Reference record = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LINK_PAR2, _MF_LCDATA._MF_LNKO_PAR2 + 160, 8), 0, this);
                data = record.Bytes;
                dataOffset = record.Index;
            }
            short status;
            try
            {
                fixed (byte* ws = _MF_WSBLOCK)
                fixed (byte* buffer = data)
                {
                    status = BTRCALL(operation, ws + 3341 + _MF_WSBLOCK[3152] * 129, buffer + dataOffset, ref dataLength, ws + keyOffset, 255, (sbyte)_MF_WSBLOCK[3150]);
                }
            }
            catch (DllNotFoundException)
            {
                status = 20;
            }
            catch (EntryPointNotFoundException)
            {
                status = 20;
            }
            Comp5.Store32bit((int)dataLength, _MF_WSBLOCK, 3146);
            _MF_WSBLOCK[3056] = (byte)(status >> 8);
            _MF_WSBLOCK[3057] = (byte)status;
            return status != 0;
        }

        /// <summary>
        /// The file status of the request into the FCD: from FileStatus when 3130 is set (a
        /// byte-stream call failed), else from the Btrieve status: 0 "00", 4 "23" (no such key),
        /// 5 "22" (duplicate key), 9 "10" (end of file), 12 "35" (no such file), 84 and 85 "9/068"
        /// and "9/065" (record and file locked), any other "30" (x2b_status gives the Btrieve
        /// status).
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[3130] == 1)
            {
                _MF_WSBLOCK[3122] = (byte)(FileStatus >> 8);
                _MF_WSBLOCK[3123] = (byte)FileStatus;
            }
            else
            {
                switch ((_MF_WSBLOCK[3056] << 8) + _MF_WSBLOCK[3057])
                {
                    case 0: _MF_WSBLOCK[3122] = (byte)'0'; _MF_WSBLOCK[3123] = (byte)'0'; break;
                    case 4: _MF_WSBLOCK[3122] = (byte)'2'; _MF_WSBLOCK[3123] = (byte)'3'; break;
                    case 5: _MF_WSBLOCK[3122] = (byte)'2'; _MF_WSBLOCK[3123] = (byte)'2'; break;
                    case 9: _MF_WSBLOCK[3122] = (byte)'1'; _MF_WSBLOCK[3123] = (byte)'0'; break;
                    case 12: _MF_WSBLOCK[3122] = (byte)'3'; _MF_WSBLOCK[3123] = (byte)'5'; break;
                    case 84: _MF_WSBLOCK[3122] = (byte)'9'; _MF_WSBLOCK[3123] = 68; break;
                    case 85: _MF_WSBLOCK[3122] = (byte)'9'; _MF_WSBLOCK[3123] = 65; break;
                    default: _MF_WSBLOCK[3122] = (byte)'3'; _MF_WSBLOCK[3123] = (byte)'0'; break;
                }
            }
            if (_MF_LCDATA._MF_LINK_PAR2 != null)
            {
                _MF_LCDATA._MF_LINK_PAR2[_MF_LCDATA._MF_LNKO_PAR2] = _MF_WSBLOCK[3122];
                _MF_LCDATA._MF_LINK_PAR2[_MF_LCDATA._MF_LNKO_PAR2 + 1] = _MF_WSBLOCK[3123];
            }
        }

        /// <summary>CLOSE (Btrieve 1) of the current slot, which is then free.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_32(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3120] = 0;
            _MF_WSBLOCK[3121] = 1;
            Comp5.Store32bit(0, _MF_WSBLOCK, 3146);
            _MF_PERFORM_1386_1(ref _MF_LCDATA);
            Array.Clear(_MF_WSBLOCK, 3340 + _MF_WSBLOCK[3152] * 129, 129);
        }

        /// <summary>UNLOCK (Btrieve 27, key number -2: every record lock); true when it worked.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_34(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3120] = 0;
            _MF_WSBLOCK[3121] = 27;
            _MF_WSBLOCK[3150] = unchecked((byte)-2);
            Comp5.Store32bit(0, _MF_WSBLOCK, 3146);
            bool failed = _MF_PERFORM_1386_1(ref _MF_LCDATA);
            _MF_WSBLOCK[3150] = 0;
            return !failed;
        }

        /// <summary>
        /// CREATE (Btrieve 14) of the file named at 3275, from the file specification at 5660: the
        /// FCD's maximum record length, 4096-byte pages, no index; then OPEN (69). True when both
        /// worked.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_35(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            byte[] fcd = _MF_LCDATA._MF_LINK_PAR2;
            int f = _MF_LCDATA._MF_LNKO_PAR2;
            Array.Clear(_MF_WSBLOCK, 5660, 16);
            _MF_WSBLOCK[5660] = fcd[f + 99];
            _MF_WSBLOCK[5661] = fcd[f + 98];
            _MF_WSBLOCK[5663] = 16;
            _MF_WSBLOCK[3120] = 0;
            _MF_WSBLOCK[3121] = 14;
            _MF_WSBLOCK[3150] = 0;
            Comp5.Store32bit(16, _MF_WSBLOCK, 3146);
            if (_MF_PERFORM_1386_1(ref _MF_LCDATA))
            {
                return false;
            }
            return _MF_PERFORM_1386_69(ref _MF_LCDATA);
        }

        /// <summary>OPEN (Btrieve 0, normal mode) of the file named at 3275 into the current slot; true when it worked.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_69(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3120] = 0;
            _MF_WSBLOCK[3121] = 0;
            _MF_WSBLOCK[3150] = 0;
            Comp5.Store32bit(0, _MF_WSBLOCK, 3146);
            return !_MF_PERFORM_1386_1(ref _MF_LCDATA);
        }

        /// <summary>BTRV_CLOSE: every open slot is closed, then the engine is stopped (Btrieve 25).</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_100(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            for (int slot = 0; slot < 16; slot++)
            {
                if (_MF_WSBLOCK[3340 + slot * 129] != 0)
                {
                    _MF_WSBLOCK[3152] = (byte)slot;
                    _MF_PERFORM_1386_32(ref _MF_LCDATA);
                }
            }
            _MF_WSBLOCK[3152] = 0;
            _MF_WSBLOCK[3120] = 0;
            _MF_WSBLOCK[3121] = 25;
            Comp5.Store32bit(0, _MF_WSBLOCK, 3146);
            _MF_PERFORM_1386_1(ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = (_MF_WSBLOCK[3056] << 8) + _MF_WSBLOCK[3057];
        }
    }
}
