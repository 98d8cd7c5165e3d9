using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// PcTraceNavigator's paragraphs: walks the checker's PC trace, a table in a virtual file that ties
/// generated-code positions (PCs) to the source. Who writes it (the native checker and code
/// generator) is not in the repo; what stands is the 36-byte header read at RecordOffset and the
/// 10-byte records read at RecordOffset + PointerBase. The rest is the plainest layout that serves
/// (numbers COMP-X):
///   header: four lists, each [count 4][offset 4] (the offset from RecordOffset): 0 the PC records,
///     8 the branch targets, 16 the code-generation (ncg) records, 24 the stack records; 32 spare.
///   record (10 bytes): [pc 4][source index 4][flags 1: 1 = the PC begins a basic block][byte 1];
///     PC records in ascending PC order. The record found goes to the caller's item (parm3).
///   cursors: working storage 36 the current PC record, 38 the current target (2 bytes each), so
///     next/prev and targetnext go on from the last one given.
///   result: 0 a record was given, 1 none (out of the list), else the virtual file's read status.
/// </summary>
public partial class PcTraceNavigator
{
    private const int PcList = 0, TargetList = 8, NcgList = 16, StackList = 24, PcCursor = 36, TargetCursor = 38;

    private void _MF_INITDAT_0001443C(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)0, 40);
            xid_000157AD = 0;
        }
    }

    // Picks a list of the header (its offset and count: FirstPointer, SecondPointer).
    private void SelectList(ref _MF_LCTYPE_1 _MF_LCDATA, int list)
    {
        _MF_PERFORM_83004_0(ref _MF_LCDATA);
        _MF_LCDATA.SecondPointer = CompX.Load32bit(_MF_WSBLOCK, list);
        _MF_LCDATA.FirstPointer = CompX.Load32bit(_MF_WSBLOCK, list + 4);
        _MF_LCDATA.xfirst_00015A15 = 0;
        _MF_LCDATA.xlast_00015A56 = _MF_LCDATA.SecondPointer;
    }

    // Reads record index of the selected list into the local block and the trans fields; false past
    // the list or when the read fails (the result is then set).
    private bool ReadRecord(ref _MF_LCTYPE_1 _MF_LCDATA, uint index)
    {
        if (index >= _MF_LCDATA.SecondPointer)
        {
            _MF_LCDATA.ReturnCode = 1;
            _MF_LCDATA._MF_RETTEMP = 1L;
            return false;
        }
        _MF_LCDATA.PointerBase = _MF_LCDATA.FirstPointer + index * 10u;
        _MF_PERFORM_83004_1(ref _MF_LCDATA);
        if (readResult != 0)
        {
            _MF_LCDATA._MF_RETTEMP = readResult;
            return false;
        }
        byte[] record = _MF_LCDATA._MF_LCBLOCK;
        _MF_LCDATA.transidx_00015B15 = index;
        _MF_LCDATA.transpc_00015AD3 = CompX.Load32bit(record, 8);
        _MF_LCDATA.transinbasicblock_00015B58 = (byte)(record[16] & 1);
        _MF_LCDATA.transbyte_00015BEB = record[17];
        return true;
    }

    // Gives the record read to the caller; the result is 0.
    private void GiveRecord(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_parm3, _MF_LCDATA._MF_LNKO_parm3, _MF_LCDATA._MF_LCBLOCK, 8, 10);
        _MF_LCDATA.CurrentPc = _MF_LCDATA.transpc_00015AD3;
        _MF_LCDATA.inbasicblock_00015BA4 = _MF_LCDATA.transinbasicblock_00015B58;
        _MF_LCDATA.ReturnCode = 0;
        _MF_LCDATA._MF_RETTEMP = 0L;
    }

    private void SetCursor(int cursor, uint index)
    {
        CompX.Store16bit((short)index, _MF_WSBLOCK, cursor);
    }

    // The first PC record (from xfirst on) whose PC is at least (or, with above, beyond) the PC asked.
    private void SeekPc(ref _MF_LCTYPE_1 _MF_LCDATA, uint pc, bool above)
    {
        SelectList(ref _MF_LCDATA, PcList);
        for (uint index = _MF_LCDATA.xfirst_00015A15; ReadRecord(ref _MF_LCDATA, index); index++)
        {
            if (_MF_LCDATA.transpc_00015AD3 > pc || (!above && _MF_LCDATA.transpc_00015AD3 == pc))
            {
                SetCursor(PcCursor, index);
                GiveRecord(ref _MF_LCDATA);
                return;
            }
        }
    }

    // One PC record on from the cursor (beforeflag 0) or back (1).
    private void _MF_PERFORM_83004_9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        SelectList(ref _MF_LCDATA, PcList);
        uint index = CompX.Load16bit(_MF_WSBLOCK, PcCursor);
        if (_MF_LCDATA.beforeflag_00015C2F != 0 && index == 0)
        {
            _MF_LCDATA.ReturnCode = 1;
            _MF_LCDATA._MF_RETTEMP = 1L;
            return;
        }
        index = _MF_LCDATA.beforeflag_00015C2F != 0 ? index - 1 : index + 1;
        if (ReadRecord(ref _MF_LCDATA, index))
        {
            SetCursor(PcCursor, index);
            GiveRecord(ref _MF_LCDATA);
        }
    }

    // i2gntrd_startpc: the record that begins the basic block of the current PC record.
    private void _MF_PERFORM_83004_12(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        SelectList(ref _MF_LCDATA, PcList);
        uint index = CompX.Load16bit(_MF_WSBLOCK, PcCursor);
        while (ReadRecord(ref _MF_LCDATA, index))
        {
            if (_MF_LCDATA.transinbasicblock_00015B58 != 0 || index == 0)
            {
                SetCursor(PcCursor, index);
                GiveRecord(ref _MF_LCDATA);
                return;
            }
            index--;
        }
    }

    // i2gntrd_prevpc
    private void _MF_PERFORM_83004_13(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_PERFORM_83004_3(ref _MF_LCDATA);
    }

    // i2gntrd_nextpc
    private void _MF_PERFORM_83004_14(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_PERFORM_83004_10(ref _MF_LCDATA);
    }

    // i2gntrd_findpc: the PC record whose code holds the address i2func (the last with PC <= it).
    private void _MF_PERFORM_83004_15(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        SelectList(ref _MF_LCDATA, PcList);
        uint found = uint.MaxValue;
        for (uint index = 0; ReadRecord(ref _MF_LCDATA, index) && _MF_LCDATA.transpc_00015AD3 <= _MF_LCDATA.i2func; index++)
        {
            found = index;
        }
        if (found == uint.MaxValue)
        {
            if (_MF_LCDATA._MF_RETTEMP == 0L)
            {
                _MF_LCDATA.ReturnCode = 1;
                _MF_LCDATA._MF_RETTEMP = 1L;
            }
            return;
        }
        ReadRecord(ref _MF_LCDATA, found);
        SetCursor(PcCursor, found);
        GiveRecord(ref _MF_LCDATA);
    }

    // i2gntrd_targetnext: the branch target after the last one given.
    private void _MF_PERFORM_83004_16(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        SelectList(ref _MF_LCDATA, TargetList);
        uint index = CompX.Load16bit(_MF_WSBLOCK, TargetCursor) + 1u;
        if (ReadRecord(ref _MF_LCDATA, index))
        {
            SetCursor(TargetCursor, index);
            GiveRecord(ref _MF_LCDATA);
        }
    }

    // i2gntrd_targetfirst: the first branch target.
    private void _MF_PERFORM_83004_17(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        SelectList(ref _MF_LCDATA, TargetList);
        if (ReadRecord(ref _MF_LCDATA, 0))
        {
            SetCursor(TargetCursor, 0);
            GiveRecord(ref _MF_LCDATA);
        }
    }

    // i2gntrd_getstackrec: stack record StackRecord (from 0).
    private void _MF_PERFORM_83004_18(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        SelectList(ref _MF_LCDATA, StackList);
        if (ReadRecord(ref _MF_LCDATA, _MF_LCDATA.StackRecord))
        {
            GiveRecord(ref _MF_LCDATA);
        }
    }

    // i2gntrd_getncgrec: code-generation record NcgRecord (from 0).
    private void _MF_PERFORM_83004_19(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        SelectList(ref _MF_LCDATA, NcgList);
        if (ReadRecord(ref _MF_LCDATA, _MF_LCDATA.NcgRecord))
        {
            GiveRecord(ref _MF_LCDATA);
        }
    }

    // GetNextPc: the first PC record beyond SearchPc.
    private void _MF_PERFORM_83004_20(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        SeekPc(ref _MF_LCDATA, _MF_LCDATA.SearchPc, true);
    }

    // i2gntrd_getfirstpc: the first PC record at or beyond SearchPc.
    private void _MF_PERFORM_83004_21(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        SeekPc(ref _MF_LCDATA, _MF_LCDATA.SearchPc, false);
    }
}
