using System;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler {

/// <summary>
/// Class declaration for program GARDELIO.
/// </summary>
public partial class GARDELIO:
    IObjectControl
{
    //***************************************************
    //** Get a new Buffer containing RecordData   **
    //**  read in earlier buffer(perhaps)          **
    //***************************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_232(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        int di;
        int ax;
        int by;
        di = (int) (vl);
        // Stores the low 16 bits of vl big-endian at offsets 35298-35299, most significant byte
        // first, so the position can be copied straight into the record buffer as a two-byte
        // marker.
        op[0U + 35299] = (byte) (di);
        op[0U + 35298] = (byte) (di >> 8);
        //MOVE vl TO tv.
        //MOVE tv.rd TO RecordBuffer (vl:rd) .
        by = (int) (Comp5.Load32bitU(op, 64920, 4) - 1 - 1);
        // The two-byte position marker lands just before the rd offset read from 64920: the index
        // is that value minus 2 because one is the 1-based to 0-based shift and one makes room for
        // the second byte.
        Buffer.BlockCopy(op, 35298, _MF_LCDATA.art, _MF_LCDATA.aru + by, 2);
        // vj is saved into the work area at 35368 before the buffer is refilled, so the position
        // can be read from there after the calls below.
        Comp5.Store64bit((long) (vj), op, 35368);
        //IF fc < 3 
        if (op[64979U] < 3) {
            // The call is made only when the type byte at 64979 is below 3.
            _MF_PERFORM_802794_221(ref _MF_LCDATA);
        }
        //END-IF
        _MF_PERFORM_802794_468(ref _MF_LCDATA);
        //MOVE RecordBuffer (ha + 1:mt) TO RecordBuffer (01:mt)
        by = (int) (Comp5.Load32bitU(op, 64916, 4) + 1 - 1);
        di = (int) (Comp5.Load32bitU(op, 64920, 4) + 1 - 1);
        ax = (int) (Comp5.Load32bitU(op, 64912, 4));
        // Copies mt bytes of the held record, which start one past ha in the record area at 35384,
        // to the front of the record buffer. The length comes from 64912 and is not checked
        // against the buffer size.
        Buffer.BlockCopy(op, 35384 + by, _MF_LCDATA.art, _MF_LCDATA.aru + di, ax);
        //MOVE RecordBuffer (01:ns) TO RecordBuffer (mo + 1:ns) 
        by = (int) (Comp5.Load32bitU(op, 64780, 4) + 1 - 1);
        di = (int) (Comp5.Load32bitU(op, 64936, 4));
        // Places ns bytes from 64960 at offset mo in the record buffer, following the 1-based to
        // 0-based conversion used throughout this file.
        Buffer.BlockCopy(op, 64960, _MF_LCDATA.art, _MF_LCDATA.aru + by, di);
        //IF lw 
        if (op[65074U] != 0) {
            //MOVE ns TO hu
            Buffer.BlockCopy(op, 64780, op, 35396, 4);
            // ns is copied into hu first because the call reads its length from hu.
            _MF_PERFORM_802794_137(ref _MF_LCDATA);
            // Adds 48 to the first buffer byte after the call. The byte arithmetic wraps silently
            // if the result passes 255.
            _MF_LCDATA.art[_MF_LCDATA.aru] += 48;
        }
        //END-IF
        //MOVE su TO hu
        Buffer.BlockCopy(op, 64784, op, 35396, 4);
        // hu is reloaded from su before the final call, so that call never sees the ns value set
        // above.
        _MF_PERFORM_802794_624(ref _MF_LCDATA);
    }
    //****************************************************
    //** Ran out of BUFFer Data so get next BUFFER **
    //****************************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_534(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //IF tv.mr = --HexMinusOne--* 
        if (op[35301U] == 255) {
            // When the marker byte at 35301 is 255, vl jumps ahead by 32768 before the refill.
            vl += 32768;
        }
        //END-IF
        Buffer.BlockCopy(op, 35300, _MF_LCDATA.art, _MF_LCDATA.aru + (int) (Comp5.Load32bitU(op, 64776, 4) + 1 - 1), 2);
        // The two-byte marker is written at offset rd (64776) before the refill, so the new buffer
        // keeps the link to the record that came before it.
        _MF_PERFORM_802794_232(ref _MF_LCDATA);
    }
    //**********************************************
    //** Clearing all FileData - block I/O **
    //**********************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_216(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        // Clearing this one flag byte is all that this clear-down does. Any other state is left as
        // it is.
        op[64989U] = 0;
    }
    //****************************************************
    //** Last Block: Set High Buffer value to EOF - EXIT **
    //****************************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_529(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        int di;
        ulong xf;
        if (op[64559U] != 0) {
            // The flag is checked a second time below because this call may clear it. In that case
            // the EOF high-value steps are skipped.
            _MF_PERFORM_802794_995(ref _MF_LCDATA);
        }
        if (op[64559U] != 0) {
            xf = Comp5.Load64bitU(op, 35320, 8);
            for (di = 7; di >= 0; di--) {
                // Writes bv (35320) to 64328 big-endian: the loop fills bytes from the last to the
                // first, taking the low byte each time. For example, a bv of 0x0102 gives the
                // bytes ... 01 02.
                op[64328 + di] = (byte) (xf);
                xf >>= 8;
            }
            _MF_PERFORM_802794_998(ref _MF_LCDATA);
            _MF_PERFORM_802794_996(ref _MF_LCDATA);
        }
        //END-IF
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_532(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //PERFORM 961-CalculateNextBufferPosition 
        _MF_PERFORM_802794_526(ref _MF_LCDATA);
        //MOVE bv TO BufferOfRecords (nv)
        Buffer.BlockCopy(op, 35320, _MF_LCDATA.aqr, _MF_LCDATA.aqs + (int) (Comp5.Load32bitU(op, 64944, 4) + 1 - 1) * 8, 8);
        //COMPUTE nv = nv + 1 
        Comp5.Store32bit((int) (Comp5.Load32bitU(op, 64944, 4) + 1), op, 64944);
    }
    //******************************************
    //** Recycle Buffer until record found   **
    //******************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_512(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //MOVE '00' TO sl 
        Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 324, 2);
        // Records the current bv in the position table, then moves nv forward.
        _MF_PERFORM_802794_532(ref _MF_LCDATA);
        //IF nv < 128
        if (Comp5.Load32bitU(op, 64944, 4) >= 128) {
            //IF nv > 128
            if (Comp5.Load32bitU(op, 64944, 4) > 128) {
                op[64362U] = 18;
                _MF_PERFORM_802794_529(ref _MF_LCDATA);
                //MOVE '30' TO sl
                Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 2881, 2);
            }
            //END-IF
            //MOVE --1-- TO wu
            td = 1;
            _MF_PERFORM_802794_267(ref _MF_LCDATA);
        }
        //END-IF
    }
    //******************************************
    //** Check - Keep reading until OK    **
    //******************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_531(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //IF fc < 3 
        if (op[64979U] < 3) {
            //MOVE mt TO hu 
            Buffer.BlockCopy(op, 64936, op, 35396, 4);
            //COMPUTE bv = bv + ns 
            Comp5.Store64bit((long) (Comp5.Load64bitU(op, 35320, 8) + Comp5.Load32bitU(op, 64780, 4)), op, 35320);
            _MF_LCDATA._MF_LINK_FILEBUFFER = op;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = 64963;
            // Hands the read a pointer into the work area at 64963, together with the length
            // copied from 64816.
            Buffer.BlockCopy(op, 64816, op, 35460, 4);
            //MOVE bv TO mv
            Buffer.BlockCopy(op, 35320, op, 35312, 8);
            //MOVE hu TO hs
            Buffer.BlockCopy(op, 35396, op, 35392, 4);
            _MF_PERFORM_802794_387(ref _MF_LCDATA);
            //COMPUTE bv = bv - ns 
            Comp5.Store64bit((long) (Comp5.Load64bitU(op, 35320, 8) - Comp5.Load32bitU(op, 64780, 4)), op, 35320);
        }
        //END-IF
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_514(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        _MF_PERFORM_802794_531(ref _MF_LCDATA);
        //IF sl = '00' 
        if (Alphanumeric.CompareAlphaToAlpha(op, 35296, _MF_LITBLOCK, 324, 2) == 0) {
            //PERFORM 020-PerformingSequentialRead 
            _MF_PERFORM_802794_512(ref _MF_LCDATA);
        }
        //END-IF
    }
    //********************************************************
    //** Process a Buffer containing 128 Records    **
    //********************************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_533(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //IF mr = --HexMinusTwo-- 
        if (op[35302U] == 254) {
            // The mr byte decides which saved-position slot receives vj: 254 stores it at 64728
            // and any other value stores it at 64736.
            Comp5.Store64bit((long) (vj), op, 64728);
        } else {
            Comp5.Store64bit((long) (vj), op, 64736);
        }
        //END-IF
        _MF_PERFORM_802794_215(ref _MF_LCDATA);
        //IF sl = '00' 
        if (op[35296U] == 48) {
            //MOVE xv TO bv 
            Buffer.BlockCopy(op, 35344, op, 35320, 8);
            // This runs only after a successful read, and xv (saved before the backward walk)
            // restores bv first.
            _MF_PERFORM_802794_514(ref _MF_LCDATA);
        } else {
            _MF_PERFORM_802794_216(ref _MF_LCDATA);
        }
        //END-IF
    }
    //***************************************
    //** Previous Record should be in Memory **
    //***************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_527(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //PERFORM 975-VerifySequential 
        _MF_PERFORM_802794_379(ref _MF_LCDATA);
        //IF sl = '00' 
        if (op[35296U] == 48) {
            //MOVE bv TO xv 
            Buffer.BlockCopy(op, 35320, op, 35344, 8);
            while (true) {
                //IF vl > dr 
                if (vl <= Comp5.Load32bitU(op, 64924, 4)) {
                    _MF_PERFORM_802794_533(ref _MF_LCDATA);
                    break;
                }
                //IF nv >= 64 
                if (Comp5.Load32bitU(op, 64944, 4) >= 64) {
                    _MF_PERFORM_802794_534(ref _MF_LCDATA);
                    break;
                }
                //COMPUTE vl = vl - rd 
                vl -= Comp5.Load32bitU(op, 64912, 4);
                //MOVE RecordBuffer (vl:rd) TO tv.rd
                Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + (int) (vl + 1 - 1), op, 35384 + (int) (Comp5.Load32bitU(op, 64916, 4) + 1 - 1), (int) (Comp5.Load32bitU(op, 64912, 4)));
                //COMPUTE bv = bv - (rd) 
                _MF_PERFORM_802794_380(ref _MF_LCDATA);
                //IF fc < 3 
                if (op[64979U] < 3) {
                    _MF_PERFORM_802794_205(ref _MF_LCDATA);
                }
                //END-IF
                //MOVE bv TO BufferOfRecords (nv) 
                Buffer.BlockCopy(op, 35320, _MF_LCDATA.aqr, _MF_LCDATA.aqs + (int) (Comp5.Load32bitU(op, 64944, 4) + 1 - 1) * 8, 8);
                //COMPUTE nv = nv + 1 
                Comp5.Store32bit((int) (Comp5.Load32bitU(op, 64944, 4) + 1), op, 64944);
                //END-PERFORM
            }
            //END-IF
        }
        // Any status other than '00' empties the position table, so a failed walk leaves no
        // positions from the partial pass.
        if (op[35296U] != 48) {
            //MOVE 0 TO nv 
            Alphanumeric.CopyBlock(op, 64944, _MF_LITBLOCK, 0, 4);
        }
        //END-IF
    }
    //*************************************
    //** Get the Records Typed Position **
    //*************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_526(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        _MF_LCDATA.aqr = _MF_LCDATA.apx;
        // The table base is moved by the value at 65028, which is 1-based, so a value of 1 gives
        // offset 0.
        _MF_LCDATA.aqs = _MF_LCDATA.apy + (int) (Comp5.Load32bitU(op, 65028, 4) + 1 - 1);
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_143(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        // hv only advances while it is below the limit at 64656. When it reaches the limit, status
        // '30' is set and hv is pinned to bv.
        if (Comp5.Load64bitU(op, 64672, 8) < Comp5.Load64bitU(op, 64656, 8)) {
            //MOVE '00' TO sl 
            Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 324, 2);
        } else {
            //MOVE '30' TO sl
            Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 2885, 2);
            //MOVE bv TO hv 
            Buffer.BlockCopy(op, 35320, op, 64672, 8);
        }
        //END-IF
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_144(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        if (Comp5.Load64bitU(op, 64688, 8) < Comp5.Load64bitU(op, 64664, 8)) {
            //MOVE '00' TO sl 
            Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 324, 2);
        } else {
            //MOVE '30' TO sl
            Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 2885, 2);
            //MOVE bv TO iv 
            Buffer.BlockCopy(op, 35320, op, 64688, 8);
        }
        //END-IF
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_233(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        // The lw flag selects the direction: when it is clear, iv is moved forward and checked
        // against the high limit; when it is set, hv is moved forward and checked against its own
        // limit.
        if (op[65074U] == 0) {
            //MOVE iv TO bv 
            Buffer.BlockCopy(op, 64688, op, 35320, 8);
            //COMPUTE iv = iv + su 
            Comp5.Store64bit((long) (Comp5.Load64bitU(op, 64688, 8) + Comp5.Load32bitU(op, 64784, 4)), op, 64688);
            //PERFORM 144-Move-EOF-HIGH-VALUE
            _MF_PERFORM_802794_144(ref _MF_LCDATA);
        } else {
            //MOVE hv TO bv 
            Buffer.BlockCopy(op, 64672, op, 35320, 8);
            //COMPUTE hv = hv + su 
            Comp5.Store64bit((long) (Comp5.Load64bitU(op, 64672, 8) + Comp5.Load32bitU(op, 64784, 4)), op, 64672);
            //PERFORM 143-Move-EOF-LOW-VALUE
            _MF_PERFORM_802794_143(ref _MF_LCDATA);
        }
        //END-IF
        //MOVE --2-- TO yv
        tg = 2;
    }
    //************************************
    //** Locate Previous Record in File **
    //************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_478(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //MOVE '00' TO sl 
        Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 324, 2);
        //MOVE --1-- TO yv  
        tg = 1;
        //IF nv = 0 AND hw = 0
        if (Comp5.Load32bitU(op, 64944, 4) == 0 && Comp5.Load64bitU(op, 64736, 8) == 0) {
            //PERFORM 233-SetFileLowHighKeys
            _MF_PERFORM_802794_233(ref _MF_LCDATA);
        } else {
            //IF nv = 0
            if (Comp5.Load32bitU(op, 64944, 4) == 0) {
                //PERFORM 961-CalculateNextBufferPosition
                _MF_PERFORM_802794_526(ref _MF_LCDATA);
                // Marks the direction as 255 before rebuilding the table from hw.
                op[35302U] = 255;
                //MOVE hw TO bv 
                Buffer.BlockCopy(op, 64736, op, 35320, 8);
                _MF_PERFORM_802794_527(ref _MF_LCDATA);
            }
            //END-IF
            //IF sl = '00' AND nv > 0 
            if (Alphanumeric.CompareAlphaToAlpha(op, 35296, _MF_LITBLOCK, 324, 2) == 0 && Comp5.Load32bitU(op, 64944, 4) != 0) {
                //PERFORM 961-CalculateNextBufferPosition
                _MF_PERFORM_802794_526(ref _MF_LCDATA);
                //COMPUTE nv = nv - 1 
                Comp5.Store32bit((int) (Comp5.Load32bitU(op, 64944, 4) - 1), op, 64944);
                //MOVE BufferOfRecords (nv) TO bv 
                Buffer.BlockCopy(_MF_LCDATA.aqr, _MF_LCDATA.aqs + (int) (Comp5.Load32bitU(op, 64944, 4) + 1 - 1) * 8, op, 35320, 8);
            } else {
                _MF_PERFORM_802794_233(ref _MF_LCDATA);
            }
            //END-IF
        }
        //END-IF
    }
    //********************************************************
    //** Get the File Pointer Back to original position **
    //********************************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_535(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //IF mr = --HexMinusTwo-- 
        if (op[35302U] == 254) {
            _MF_PERFORM_802794_478(ref _MF_LCDATA);
            _MF_PERFORM_802794_539(ref _MF_LCDATA);
            // mr is set back to 254 because the calls above can change it.
            op[35302U] = 254;
            vj = Comp5.Load64bitU(op, 64728, 8);
            //MOVE bv TO iv 
            Buffer.BlockCopy(op, 35320, op, 64728, 8);
        } else {
            _MF_PERFORM_802794_478(ref _MF_LCDATA);
            _MF_PERFORM_802794_539(ref _MF_LCDATA);
            vj = Comp5.Load64bitU(op, 64736, 8);
            //MOVE bv TO hv 
            Buffer.BlockCopy(op, 35320, op, 64736, 8);
        }
        //END-IF
        //IF sl = '00'* 
        if (op[35296U] == 48) {
            // The buffer is zeroed up to rd before the new block is loaded.
            Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru, 0, (int) (Comp5.Load32bitU(op, 64776, 4)));
            //MOVE mr TO ov 
            op[35300U] = op[35302U];
            //IF fc = 1 
            if (op[64979U] == 1) {
                //MOVE --FDFF--* TO ov 
                op[35300U] = 253;
                // For fc=1 the marker is 253 minus mr. With an mr of 254 this wraps to 255.
                op[35300U] -= op[35302U];
            }
            //END-IF
            //IF fc = 1 
            if (op[64979U] == 1) {
                //MOVE --HexOne--* TO sv 
                op[35301U] = 127;
            } else {
                //MOVE --HexMinusOne--* TO sv 
                op[35301U] = 255;
            }
            //END-IF
            //MOVE dr TO vl 
            vl = Comp5.Load32bitU(op, 64924, 4);
            _MF_PERFORM_802794_215(ref _MF_LCDATA);
            //MOVE rd TO hu
            Buffer.BlockCopy(op, 64776, op, 35396, 4);
            // hu is set to rd minus the record length, which is the start of the last record slot.
            // For example, an rd of 1000 and a length of 100 give 900.
            Comp5.Store32bit((int) (Comp5.Load32bitU(op, 35396, 4) - Comp5.Load32bitU(op, 64912, 4)), op, 35396);
        }
        //END-IF
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_379(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //PERFORM 246-SetFileRecordPointer 
        _MF_PERFORM_802794_252(ref _MF_LCDATA);
        //IF sl = '00' 
        if (op[35296U] == 48) {
            //MOVE RecordBuffer (vl:2) TO ww
            Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + (int) (Comp5.Load32bitU(op, 64776, 4) + 1 - 1), op, 35300, 2);
            //IF uw = vw OR (mr = --HexMinusOne--* AND xw = --FE--) OR (mr = --HexMinusTwo-- AND xw = --FF--) 
            op[35548U] = (byte) (op[35298U] & 0x80 ^ op[35301U]);
            //IF fc = 1
            if (op[64979U] == 1) {
                //MOVE --FDFF--* TO tw 
                op[35298U] = 253;
                op[35298U] -= op[35300U];
                //MOVE --HexOne--* TO vw 
                op[35301U] = 127;
            } else {
                //MOVE uw TO tw 
                op[35298U] = op[35300U];
                //MOVE --0080-- TO vw
                op[35301U] += 128;
            }
            //END-IF
            //IF vw NOT = --tvw-- OR tw NOT = --ttw-- 
            if (op[35548U] != 127 || op[35298U] != op[35302U]) {
                //IF sl NOT = '00' 
                if (Alphanumeric.CompareAlphaToAlpha(op, 30036, _MF_LITBLOCK, 0, 4) != 0) {
                    //MOVE 6 TO --fo-- 
                    op[64362U] = 6;
                    _MF_PERFORM_802794_365(ref _MF_LCDATA);
                }
                //END-IF
                //MOVE '90' TO sl 
                Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 3100, 2);
                //MOVE sl TO lo 
                Buffer.BlockCopy(op, 35296, op, 37096, 2);
                //MOVE 7 TO dw(3) 
                op[37447U] = 7;
            }
            //END-IF
        }
        if (op[35296U] == 48) {
            //MOVE dr TO hu
            Buffer.BlockCopy(op, 64924, op, 35396, 4);
            if (op[35302U] == 254) {
                // When reading backward (mr 254), the lower bound is one record above dr.
                Comp5.Store32bit((int) (Comp5.Load32bitU(op, 35396, 4) + Comp5.Load32bitU(op, 64912, 4)), op, 35396);
            }
            if (vl > Comp5.Load32bitU(op, 64924, 4)) {
                // A vl outside the range from hu to rd is rejected with status '30' and code 5.
                if (vl < Comp5.Load32bitU(op, 35396, 4) || vl > Comp5.Load32bitU(op, 64776, 4)) {
                    //IF sl NOT = '00' 
                    if (Alphanumeric.CompareAlphaToAlpha(op, 30036, _MF_LITBLOCK, 0, 4) != 0) {
                        //MOVE 4 TO --fo-- 
                        op[64362U] = 4;
                        _MF_PERFORM_802794_365(ref _MF_LCDATA);
                    } else {
                        Alphanumeric.CopyBlock(op, 64348, _MF_LITBLOCK, 1093, 2);
                        _MF_PERFORM_802794_173(ref _MF_LCDATA);
                    }
                    //END-IF
                    //MOVE '30' TO sl
                    Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 2881, 2);
                    //MOVE 5 TO dw(3) 
                    op[37447U] = 5;
                }
            }
            //END-IF
        }
        //END-IF
    }
    //*************************************
    //** Get previous Record from File  **
    //*************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_266(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        op[35302U] = 254;
        Buffer.BlockCopy(op, 64728, op, 35320, 8);
        //IF bv = 00000000000000000000 
        if (Comp5.Load64bitU(op, 35320, 8) == 0) {
            // A zero bv means the start of the file, so vl is set to its maximum to force the
            // buffer reload below.
            vl = uint.MaxValue;
        } else {
            _MF_PERFORM_802794_379(ref _MF_LCDATA);
        }
        //END-IF
        //IF sl = '00'* 
        if (op[35296U] == 48) {
            //MOVE rd TO hu
            Buffer.BlockCopy(op, 64776, op, 35396, 4);
            Comp5.Store32bit((int) (Comp5.Load32bitU(op, 35396, 4) - Comp5.Load32bitU(op, 64912, 4)), op, 35396);
            //IF hu < vl 
            if (Comp5.Load32bitU(op, 35396, 4) < vl) {
                _MF_PERFORM_802794_535(ref _MF_LCDATA);
            }
            //END-IF
            _MF_PERFORM_802794_536(ref _MF_LCDATA);
        }
        //END-IF
        if (op[35296U] != 48) {
            //MOVE 0 TO kv 
            Alphanumeric.CopyBlock(op, 64940, _MF_LITBLOCK, 0, 4);
        }
        //END-IF
    }
    //** Read Buffer if not already loaded **
    //*********************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_260(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        // The reload is skipped when sl matches the literal at 760, or when the byte at 37081 is
        // 12.
        if (Alphanumeric.CompareAlphaToAlpha(op, 35296, _MF_LITBLOCK, 760, 2) != 0 && op[37081U] != 12) {
            //MOVE 0 TO wu
            td = 0;
            //IF sz = 0 AND kv NOT = 0 
            if (op[64981U] == 0 && Comp5.Load32bitU(op, 64940, 4) != 0) {
                _MF_PERFORM_802794_266(ref _MF_LCDATA);
                _MF_PERFORM_802794_249(ref _MF_LCDATA);
            }
            //END-IF
            //IF nv NOT = 0 
            if (Comp5.Load32bitU(op, 64944, 4) != 0) {
                _MF_PERFORM_802794_267(ref _MF_LCDATA);
                _MF_PERFORM_802794_249(ref _MF_LCDATA);
            }
            //END-IF
        }
        //END-IF
    }
    //**********************************************
    //** Read Previous Buffer(s) of File **
    //**********************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_868(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //MOVE '00' TO sl 
        Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 324, 2);
        //IF kw = --HexTwo--* 
        if (op[64969U] == 2) {
            _MF_PERFORM_802794_92(ref _MF_LCDATA);
            _MF_PERFORM_802794_260(ref _MF_LCDATA);
            _MF_PERFORM_802794_262(ref _MF_LCDATA);
            _MF_PERFORM_802794_170(ref _MF_LCDATA);
            //IF dw OF vv = --HexMinusOne--* 
            if (op[37081U] == 255) {
                //IF kv = 0 
                if (Alphanumeric.CompareAlphaToAlpha(op, 64998, _MF_LITBLOCK, 0, 4) == 0) {
                    _MF_PERFORM_802794_171(ref _MF_LCDATA);
                } else {
                    _MF_PERFORM_802794_75(ref _MF_LCDATA);
                }
                //END-IF
            } else {
                _MF_PERFORM_802794_171(ref _MF_LCDATA);
            }
            //END-IF
        }
        //END-IF
        //IF rz > 0 
        if (Comp5.Load32bitU(op, 64880, 4) > 0) {
            _MF_PERFORM_802794_90(ref _MF_LCDATA);
        }
        //END-IF
        //MOVE lv TO mu 
        Buffer.BlockCopy(op, 64820, op, 35456, 4);
        _MF_PERFORM_802794_869(ref _MF_LCDATA);
        //IF lv NOT = kv 
        if ((((op[64816U] << 8) + op[64817U] << 8) + op[64818U] << 8) + op[64819U] != (((op[64820U] << 8) + op[64821U] << 8) + op[64822U] << 8) + op[64823U]) {
            //MOVE kv TO mu 
            Buffer.BlockCopy(op, 64816, op, 35456, 4);
            _MF_PERFORM_802794_869(ref _MF_LCDATA);
            //END-IF
        }
    }
    //********************************************************
    //** Calculate PositionForCurrentPoint (jw) **
    //********************************************************
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_802794_86(ref _MF_LCTYPE_3 _MF_LCDATA) {
        byte[] op = _MF_WSBLOCK;
        //MOVE '00' TO sl 
        Alphanumeric.CopyBlock(op, 35296, _MF_LITBLOCK, 324, 2);
        //IF du < 128 
        if (op[64544U] < 128) {
            _MF_PERFORM_802794_868(ref _MF_LCDATA);
        }
        //END-IF
    }
}
}
