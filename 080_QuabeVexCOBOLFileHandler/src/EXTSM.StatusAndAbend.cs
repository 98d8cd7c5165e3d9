/*
 * Checks I/O status and raises abends, and sizes and moves records between buffers, with all state
 * kept at fixed offsets of the shared _MF_WSBLOCK working storage. Those offsets include the
 * two-byte status at 13476, the 1-based slot index at 13488, the record length at 13800, the
 * scratch counts at 692 and 696, and a big-endian 32-bit return code at 284920. The read path goes
 * through _208, which takes bytes from the adp staging buffer at read position 13864 up to fill
 * count 13868 and calls _225 to refill it when a record crosses the end. The record path goes
 * through _184, which sizes a record with _163, copies it into adc, pads it with _77, prefixes it
 * with _164 and writes the final length back into the acm header.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Stores 55 at 284880 and marks link bytes 81 or 141 according to the two-byte code at
        /// 1088, then runs _167 and turns its return code at 284920 into either a status value or
        /// an MFJXABND call.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_346_203(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            Comp5.Store32bit(((int)(55)), _MF_WS, 284880);
            // Only one of the two link updates runs: byte 81 is set to 114 when 1088 matches
            // literal 290, and bit 64 of byte 141 is set when it matches literal 58.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 1088, _MF_LITBLOCK, 290, 2) == 0))
            {
                _MF_LCDATA._MF_LINK_jseb[(_MF_LCDATA._MF_LNKO_jseb + 81)] = 114;
            }
            else
            {
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 1088, _MF_LITBLOCK, 58, 2) == 0))
                {
                    // OR-ing the bit in again would change nothing, so the test only skips a
                    // redundant write and leaves the other bits of byte 141 intact.
                    if ((0 == (_MF_LCDATA._MF_LINK_jseb[(_MF_LCDATA._MF_LNKO_jseb + 141)] & 64)))
                    {
                        _MF_LCDATA._MF_LINK_jseb[(_MF_LCDATA._MF_LNKO_jseb + 141)] = ((byte)((_MF_LCDATA._MF_LINK_jseb[(_MF_LCDATA._MF_LNKO_jseb + 141)] 
                                    | 64)));
                    }
                }
            }
            _MF_PERFORM_346_167(ref _MF_LCDATA);
            // The four bytes are read big-endian, with the first byte sign-extended through sbyte;
            // bytes 00 00 27 42 give 10050, and zero returns with status and return code
            // untouched.
            if (((((((((sbyte)(_MF_WS[284920])) << 8) + _MF_WS[284921]) << 8) + _MF_WS[284922]) << 8) + _MF_WS[284923]) == 0)
            {
                return;
            }
            else
            {
                if (((((((((sbyte)(_MF_WS[284920])) << 8) + _MF_WS[284921]) << 8) + _MF_WS[284922]) << 8) + _MF_WS[284923])
                            == 10050)
                {
                    // Code 10050 does not abend; it only puts literal 367 into the status field.
                    Alphanumeric.CopyBlock(_MF_WS, 13476, _MF_LITBLOCK, 367, 2);
                }
                else
                {
                    if (((((((((sbyte)(_MF_WS[284920])) << 8) + _MF_WS[284921]) << 8) + _MF_WS[284922]) << 8) + _MF_WS[284923])
                                == 10051)
                    {
                        // MFJXABND gets 1 and 1571 for code 10051, and 1 and 2323 for any other
                        // nonzero code; its result replaces the return code.
                        int status = ((int)(Control.Call(_MF_NESTED_1, ((System.UInt32)(0)), "MFJXABND", new object[] { ((System.UInt32)(1)), ((System.UInt32)(1571)) }, this)));
                        // The result is written back most significant byte first at 284920, so
                        // later big-endian reads of this field see the same integer.
                        _MF_WS[284923] = ((byte)(status));
                        _MF_WS[284922] = ((byte)((status = (status >> 8))));
                        _MF_WS[284921] = ((byte)((status = (status >> 8))));
                        _MF_WS[284920] = ((byte)((status >> 8)));
                    }
                    else
                    {
                        int status = ((int)(Control.Call(_MF_NESTED_1, ((System.UInt32)(0)), "MFJXABND", new object[] { ((System.UInt32)(1)), ((System.UInt32)(2323)) }, this)));
                        _MF_WS[284923] = ((byte)(status));
                        _MF_WS[284922] = ((byte)((status = (status >> 8))));
                        _MF_WS[284921] = ((byte)((status = (status >> 8))));
                        _MF_WS[284920] = ((byte)((status >> 8)));
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns true when a called routine asks the caller to stop, and false when the caller
        /// should continue.
        /// </summary>
        [SpecialName()]
        private bool _MF_PERFORM_346_160(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            // The -1 stays in 5484 unless WS[13956] is set at the end of the path where WS[719] is
            // zero, in which case the slot index from 13488 replaces it.
            Comp5.Store32bit(((int)(-1)), _MF_WS, 5484);
            // Loads literal 290 into 1088, the field _203 compares first, so _203 takes its
            // byte-81 branch unless _201 changes 1088 in between.
            Buffer.BlockCopy(_MF_LITBLOCK, 290, _MF_WS, 1088, 2);
            if (_MF_PERFORM_346_201(ref _MF_LCDATA))
            {
                return true;
            }
            if ((_MF_WS[719] != 0))
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 290, _MF_WS, 1044, 2);
                if (_MF_PERFORM_346_202(ref _MF_LCDATA))
                {
                    return true;
                }
                _MF_PERFORM_346_89(ref _MF_LCDATA);
            }
            else
            {
                // Resets the status to literal 6 before the optional _203 call, so the comparison
                // below can tell whether _203 changed it.
                Alphanumeric.CopyBlock(_MF_WS, 13476, _MF_LITBLOCK, 6, 2);
                if (((0 != (zd & 128)) 
                            && (_MF_WS[629] != 0)))
                {
                    _MF_PERFORM_346_203(ref _MF_LCDATA);
                }
                // An unchanged status goes to _172 and any other status goes to _204; a true from
                // either ends the method at once.
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 13476, _MF_LITBLOCK, 6, 2) == 0))
                {
                    if ((_MF_PERFORM_346_172(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else
                {
                    if ((_MF_PERFORM_346_204(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                // _205 needs the same zd bit-128 and WS[629] conditions as _203, plus a status
                // that still equals literal 6 after _172 or _204.
                if (((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 13476, _MF_LITBLOCK, 6, 2) == 0) 
                            && ((0 != (zd & 128)) 
                            && (_MF_WS[629] != 0))))
                {
                    _MF_PERFORM_346_205(ref _MF_LCDATA);
                }
                if ((_MF_WS[13956] != 0))
                {
                    Buffer.BlockCopy(_MF_WS, 13488, _MF_WS, 5484, 4);
                }
            }
            return false;
        }
        
        /// <summary>
        /// Turns the return code at 284920 into the status field, using literal 6 when the four
        /// bytes match literal 0 and otherwise the low 16 bits of the code.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_346_224(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 284920, _MF_LITBLOCK, 0, 4) == 0))
            {
                Alphanumeric.CopyBlock(_MF_WS, 13476, _MF_LITBLOCK, 6, 2);
            }
            else
            {
                // For example, bytes 00 00 01 02 give code 258, which stores 1 at 13476 and 2 at
                // 13477; any higher bytes are dropped.
                int code = ((((((((sbyte)(_MF_WS[284920])) << 8) + _MF_WS[284921]) << 8) + _MF_WS[284922]) << 8) + _MF_WS[284923]);
                _MF_WS[13477] = ((byte)(code));
                _MF_WS[13476] = ((byte)((code >> 8)));
            }
        }
        
        /// <summary>
        /// Works out how many bytes the staging buffer may hold, as the unsigned gap 13840 minus
        /// 13824, capped at 65536, and saves it as the fill count in 13868.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_346_225(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WS, 13840, _MF_WS, 992, 8);
            Comp5.Store64bit(((long)((Comp5.Load64bitU(_MF_WS, 992, 8) - Comp5.Load64bitU(_MF_WS, 13824, 8)))), _MF_WS, 992);
            // With 13840 = 1000 and 13824 = 400 the count is 600; if 13824 is larger, the unsigned
            // subtraction wraps to a huge value and the 65536 cap applies.
            if ((Comp5.Load64bitU(_MF_WS, 992, 8) < (65536ul)))
            {
                Comp5.Store64bitS(((long)(Comp5.Load64bitU(_MF_WS, 992, 8))), _MF_WS, 1012, 4);
            }
            else
            {
                Comp5.Store32bit(((int)(65536)), _MF_WS, 1012);
            }
            Buffer.BlockCopy(_MF_WS, 1012, _MF_WS, 13868, 4);
            // A zero count sets status literal 70 and skips _223; any other count goes to _223
            // with the count still in 1012.
            if ((Comp5.Load32bitU(_MF_WS, 1012, 4) == 0))
            {
                Alphanumeric.CopyBlock(_MF_WS, 13476, _MF_LITBLOCK, 70, 2);
            }
            else
            {
                _MF_PERFORM_346_223(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Delivers the next record of the length at 13852 into adc at ade, taking it from the
        /// staging buffer adp at read position 13864 and refilling through _225 when the record
        /// runs past fill count 13868.
        /// </summary>
        [SpecialName()]
        private bool _MF_PERFORM_346_208(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_PERFORM_346_221(ref _MF_LCDATA);
            // The 64-bit position at 13832 is saved in 13376 before the record length is added to
            // it.
            Buffer.BlockCopy(_MF_WS, 13832, _MF_WS, 13376, 8);
            Comp5.Store64bit(((long)((Comp5.Load64bitU(_MF_WS, 13832, 8) + Comp5.Load32bitU(_MF_WS, 13852, 4)))), _MF_WS, 13832);
            // Records of 65536 bytes or more cannot use the staging buffer and go to _223 in the
            // else branch.
            if ((Comp5.Load32bitU(_MF_WS, 13852, 4) < (65536u)))
            {
                Buffer.BlockCopy(_MF_WS, 13864, _MF_WS, 692, 4);
                Comp5.Store32bit(((int)((Comp5.Load32bitU(_MF_WS, 692, 4) + Comp5.Load32bitU(_MF_WS, 13852, 4)))), _MF_WS, 692);
                // When position plus length stays within the fill count, the whole record is
                // copied and the read position moves to the end of it.
                if ((Comp5.Load32bitU(_MF_WS, 692, 4) <= Comp5.Load32bitU(_MF_WS, 13868, 4)))
                {
                    Buffer.BlockCopy(_MF_LCDATA.adp, (_MF_LCDATA.adq + ((int)(Comp5.Load32bitU(_MF_WS, 13864, 4)))), _MF_LCDATA.adc, _MF_LCDATA.ade, ((int)(Comp5.Load32bitU(_MF_WS, 13852, 4))));
                    Buffer.BlockCopy(_MF_WS, 692, _MF_WS, 13864, 4);
                }
                else
                {
                    // The record crosses the buffer end, so 692 becomes the bytes still left; with
                    // length 100, position 950 and fill 1000, 692 is 50.
                    Buffer.BlockCopy(_MF_WS, 13868, _MF_WS, 692, 4);
                    Comp5.Store32bit(((int)((Comp5.Load32bitU(_MF_WS, 692, 4) - Comp5.Load32bitU(_MF_WS, 13864, 4)))), _MF_WS, 692);
                    if ((Comp5.Load32bitU(_MF_WS, 692, 4) != 0))
                    {
                        Buffer.BlockCopy(_MF_LCDATA.adp, (_MF_LCDATA.adq + ((int)(Comp5.Load32bitU(_MF_WS, 13864, 4)))), _MF_LCDATA.adc, _MF_LCDATA.ade, ((int)(Comp5.Load32bitU(_MF_WS, 692, 4))));
                    }
                    // _225 refills, and 696 becomes the bytes still needed (50 in the example);
                    // they are then taken from the start of adp and placed after the first part in
                    // adc.
                    _MF_PERFORM_346_225(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_WS, 13852, _MF_WS, 696, 4);
                    Comp5.Store32bit(((int)((Comp5.Load32bitU(_MF_WS, 696, 4) - Comp5.Load32bitU(_MF_WS, 692, 4)))), _MF_WS, 696);
                    // If the refilled buffer holds fewer bytes than are still needed, the copy is
                    // cut to the fill count and the status is set to literal 369.
                    if ((Comp5.Load32bitU(_MF_WS, 696, 4) > Comp5.Load32bitU(_MF_WS, 13868, 4)))
                    {
                        if (((Comp5.Load32bitU(_MF_WS, 692, 4) != 0) 
                                    || (Comp5.Load32bitU(_MF_WS, 13868, 4) != 0)))
                        {
                            Buffer.BlockCopy(_MF_WS, 13868, _MF_WS, 696, 4);
                            Alphanumeric.CopyBlock(_MF_WS, 13476, _MF_LITBLOCK, 369, 2);
                        }
                    }
                    // Status literal 70 means _225 found nothing to read, so no second copy is
                    // made and the read position stays where it was.
                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_WS, 13476, _MF_LITBLOCK, 70, 2) != 0))
                    {
                        Buffer.BlockCopy(_MF_LCDATA.adp, _MF_LCDATA.adq, _MF_LCDATA.adc, (_MF_LCDATA.ade 
                                        + ((int)(Comp5.Load32bitU(_MF_WS, 692, 4)))), ((int)(Comp5.Load32bitU(_MF_WS, 696, 4))));
                        Buffer.BlockCopy(_MF_WS, 696, _MF_WS, 13864, 4);
                    }
                }
            }
            else
            {
                // A position at or past 13840 gives status literal 70, and any other position
                // passes the length to _223 through 1012.
                if ((Comp5.Load64bitU(_MF_WS, 13824, 8) >= Comp5.Load64bitU(_MF_WS, 13840, 8)))
                {
                    Alphanumeric.CopyBlock(_MF_WS, 13476, _MF_LITBLOCK, 70, 2);
                }
                else
                {
                    Buffer.BlockCopy(_MF_WS, 13852, _MF_WS, 1012, 4);
                    _MF_PERFORM_346_223(ref _MF_LCDATA);
                }
            }
            // The conditions short-circuit, so _204 runs only when the status does not start with
            // byte 48 and is not literal 70.
            if ((((_MF_WS[13476] == 48) 
                        || (Alphanumeric.CompareAlphaToAlpha(_MF_WS, 13476, _MF_LITBLOCK, 70, 2) == 0)) 
                        || (_MF_PERFORM_346_204(ref _MF_LCDATA) == false)))
            {
                _MF_PERFORM_346_216(ref _MF_LCDATA);
                // The table at 1096 holds one 8-byte reference per slot and is indexed from 1, so
                // slot 3 is read at offset 1112; a zero entry skips the update.
                if ((Comp5.Load64bitU(_MF_WS, (1096 
                                + (((((int)(Comp5.Load32bitU(_MF_WS, 13488, 4)))) - 1) * 8)), 8) != 0))
                {
                    _MF_LCDATA._MF_LINK_jseb = Reference.GetReference(((long)(Comp5.Load64bitU(_MF_WS, (1096 
                                                + (((((int)(Comp5.Load32bitU(_MF_WS, 13488, 4)))) - 1) * 8)), 8))), 0, this).Bytes;
                    _MF_LCDATA._MF_LNKO_jseb = Reference.GetReference(((long)(Comp5.Load64bitU(_MF_WS, (1096 
                                                + (((((int)(Comp5.Load32bitU(_MF_WS, 13488, 4)))) - 1) * 8)), 8))), 0, this).Index;
                    // Adds one to the 32-bit counter at offset 204 of the record that slot refers
                    // to.
                    Comp5.Store32bit((Comp5.Load32bitS(_MF_LCDATA._MF_LINK_jseb, (_MF_LCDATA._MF_LNKO_jseb + 204), 4) + 1), _MF_LCDATA._MF_LINK_jseb, (_MF_LCDATA._MF_LNKO_jseb + 204));
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads one record for the current slot unless a nonzero limit at 267088 has been reached,
        /// then bumps that slot's counter when the read succeeds under either of two flags.
        /// </summary>
        [SpecialName()]
        private bool _MF_PERFORM_346_161(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            // Slot entries in aeh are 16 bytes each, counted from 1: slot 2 keeps its counter at
            // aei+16 and the value compared with the limit at aei+24.
            if (!((Comp5.Load32bitU(_MF_WS, 267088, 4) != 0) 
                        && (Comp5.Load64bitU(_MF_LCDATA.aeh, (_MF_LCDATA.aei + (8 + (((((int)(Comp5.Load32bitU(_MF_WS, 13488, 4)))) - 1) * 16))), 8) >= Comp5.Load32bitU(_MF_WS, 267088, 4))))
            {
                // A value below 8 at acw[acx+7] goes to _202 with literal 371 in 1044; any other
                // value reads through the staging buffer in _208.
                if ((_MF_LCDATA.acw[(_MF_LCDATA.acx + 7)] < 8))
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 371, _MF_WS, 1044, 2);
                    if (_MF_PERFORM_346_202(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                else
                {
                    if ((_MF_PERFORM_346_208(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                if (((_MF_WS[14172] != 0) 
                            || (_MF_WS[14169] == 1)))
                {
                    if ((_MF_WS[13476] == 48))
                    {
                        // The 8-byte counter at the start of the slot entry is raised by one only
                        // when the status begins with byte 48.
                        Comp5.Store64bit(((long)((Comp5.Load64bitU(_MF_LCDATA.aeh, (_MF_LCDATA.aei + ((((int)(Comp5.Load32bitU(_MF_WS, 13488, 4))) - 1) * 16)), 8) + 1))), _MF_LCDATA.aeh, (_MF_LCDATA.aei + ((((int)(Comp5.Load32bitU(_MF_WS, 13488, 4))) - 1) 
                                        * 16)));
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// When WS[267120] is set, writes the low 16 bits of the length at 13800 big-endian into
        /// adc[ade] and adc[ade+1], then literal 248 into the next two bytes; a length of 300 gives
        /// bytes 1 and 44.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_346_164(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            if ((_MF_WS[267120] != 0))
            {
                uint length = Comp5.Load32bitU(_MF_WS, 13800, 4);
                byte[] target = _MF_LCDATA.adc;
                int offset = (_MF_LCDATA.ade + 2);
                do 
                {
                    target[--offset] = ((byte)(length));
                    length = (length >> 8);
                } while ((offset != _MF_LCDATA.ade));
                Alphanumeric.CopyBlock(_MF_LCDATA.adc, (_MF_LCDATA.ade + 2), _MF_LITBLOCK, 248, 2);
            }
        }
        
        /// <summary>
        /// Fills the 696 bytes that start 13800 bytes into adc, repeating byte WS[266200] when
        /// WS[266199] matches literal byte 269, and otherwise filling with byte 32 or byte 64 as
        /// WS[13960] is zero or not.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_346_77(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            if ((_MF_WS[266199] == _MF_LITBLOCK[269]))
            {
                Comp5.Store32bit(((int)(1)), _MF_WS, 14104);
                // The counter at 14104 runs from 1 up to the count in 696, so a zero count copies
                // nothing.
                while ((Comp5.Load32bitU(_MF_WS, 14104, 4) <= Comp5.Load32bitU(_MF_WS, 696, 4)))
                {
                    Buffer.BlockCopy(_MF_WS, 266200, _MF_LCDATA.adc, (_MF_LCDATA.ade + ((((int)((Comp5.Load32bitU(_MF_WS, 13800, 4) 
                                            + Comp5.Load32bitU(_MF_WS, 14104, 4))))) - 1)), 1);
                    Comp5.Store32bit(((int)((Comp5.Load32bitU(_MF_WS, 14104, 4) + 1))), _MF_WS, 14104);
                }
            }
            else
            {
                if ((_MF_WS[13960] == 0))
                {
                    Alphanumeric.InitBlock(_MF_LCDATA.adc, (_MF_LCDATA.ade + ((int)(Comp5.Load32bitU(_MF_WS, 13800, 4)))), (byte)32, ((int)(Comp5.Load32bitU(_MF_WS, 696, 4))));
                }
                else
                {
                    Alphanumeric.InitBlock(_MF_LCDATA.adc, (_MF_LCDATA.ade + ((int)(Comp5.Load32bitU(_MF_WS, 13800, 4)))), (byte)64, ((int)(Comp5.Load32bitU(_MF_WS, 696, 4))));
                }
            }
        }
        
        /// <summary>
        /// Sets the record length at 13800 from yu when yy is zero; otherwise it reads the length
        /// from the acw header.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_346_163(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            if ((0 == yy))
            {
                Comp5.Store32bit(((int)(yu)), _MF_WS, 13800);
            }
            else
            {
                // When acw[acx+4] is 1, four big-endian bytes at acx+88 are read (00 00 01 2C
                // gives 300); otherwise two bytes at acx+55 are read.
                if ((_MF_LCDATA.acw[(_MF_LCDATA.acx + 4)] == 1))
                {
                    int offset = (_MF_LCDATA.acx + 88);
                    int last = (offset + 3);
                    int length = _MF_LCDATA.acw[offset];
                    do
                    {
                        offset++;
                        length = ((length << 8) + _MF_LCDATA.acw[offset]);
                    } while ((offset != last));
                    Comp5.Store32bit(length, _MF_WS, 13800);
                }
                else
                {
                    int offset = (_MF_LCDATA.acx + 55);
                    int last = (offset + 1);
                    int length = _MF_LCDATA.acw[offset];
                    do
                    {
                        offset++;
                        length = ((length << 8) + _MF_LCDATA.acw[offset]);
                    } while ((offset != last));
                    Comp5.Store32bit(length, _MF_WS, 13800);
                }
                // Four bytes are added when WS[267120] is set and WS[627] is zero; the same 267120
                // flag makes _164 write four bytes at the front of adc.
                if (((_MF_WS[267120] != 0) 
                            && (_MF_WS[627] == 0)))
                {
                    Comp5.Store32bit(((int)((Comp5.Load32bitU(_MF_WS, 13800, 4) + 4))), _MF_WS, 13800);
                }
            }
        }
        
        /// <summary>
        /// Copies the source record named by the reference at 1064 into adc, with length 5248 and
        /// target length 13800, then prefixes it and records the final length.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_346_184(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            // A zero at 267032 computes the length through _163; otherwise the length comes from
            // zj for the current slot, and only when WS[1050] is 1, so in all other cases the
            // earlier value at 13800 is kept.
            if ((Comp5.Load64bitU(_MF_WS, 267032, 8) == 0))
            {
                _MF_PERFORM_346_163(ref _MF_LCDATA);
            }
            else
            {
                if ((_MF_WS[1050] == 1))
                {
                    Comp5.Store32bit(((int)(zj[((int)(Comp5.Load32bitU(_MF_WS, 13488, 4))) - 1])), _MF_WS, 13800);
                }
            }
            Buffer.BlockCopy(_MF_WS, 5248, _MF_WS, 696, 4);
            Reference source = Reference.GetReference(((long)(Comp5.Load64bitU(_MF_WS, 1064, 8))), 0, this);
            _MF_LCDATA.adh = source.Bytes;
            _MF_LCDATA.adi = source.Index;
            // A source shorter than the target copies only the source length, with no padding
            // step.
            if ((Comp5.Load32bitU(_MF_WS, 696, 4) < Comp5.Load32bitU(_MF_WS, 13800, 4)))
            {
                Buffer.BlockCopy(_MF_LCDATA.adh, _MF_LCDATA.adi, _MF_LCDATA.adc, _MF_LCDATA.ade, ((int)(Comp5.Load32bitU(_MF_WS, 696, 4))));
            }
            else
            {
                // Otherwise the first 13800 bytes are copied and 696 keeps the excess: a 120-byte
                // source with target 100 copies 100 bytes, and _77 then fills the 20 bytes after
                // them.
                Buffer.BlockCopy(_MF_LCDATA.adh, _MF_LCDATA.adi, _MF_LCDATA.adc, _MF_LCDATA.ade, ((int)(Comp5.Load32bitU(_MF_WS, 13800, 4))));
                Comp5.Store32bit(((int)((Comp5.Load32bitU(_MF_WS, 696, 4) - Comp5.Load32bitU(_MF_WS, 13800, 4)))), _MF_WS, 696);
                _MF_PERFORM_346_77(ref _MF_LCDATA);
            }
            _MF_PERFORM_346_164(ref _MF_LCDATA);
            // With WS[5275] clear, the length becomes the source length; with it set, the current
            // 13800 value is written back into acm in the same layout _163 reads from acw.
            if ((_MF_WS[5275] == 0))
            {
                Buffer.BlockCopy(_MF_WS, 5248, _MF_WS, 13800, 4);
            }
            else
            {
                // Type 1 stores four big-endian bytes at acn+88, and any other type stores the low
                // 16 bits at acn+55.
                if ((_MF_LCDATA.acm[(_MF_LCDATA.acn + 4)] == 1))
                {
                    uint length = Comp5.Load32bitU(_MF_WS, 13800, 4);
                    byte[] target = _MF_LCDATA.acm;
                    int start = (_MF_LCDATA.acn + 88);
                    int offset = (start + 4);
                    do 
                    {
                        target[--offset] = ((byte)(length));
                        length = (length >> 8);
                    } while ((offset != start));
                }
                else
                {
                    uint length = Comp5.Load32bitU(_MF_WS, 13800, 4);
                    byte[] target = _MF_LCDATA.acm;
                    int start = (_MF_LCDATA.acn + 55);
                    int offset = (start + 2);
                    do 
                    {
                        target[--offset] = ((byte)(length));
                        length = (length >> 8);
                    } while ((offset != start));
                }
            }
        }
    }
}
