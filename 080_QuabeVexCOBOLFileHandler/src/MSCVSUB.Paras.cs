using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class MSCVSUB
    {
        // MSCVSUB reads the records of a file written in another layout, one record a call, into
        // the record area of an FCD. Its areas: 1 the option block (+10 quiet, +21 counter shown,
        // +41 the header kind), 2 the file's FCD (+5 the record layout: 1 length-prefixed, 2 with
        // line control, 3 fixed), 3 the FCD the record goes to (+88/+92/+96 lengths, +144 the
        // record number, +160 the record area). Working storage: 0 the record count, 45 the
        // handle, 53 the length and 57 the offset of a read (61 its low half), 65 the end of the
        // file, 160..163 the open and read flags, 44 set at the end of the data.
        // No program in the repo calls it; the entry is the one 105's copy (MSCVSUB.cs) names.

        /// <summary>
        /// Reads the length at 53 (55 holds its low half) from the offset at 57 into the record
        /// area, and moves the offset on by that length. A failed read ends the data with status
        /// "30" in area 3 and stops the call.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            _MF_ADDR[53] = 0;
            _MF_ADDR[54] = 0;
            _MF_6_RETCODE = ByteStreamAPI.CBL_READ_FILE(new Reference(_MF_ADDR, 45, 4, -1744830464), new Reference(_MF_ADDR, 57, 8, -1744830464), new Reference(_MF_ADDR, 53, 4, 168345603), ref _MF_ADDR[162], new Reference(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, 1, -1744830464));
            if (_MF_6_RETCODE != 0)
            {
                _MF_ADDR[44] = 1;
                _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3] = 51;
                _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 1] = 48;
                return true;
            }
            int position = (_MF_ADDR[61] << 24 | _MF_ADDR[62] << 16 | _MF_ADDR[63] << 8 | _MF_ADDR[64]) + (_MF_ADDR[55] << 8 | _MF_ADDR[56]);
            _MF_ADDR[64] = (byte)position;
            _MF_ADDR[63] = (byte)(position >> 8);
            _MF_ADDR[62] = (byte)(position >> 16);
            _MF_ADDR[61] = (byte)(position >> 24);
            return false;
        }

        /// <summary>
        /// A record was found (its length at 55): it is counted at 0, the counter is shown
        /// (346_10), and a record longer than area 3
        /// allows (+96) stops the call with status "44".
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_ADDR, 0, 8) + 1, _MF_ADDR, 0);
            _MF_PERFORM_346_10(ref _MF_LCDATA);
            uint longest = (uint)(_MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 96] << 24 | _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 97] << 16 | _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 98] << 8 | _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 99]);
            if ((uint)(_MF_ADDR[55] << 8 | _MF_ADDR[56]) > longest)
            {
                _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3] = 52;
                _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 1] = 52;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Header kind 3: the file starts with a header record, a marker byte 3 and its length
        /// (346_19 steps over it).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            return _MF_PERFORM_346_19(ref _MF_LCDATA);
        }

        /// <summary>
        /// Header kind 1: a file that starts with the 2-byte mark of literal 11 has a header of
        /// that mark and its 2-byte length; the records start after it. Any other start is a
        /// record, and the offset goes back to it.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_ADDR, 55, _MF_LITBLOCK, 15, 2);
            if (_MF_PERFORM_346_4(ref _MF_LCDATA))
                return true;
            if (MatchesLiteral11(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5))
            {
                if (_MF_PERFORM_346_4(ref _MF_LCDATA))
                    return true;
                int position = (_MF_ADDR[61] << 24 | _MF_ADDR[62] << 16 | _MF_ADDR[63] << 8 | _MF_ADDR[64]) + (_MF_LCDATA._MF_ADDR_5[_MF_LCDATA._MF_ADDO_5] << 8 | _MF_LCDATA._MF_ADDR_5[_MF_LCDATA._MF_ADDO_5 + 1]);
                _MF_ADDR[64] = (byte)position;
                _MF_ADDR[63] = (byte)(position >> 8);
                _MF_ADDR[62] = (byte)(position >> 16);
                _MF_ADDR[61] = (byte)(position >> 24);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_ADDR, 61, _MF_LITBLOCK, 29, 4);
            }
            return false;
        }

        /// <summary>
        /// Entry for program MSCVSUB: the option block, the file's FCD and the FCD that takes the
        /// record. The first call opens the file named in the file's FCD (+168, length +54),
        /// takes its size (346_3), makes the record area as long as the records (346_5) and steps
        /// over the header (346_6); each call then reads the next record (346_9). Area 3's status
        /// is "00" for a record and "10" at the end, when the file is closed again.
        /// </summary>
        [Callable]
        public int bbr(Reference options, Reference file, Reference record)
        {
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                _MF_LCDATA._MF_ADDR_1 = options.Bytes; _MF_LCDATA._MF_ADDO_1 = options.Index;
                _MF_LCDATA._MF_ADDR_2 = file.Bytes; _MF_LCDATA._MF_ADDO_2 = file.Index;
                _MF_LCDATA._MF_ADDR_3 = record.Bytes; _MF_LCDATA._MF_ADDO_3 = record.Index;
                byte[] _MF_ADDR = _MF_WSBLOCK;
                _MF_6_RETCODE = 0;
                record.Bytes[record.Index] = 48;
                record.Bytes[record.Index + 1] = 48;
                if (Alphanumeric.CompareAlphaToAllAlpha(_MF_ADDR, 45, _MF_LITBLOCK, 29, 4, 1) == 0 || _MF_ADDR[45] == 32)
                {
                    int nameLength = file.Bytes[file.Index + 54] << 8 | file.Bytes[file.Index + 55];
                    Reference name = Reference.GetReference((long)Comp5.Load64bitU(file.Bytes, file.Index + 168, 8), 0, this);
                    Alphanumeric.InitBlock(_MF_ADDR, 164, (byte)32, 56);
                    byte[] fileName = new byte[nameLength + 1];
                    System.Buffer.BlockCopy(name.Bytes, name.Index, fileName, 0, nameLength);
                    _MF_6_RETCODE = ByteStreamAPI.CBL_OPEN_FILE(new Reference(fileName, 0, nameLength + 1), ref _MF_ADDR[160], ref _MF_ADDR[163], ref _MF_ADDR[162], new Reference(_MF_ADDR, 45, 4, -1744830464));
                    if (_MF_6_RETCODE != 0)
                    {
                        record.Bytes[record.Index] = 51;
                        record.Bytes[record.Index + 1] = 53;
                        return _MF_6_RETCODE;
                    }
                    _MF_ADDR[44] = 0;
                    Comp5.Store64bit(0L, _MF_ADDR, 0);
                    Alphanumeric.CopyBlock(_MF_ADDR, 57, _MF_LITBLOCK, 29, 4);
                    Alphanumeric.CopyBlock(_MF_ADDR, 61, _MF_LITBLOCK, 29, 4);
                    _MF_PERFORM_346_3(ref _MF_LCDATA);
                    Reference area = Reference.GetReference((long)Comp5.Load64bitU(record.Bytes, record.Index + 160, 8), 0, this);
                    _MF_LCDATA._MF_ADDR_5 = area.Bytes; _MF_LCDATA._MF_ADDO_5 = area.Index;
                    // 346_5 takes the length from the record area's first two bytes.
                    _MF_LCDATA._MF_ADDR_5[_MF_LCDATA._MF_ADDO_5] = record.Bytes[record.Index + 98];
                    _MF_LCDATA._MF_ADDR_5[_MF_LCDATA._MF_ADDO_5 + 1] = record.Bytes[record.Index + 99];
                    _MF_PERFORM_346_5(ref _MF_LCDATA);
                    Alphanumeric.CopyBlock(_MF_ADDR, 57, _MF_LITBLOCK, 29, 4);
                    if (_MF_PERFORM_346_6(ref _MF_LCDATA))
                        return _MF_6_RETCODE;
                }
                Reference current = Reference.GetReference((long)Comp5.Load64bitU(record.Bytes, record.Index + 160, 8), 0, this);
                _MF_LCDATA._MF_ADDR_5 = current.Bytes; _MF_LCDATA._MF_ADDO_5 = current.Index;
                if (_MF_ADDR[44] == 0 && _MF_PERFORM_346_9(ref _MF_LCDATA))
                    return _MF_6_RETCODE;
                if (_MF_ADDR[44] == 1)
                {
                    record.Bytes[record.Index] = 49;
                    record.Bytes[record.Index + 1] = 48;
                    _MF_6_RETCODE = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_ADDR, 45, 4, -1744830464));
                    Alphanumeric.CopyBlock(_MF_ADDR, 45, _MF_LITBLOCK, 29, 4);
                }
            }
            finally
            {
                Control.ProgramExit(thread);
            }
            return _MF_6_RETCODE;
        }

        /// <summary>
        /// The literal pool. 0: the counter's edit picture Z(9)9 and 2 its edit characters; 5
        /// the shortest record (5); 9 the value 1 (the one-byte reads, the message set, the
        /// first CBL_XD0 function); 11 the header mark of header kind 1; 15 the value 2 (a
        /// 2-byte length word); 17 x"FFFF", the end mark of a length-prefixed file; 29 a 4-byte
        /// zero (the start offset); 33 the value 3 (the marker and its length); 55 a 2-byte zero;
        /// 83 the text shown when the message file cannot be read, 118 its length (35); 124 the
        /// open and read flags (read access, the size query, a plain read, deny none);
        /// 128/136 the message file's name and extension; 140 the longest message (280).
        /// </summary>
        static MSCVSUB()
        {
            _MF_LITBLOCK = new byte[142];
            _MF_LITBLOCK[0] = 0x68; _MF_LITBLOCK[1] = 0x40;
            _MF_LITBLOCK[2] = (byte)'.'; _MF_LITBLOCK[3] = (byte)',';
            _MF_LITBLOCK[6] = 5;
            _MF_LITBLOCK[10] = 1;
            _MF_LITBLOCK[11] = (byte)'M'; _MF_LITBLOCK[12] = (byte)'S';
            _MF_LITBLOCK[16] = 2;
            _MF_LITBLOCK[17] = 0xFF; _MF_LITBLOCK[18] = 0xFF;
            _MF_LITBLOCK[34] = 3;
            System.Text.Encoding.ASCII.GetBytes(" Message not found in the catalogue").CopyTo(_MF_LITBLOCK, 83);
            _MF_LITBLOCK[119] = 35;
            _MF_LITBLOCK[124] = 1; _MF_LITBLOCK[125] = 128; _MF_LITBLOCK[127] = 3;
            System.Text.Encoding.ASCII.GetBytes("mscvsub msg ").CopyTo(_MF_LITBLOCK, 128);
            _MF_LITBLOCK[140] = 0x01; _MF_LITBLOCK[141] = 0x18;
        }
    }
}
