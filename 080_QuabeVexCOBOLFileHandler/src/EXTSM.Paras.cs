using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM
    {
        /// <summary>
        /// Releases the memory whose address its callers put at 640; the status goes big-endian
        /// to 284920, as after every runtime call here.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            int status = MemoryAPI.CBL_FREE_MEM((IntPtr)(long)Comp5.Load64bitU(storage, 640, 8));
            storage[284923] = (byte)status;
            storage[284922] = (byte)(status >>= 8);
            storage[284921] = (byte)(status >>= 8);
            storage[284920] = (byte)(status >> 8);
        }

        /// <summary>
        /// Emits a trace event through the tracer handle at storage 16. Callers set the event id
        /// (local 32), the level (local 36), the descriptor count (local 24) and the lengths (548),
        /// types (604) and addresses (664) of the descriptors; the 44-byte event record is built at
        /// local 1288, laid out as CBL_CTF_TRACE reads it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_267(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] local = _MF_LCDATA._MF_LCBLOCK;
            Alphanumeric.InitBlock(local, 1288, 0, 44);
            Buffer.BlockCopy(local, 32, local, 1296, 4);
            Buffer.BlockCopy(local, 36, local, 1300, 4);
            Buffer.BlockCopy(local, 24, local, 1304, 4);
            Comp5.Store64bit(Reference.GetPointer64(local, 548, 0, this), local, 1308);
            Comp5.Store64bit(Reference.GetPointer64(local, 604, 0, this), local, 1316);
            Comp5.Store64bit(Reference.GetPointer64(local, 664, 0, this), local, 1324);
            _MF_LCDATA.afb = (uint)ConsolidatedTracingFacility.CBL_CTF_TRACE(0u, new Reference(_MF_WSBLOCK, 16, 4, 185122819), new Reference(local, 1288, 44, -1744830464));
        }

        /// <summary>
        /// Error exit: the status its caller put at 13476 goes back to the caller's FCD, the exit
        /// trace runs, and true ends the call (GOBACK), as the end of 346_278 does for the other
        /// paths.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            if (_MF_LCDATA.acm != null)
                Buffer.BlockCopy(storage, 13476, _MF_LCDATA.acm, _MF_LCDATA.acn, 2);
            if (uint.MaxValue != Comp5.Load32bitU(storage, 44, 4))
            {
                Buffer.BlockCopy(storage, 13476, _MF_LCDATA._MF_LCBLOCK, 166, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 40, _MF_LITBLOCK, 0, 4);
                _MF_PERFORM_346_12(ref _MF_LCDATA);
            }
            _MF_LCDATA._MF_RETTEMP = aay;
            return true;
        }

        /// <summary>
        /// Loads the 98-byte state of sort entry zq (at zp in the area at aet/aeu) into 5336: the
        /// reverse of _MF_PERFORM_346_44, as _MF_PERFORM_346_56 is of _MF_PERFORM_346_45.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_55(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LCDATA.aet, _MF_LCDATA.aeu + (int)zp + 1 - 1, _MF_WSBLOCK, 5336, 98);
        }

        /// <summary>
        /// Writes message 14160 with the 80-byte insert its callers put at 135528, through
        /// _MF_PERFORM_346_28 (mfjs1500 WRITE_MESSAGE of number 284312, marker length 284316 and
        /// the 81-byte text at 284324). No marker line.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_211(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            Buffer.BlockCopy(storage, 14160, storage, 284312, 4);
            Comp5.Store32bit(0, storage, 284316);
            Alphanumeric.MoveAlphaToAlpha(storage, 135528, storage, 284324, 80, 81);
            _MF_PERFORM_346_28(ref _MF_LCDATA);
        }

        /// <summary>
        /// Reports a tuning value that was adjusted (messages 236-238): message 14160 with the name
        /// of the setting, which its caller left at 284552 for _MF_PERFORM_346_46.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_47(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            Buffer.BlockCopy(storage, 14160, storage, 284312, 4);
            Comp5.Store32bit(0, storage, 284316);
            Alphanumeric.MoveAlphaToAlpha(storage, 284552, storage, 284324, 32, 81);
            _MF_PERFORM_346_28(ref _MF_LCDATA);
        }

        /// <summary>
        /// Writes message 14160 without an insert (message 207 after the count of 243).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_241(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            Buffer.BlockCopy(storage, 14160, storage, 284312, 4);
            Comp5.Store32bit(0, storage, 284316);
            Alphanumeric.InitBlock(storage, 284324, (byte)32, 81);
            _MF_PERFORM_346_28(ref _MF_LCDATA);
        }

        /// <summary>
        /// Frees an in-memory chunk table whose address its callers put at 5324: each 1 MB chunk
        /// listed at +12 (8 bytes each, the count of chunks taken at +4), then the table itself.
        /// The callers clear 5324 afterwards.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_113(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            Reference table = Reference.GetReference((long)Comp5.Load64bitU(storage, 5324, 8), 0, this);
            uint count = Comp5.Load32bitU(table.Bytes, table.Index + 4, 4);
            for (int k = 0; k < count; k++)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(table.Bytes, table.Index + 12 + k * 8, 8), storage, 640);
                _MF_PERFORM_346_30(ref _MF_LCDATA);
            }
            Comp5.Store64bit((long)Comp5.Load64bitU(storage, 5324, 8), storage, 640);
            _MF_PERFORM_346_30(ref _MF_LCDATA);
        }

        /// <summary>
        /// Points the record area of the current file's FCD (acw/acx) at the address in local 1050:
        /// FCD3 (byte 4 = 1) at +160, the older layout at +63, as _MF_PERFORM_346_213 does for 1064.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_189(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            long address = (long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 8);
            if (_MF_LCDATA.acw[_MF_LCDATA.acx + 4] != 1)
                Comp5.Store64bit(address, _MF_LCDATA.acw, _MF_LCDATA.acx + 63);
            else
                Comp5.Store64bit(address, _MF_LCDATA.acw, _MF_LCDATA.acx + 160);
        }

        /// <summary>
        /// The file request whose opcode its callers put at 1044, on the current USING/GIVING
        /// file's FCD (acw/acx), through the file handler; the file status goes to 13476, where the
        /// callers test it. False: the call goes on.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_202(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_1 == null)
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            ((GARDELIO)_MF_CIPTR_1).EXTFH(new Reference(_MF_WSBLOCK, 1044, 2), new Reference(_MF_LCDATA.acw, _MF_LCDATA.acx, 216));
            Buffer.BlockCopy(_MF_LCDATA.acw, _MF_LCDATA.acx, _MF_WSBLOCK, 13476, 2);
            return false;
        }
    }
}
