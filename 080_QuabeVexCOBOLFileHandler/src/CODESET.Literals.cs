using System;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.FileHandler {
    public partial class CODESET: QuabeVex.COBOL.Program.IObjectControl {

        /// <summary>
        /// Literal pool. 0-3: the CCSID flags that functions 6 and 7 pass at 64 (2, the mixed
        /// single/double-byte mode that functions 0 and 1 use too). 4: shift-in (0x0F) and 5:
        /// shift-out (0x0E), written around double-byte runs. 6-9: the big-endian length 2 of one
        /// double-byte character for MFTRNSDT. 10-41 are not read by any paragraph. From 42 on,
        /// the 512-byte tables that _MF_INITDAT copies to working storage 24 onward: each is 256
        /// bytes EBCDIC to ASCII (functions 0 and 4) followed by 256 bytes ASCII to EBCDIC
        /// (functions 1 and 5). Only the first table, code page 037 against ISO-8859-1, is worked
        /// out; the other table slots are left zero.
        /// </summary>
        static CODESET() {
            byte[] _MF_LIT = new byte[20010];
            _MF_LIT[3] = 2;
            _MF_LIT[4] = 15;
            _MF_LIT[5] = 14;
            _MF_LIT[9] = 2;
            byte[] _MF_E2A = {
                0x00, 0x01, 0x02, 0x03, 0x9C, 0x09, 0x86, 0x7F, 0x97, 0x8D, 0x8E, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F,
                0x10, 0x11, 0x12, 0x13, 0x9D, 0x85, 0x08, 0x87, 0x18, 0x19, 0x92, 0x8F, 0x1C, 0x1D, 0x1E, 0x1F,
                0x80, 0x81, 0x82, 0x83, 0x84, 0x0A, 0x17, 0x1B, 0x88, 0x89, 0x8A, 0x8B, 0x8C, 0x05, 0x06, 0x07,
                0x90, 0x91, 0x16, 0x93, 0x94, 0x95, 0x96, 0x04, 0x98, 0x99, 0x9A, 0x9B, 0x14, 0x15, 0x9E, 0x1A,
                0x20, 0xA0, 0xE2, 0xE4, 0xE0, 0xE1, 0xE3, 0xE5, 0xE7, 0xF1, 0xA2, 0x2E, 0x3C, 0x28, 0x2B, 0x7C,
                0x26, 0xE9, 0xEA, 0xEB, 0xE8, 0xED, 0xEE, 0xEF, 0xEC, 0xDF, 0x21, 0x24, 0x2A, 0x29, 0x3B, 0xAC,
                0x2D, 0x2F, 0xC2, 0xC4, 0xC0, 0xC1, 0xC3, 0xC5, 0xC7, 0xD1, 0xA6, 0x2C, 0x25, 0x5F, 0x3E, 0x3F,
                0xF8, 0xC9, 0xCA, 0xCB, 0xC8, 0xCD, 0xCE, 0xCF, 0xCC, 0x60, 0x3A, 0x23, 0x40, 0x27, 0x3D, 0x22,
                0xD8, 0x61, 0x62, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68, 0x69, 0xAB, 0xBB, 0xF0, 0xFD, 0xFE, 0xB1,
                0xB0, 0x6A, 0x6B, 0x6C, 0x6D, 0x6E, 0x6F, 0x70, 0x71, 0x72, 0xAA, 0xBA, 0xE6, 0xB8, 0xC6, 0xA4,
                0xB5, 0x7E, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7A, 0xA1, 0xBF, 0xD0, 0xDD, 0xDE, 0xAE,
                0x5E, 0xA3, 0xA5, 0xB7, 0xA9, 0xA7, 0xB6, 0xBC, 0xBD, 0xBE, 0x5B, 0x5D, 0xAF, 0xA8, 0xB4, 0xD7,
                0x7B, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0xAD, 0xF4, 0xF6, 0xF2, 0xF3, 0xF5,
                0x7D, 0x4A, 0x4B, 0x4C, 0x4D, 0x4E, 0x4F, 0x50, 0x51, 0x52, 0xB9, 0xFB, 0xFC, 0xF9, 0xFA, 0xFF,
                0x5C, 0xF7, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5A, 0xB2, 0xD4, 0xD6, 0xD2, 0xD3, 0xD5,
                0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0xB3, 0xDB, 0xDC, 0xD9, 0xDA, 0x9F
            };
            for (int _MF_i = 0; _MF_i < 256; _MF_i++) {
                _MF_LIT[42 + _MF_i] = _MF_E2A[_MF_i];
                _MF_LIT[42 + 256 + _MF_E2A[_MF_i]] = (byte)_MF_i;
            }
            _MF_LITBLOCK = _MF_LIT;
        }

        /// <summary>
        /// Chooses the conversion once per run unit (or again after CODESET_RESET). The code set
        /// comes from CODESET_SET_MAPPING (10 bytes already at local 0) or else from the MFCODESET
        /// environment variable; it ends at the first space or zero byte, and its last four digits
        /// give the value, as MFTRNSDT reads it. The four double-byte code sets that MFTRNSDT
        /// knows (81, 82, 86 and 886) select mode 2, where shift-out runs go through MFTRNSDT;
        /// every other value selects mode 1, single bytes through the table. The table pointer
        /// at working storage 8 addresses the first table (slot 1), the only one worked out.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            if (_MF_ws_MAPPING_FLAG == 0) {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)32, 10);
                QuabeVex.COBOL.Program.EnvVar.SetName("MFCODESET", this);
                string _MF_value = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
                if (!QuabeVex.COBOL.Program.EnvVar.IsOnException(this)) {
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(_MF_LCDATA._MF_LCBLOCK, 0, 10, _MF_value, this);
                }
            }
            _MF_LCDATA.LEN_0001C3D1 = 0;
            while (_MF_LCDATA.LEN_0001C3D1 < 10
                && _MF_LCDATA._MF_LCBLOCK[(int)_MF_LCDATA.LEN_0001C3D1] != 32
                && _MF_LCDATA._MF_LCBLOCK[(int)_MF_LCDATA.LEN_0001C3D1] != 0) {
                _MF_LCDATA.LEN_0001C3D1 = _MF_LCDATA.LEN_0001C3D1 + 1;
            }
            _MF_LCDATA.CODEPAGE_0001C79A = 0;
            for (uint _MF_pos = _MF_LCDATA.LEN_0001C3D1 > 4 ? _MF_LCDATA.LEN_0001C3D1 - 4 : 0; _MF_pos < _MF_LCDATA.LEN_0001C3D1; _MF_pos++) {
                byte _MF_digit = _MF_LCDATA._MF_LCBLOCK[(int)_MF_pos];
                if (_MF_digit >= 48 && _MF_digit <= 57) {
                    _MF_LCDATA.CODEPAGE_0001C79A = _MF_LCDATA.CODEPAGE_0001C79A * 10 + (uint)(_MF_digit - 48);
                }
            }
            _MF_LCDATA.CIDX_0001C2E0 = 1;
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WS, 24 + ((int)_MF_LCDATA.CIDX_0001C2E0 - 1) * 512, 0, this), _MF_WS, 8);
            switch (_MF_LCDATA.CODEPAGE_0001C79A) {
                case 81:
                case 82:
                case 86:
                case 886:
                    _MF_ws_CODESET_MODE = 2;
                    if (_MF_ws_MAPPING_FLAG != 0) {
                        if (_MF_CIPTR_7 is null) {
                            _MF_CIPTR_7 = QuabeVex.COBOL.Program.Control.Load(typeof(MFTRNSDT).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this);
                        }
                        _MF_LCDATA._MF_inline = ((MFTRNSDT)(object)_MF_CIPTR_7).SET_MAPPING(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 10, -1744830464));
                    }
                    break;
                default:
                    _MF_ws_CODESET_MODE = 1;
                    break;
            }
            _MF_LCDATA._MF_inline = 0;
        }

        /// <summary>
        /// Function 4: the whole buffer is double-byte EBCDIC with no shift codes; MFTRNSDT
        /// converts all of it in place (mode 4).
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_LCDATA._MF_LCBLOCK[40+3] = (byte)_MF_LCDATA._MF_var_LEN;
            _MF_LCDATA._MF_LCBLOCK[40+2] = (byte)(_MF_LCDATA._MF_var_LEN >> 8);
            _MF_LCDATA._MF_LCBLOCK[40+1] = (byte)(_MF_LCDATA._MF_var_LEN >> 16);
            _MF_LCDATA._MF_LCBLOCK[40+0] = (byte)(_MF_LCDATA._MF_var_LEN >> 24);
            if (_MF_CIPTR_3 is null) {
                _MF_CIPTR_3 = QuabeVex.COBOL.Program.Control.Load(typeof(MFTRNSDT).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this);
            }
            MFTRNSDT _MF_translator = (MFTRNSDT)(object)_MF_CIPTR_3;
            _MF_LCDATA._MF_inline = _MF_translator.MFTRNSDT_ENTRY(ref _MF_LCDATA._MF_var_TRANS_MODE, (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 40, 4, 168345603)), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, (int)_MF_LCDATA._MF_var_LEN, -1744830464)));
        }

        /// <summary>
        /// Function 5: the whole buffer is double-byte data going to EBCDIC; MFTRNSDT converts
        /// all of it in place (mode 5).
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_LCDATA._MF_LCBLOCK[40+3] = (byte)_MF_LCDATA._MF_var_LEN;
            _MF_LCDATA._MF_LCBLOCK[40+2] = (byte)(_MF_LCDATA._MF_var_LEN >> 8);
            _MF_LCDATA._MF_LCBLOCK[40+1] = (byte)(_MF_LCDATA._MF_var_LEN >> 16);
            _MF_LCDATA._MF_LCBLOCK[40+0] = (byte)(_MF_LCDATA._MF_var_LEN >> 24);
            if (_MF_CIPTR_4 is null) {
                _MF_CIPTR_4 = QuabeVex.COBOL.Program.Control.Load(typeof(MFTRNSDT).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this);
            }
            MFTRNSDT _MF_translator = (MFTRNSDT)(object)_MF_CIPTR_4;
            _MF_LCDATA._MF_inline = _MF_translator.MFTRNSDT_ENTRY(ref _MF_LCDATA._MF_var_TRANS_MODE, (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 40, 4, 168345603)), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, (int)_MF_LCDATA._MF_var_LEN, -1744830464)));
        }
    }
}
