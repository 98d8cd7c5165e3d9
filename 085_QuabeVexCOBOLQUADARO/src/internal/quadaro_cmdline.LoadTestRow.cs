/*
 * Copies one entry of a 1024-entry table, held in the byte array bpu from offset bpv, into
 * separate working buffers inside _MF_LCDATA, picking the entry by the one-based index brb. Each
 * field sits at a fixed offset within a 77336-byte stride, so every read adds (brb - 1) * 77336 to
 * bpv and that field offset. Along the way the method derives flag bytes from se and sg, assembles
 * the composite buffer boy and patches parts of bpa with literal bytes. When tk() returns true,
 * most of the copied fields are then run one by one through CODESET._CODESET. Last, brb is stored
 * in a fixed slot of bpu outside every entry.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

namespace QuabeVex.COBOL.QUADARO.@internal {
    public partial class quadaro_cmdline : QuabeVex.COBOL.Program.IObjectControl {
        /// <summary>
        /// Expects brb in 1..1024, and expects every target array to be long enough at its offset,
        /// or Buffer.BlockCopy throws. _MF_LCDATA is taken by ref, so the writes to its bre field
        /// reach the caller's value. The method also changes the table entry itself (offset 12167)
        /// and the slot at bpv + 8470, so those writes persist after it returns.
        /// </summary>
        private void _MF_PERFORM_1261562_17(ref quadaro_cmdline._MF_LCTYPE_1 _MF_LCDATA) {
            // Guards the zero-based index brb - 1 against the table's 1024 slots before any byte
            // is touched. brb = 0 gives -1 and throws, and brb = 1025 gives 1024 and throws. Every
            // later step therefore runs only for brb from 1 to 1024.
            if (((int)_MF_LCDATA.brb - 1) >= 1024 || ((int)_MF_LCDATA.brb - 1) < 0) {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // Worked example for brb = 3: the stride offset is (3 - 1) * 77336 = 154672, so these
            // 31 bytes come from bpu at bpv + 8589 + 154672 = bpv + 163261. The other fields of
            // the same entry use the same stride term with their own offsets.
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 8589 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.bom, _MF_LCDATA.bon, 31);
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 85218 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.bpc, _MF_LCDATA.bpd, 128);
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 9694 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.boo, _MF_LCDATA.bop, 128);
            // This 4-byte field and the one copied into bow are not among the buffers later passed
            // to _CODESET.
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 12162 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.boq, _MF_LCDATA.bor, 4);
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 9826 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.bos, _MF_LCDATA.bot, 128);
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 85210 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.bow, _MF_LCDATA.box, 4);
            // se is given the table, its base and the zero-based index, and its result only picks
            // which of two byte values, 121 or 110, lands in bou.
            if (se(_MF_LCDATA.bpu, _MF_LCDATA.bpv, ((int)_MF_LCDATA.brb) - 1)) {
                _MF_LCDATA.bou[_MF_LCDATA.bov] = 121;
            } else {
                _MF_LCDATA.bou[_MF_LCDATA.bov] = 110;
            }
            // Writes 110 into the entry in bpu before reading it back. bpk therefore always ends
            // up holding 110, and the stored entry keeps that value after this call.
            _MF_LCDATA.bpu[_MF_LCDATA.bpv + 12167 + (((int)_MF_LCDATA.brb - 1) * 77336)] = 110;
            _MF_LCDATA.bpk[_MF_LCDATA.bpl] = _MF_LCDATA.bpu[_MF_LCDATA.bpv + 12167 + (((int)_MF_LCDATA.brb - 1) * 77336)];
            // Fills the first 128 bytes of boy. boy receives pieces at offsets 0, 128 to 382, 383,
            // 387, 388, 389 and 517, so it must be at least 521 bytes long from boz.
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 12168 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.boy, _MF_LCDATA.boz, 128);
            // Entry byte 76076 goes to boy + 388 and the 128 bytes that follow it in the entry go
            // to boy + 389. The entry layout stays contiguous in boy here.
            _MF_LCDATA.boy[_MF_LCDATA.boz + 388] = _MF_LCDATA.bpu[_MF_LCDATA.bpv + 76076 + (((int)_MF_LCDATA.brb - 1) * 77336)];
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 76077 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.boy, _MF_LCDATA.boz + 389, 128);
            // Same pattern as with se: sg's result sets boy + 387 to 121 or 110.
            if (sg(_MF_LCDATA.bpu, _MF_LCDATA.bpv, ((int)_MF_LCDATA.brb) - 1)) {
                _MF_LCDATA.boy[_MF_LCDATA.boz + 387] = 121;
            } else {
                _MF_LCDATA.boy[_MF_LCDATA.boz + 387] = 110;
            }
            // These 4 entry bytes land at boy + 517, directly after the 128 bytes written at boy +
            // 389 (389 + 128 = 517).
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 75789 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.boy, _MF_LCDATA.boz + 517, 4);
            // Copies 255 bytes into bpa from its start. The writes below at bpa + 257 and later
            // lie beyond this range and are not overwritten by it.
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 75801 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.bpa, _MF_LCDATA.bpb, 255);
            // Fills boy + 128 through boy + 382 with byte 32. This range touches none of the parts
            // of boy already written, and it ends right where the 4 literal bytes at 383 begin.
            Alphanumeric.InitBlock(_MF_LCDATA.boy, _MF_LCDATA.boz + 128, ((byte)(32)), 255);
            // Places 5 and then 7 literal bytes from _MF_LITBLOCK at bpa + 257 and bpa + 262.
            Alphanumeric.CopyBlock(_MF_LCDATA.bpa, _MF_LCDATA.bpb + 257, _MF_LITBLOCK, 217, ((int)5));
            Alphanumeric.CopyBlock(_MF_LCDATA.bpa, _MF_LCDATA.bpb + 262, _MF_LITBLOCK, 222, ((int)7));
            Alphanumeric.CopyBlock(_MF_LCDATA.boy, _MF_LCDATA.boz + 383, _MF_LITBLOCK, 0, ((int)4));
            // The three consecutive entry bytes 76073 to 76075 go to the consecutive positions bpa
            // + 270 to 272.
            _MF_LCDATA.bpa[_MF_LCDATA.bpb + 270] = _MF_LCDATA.bpu[_MF_LCDATA.bpv + 76073 + (((int)_MF_LCDATA.brb - 1) * 77336)];
            _MF_LCDATA.bpa[_MF_LCDATA.bpb + 271] = _MF_LCDATA.bpu[_MF_LCDATA.bpv + 76074 + (((int)_MF_LCDATA.brb - 1) * 77336)];
            _MF_LCDATA.bpa[_MF_LCDATA.bpb + 272] = _MF_LCDATA.bpu[_MF_LCDATA.bpv + 76075 + (((int)_MF_LCDATA.brb - 1) * 77336)];
            // Single bytes at entry offsets 85206 and 85207 are copied into bpm and bpo.
            _MF_LCDATA.bpm[_MF_LCDATA.bpn] = _MF_LCDATA.bpu[_MF_LCDATA.bpv + 85206 + (((int)_MF_LCDATA.brb - 1) * 77336)];
            _MF_LCDATA.bpo[_MF_LCDATA.bpp] = _MF_LCDATA.bpu[_MF_LCDATA.bpv + 85207 + (((int)_MF_LCDATA.brb - 1) * 77336)];
            // Three 80-byte fields whose entry offsets are 84 apart (85649, 85733, 85817) are
            // copied into bpe, bpg and bpi.
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 85649 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.bpe, _MF_LCDATA.bpf, 80);
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 85733 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.bpg, _MF_LCDATA.bph, 80);
            Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 85817 + (((int)_MF_LCDATA.brb - 1) * 77336), _MF_LCDATA.bpi, _MF_LCDATA.bpj, 80);
            // Only when tk() returns true do the copied fields go through _CODESET. Otherwise they
            // keep the bytes copied above.
            if (tk()) {
                // bre is passed by ref to each _CODESET call, so it is set back to 1 before every
                // call in case the previous call changed it.
                _MF_LCDATA.bre = ((byte)(1));
                // Before each call, 4 literal bytes are placed at _MF_LCBLOCK offset 36896 and
                // passed as the first Reference. Fields of the same length share a literal: 136
                // for the 128-byte fields, 140 for the 1-byte fields, 152 for the 80-byte fields.
                // The other lengths use 229, 144 and 148.
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 229, ((int)4));
                // Each call site loads CODESET through Control.Load only while its own _MF_CIPTR
                // field is null, and then reuses the cached instance. mw is overwritten by each
                // call, so after the branch it holds only the last call's result.
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_42 ?? (_MF_CIPTR_42 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bom, _MF_LCDATA.bon, 31, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 136, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_43 ?? (_MF_CIPTR_43 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpc, _MF_LCDATA.bpd, 128, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 136, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_44 ?? (_MF_CIPTR_44 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.boo, _MF_LCDATA.bop, 128, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                // bou is converted in place after the 121 or 110 value has already been written to
                // it.
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_45 ?? (_MF_CIPTR_45 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bou, _MF_LCDATA.bov, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 136, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_46 ?? (_MF_CIPTR_46 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bos, _MF_LCDATA.bot, 128, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 136, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_47 ?? (_MF_CIPTR_47 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.boy, _MF_LCDATA.boz, 128, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                // boy is converted piece by piece here: first its 128-byte start, then the byte at
                // 388, the 128 bytes at 389 and the byte at 387. The bytes at 128 to 386 and 517
                // to 520 are not passed.
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_48 ?? (_MF_CIPTR_48 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.boy, _MF_LCDATA.boz + 388, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 136, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_49 ?? (_MF_CIPTR_49 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.boy, _MF_LCDATA.boz + 389, 128, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_50 ?? (_MF_CIPTR_50 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.boy, _MF_LCDATA.boz + 387, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 144, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_51 ?? (_MF_CIPTR_51 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpa, _MF_LCDATA.bpb, 255, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 148, ((int)4));
                // This call alone passes a 7-byte field with a different final Reference argument,
                // 302399488. It covers the literal block placed at bpa + 262.
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_52 ?? (_MF_CIPTR_52 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpa, _MF_LCDATA.bpb + 262, 7, 302399488));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_53 ?? (_MF_CIPTR_53 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpa, _MF_LCDATA.bpb + 270, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_54 ?? (_MF_CIPTR_54 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpa, _MF_LCDATA.bpb + 271, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_55 ?? (_MF_CIPTR_55 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpa, _MF_LCDATA.bpb + 272, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_56 ?? (_MF_CIPTR_56 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpa, _MF_LCDATA.bpb + 269, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_57 ?? (_MF_CIPTR_57 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpm, _MF_LCDATA.bpn, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_58 ?? (_MF_CIPTR_58 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpo, _MF_LCDATA.bpp, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 140, ((int)4));
                // bpk holds the 110 written back into the entry earlier, and only the working copy
                // in bpk is converted, not the byte in bpu.
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_59 ?? (_MF_CIPTR_59 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpk, _MF_LCDATA.bpl, 1, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 152, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_60 ?? (_MF_CIPTR_60 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpe, _MF_LCDATA.bpf, 80, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 152, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_61 ?? (_MF_CIPTR_61 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpg, _MF_LCDATA.bph, 80, -1744830464));
                _MF_LCDATA.bre = ((byte)(1));
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36896, _MF_LITBLOCK, 152, ((int)4));
                this.mw = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_62 ?? (_MF_CIPTR_62 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.bre, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 36896, ((int)4), 168345603), new Reference(_MF_LCDATA.bpi, _MF_LCDATA.bpj, 80, -1744830464));
            }
            // Records brb as a 64-bit value at bpv + 8470. This offset is not scaled by the
            // stride, and bytes 8470 to 8477 lie below 8589, the smallest field offset used for
            // any entry. So the slot belongs to no entry and holds the index of the entry copied
            // last.
            Comp5.Store64bit(((long)(_MF_LCDATA.brb)), _MF_LCDATA.bpu, _MF_LCDATA.bpv + 8470);
        }
    }
}
