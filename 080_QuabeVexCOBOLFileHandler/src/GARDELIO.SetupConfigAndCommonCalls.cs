using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// First-call setup (every entry runs it once, guarded by lf). It allocates the open-file
        /// table that 346_45 fills and 346_61 doubles when it is full: 368-byte entries at mo/mp,
        /// mt bytes in all, mu entries, zeroed. The request goes through 346_46 as 346_61's does;
        /// when it fails, 346_88 reports that there is not enough memory and stops the run. Then
        /// the default configuration is loaded (346_93, as CBL_CFGREAD_EXTFH does for a blank
        /// name): this sets up the reader's request block at 3448 that every later lookup
        /// (346_103 on each open) uses, and leaves status 9 there when there is no EXTFH.CFG.
        /// The file-name characters that the name parsing (346_9, 346_104, 346_13x) compares with
        /// are set for this platform: 649 the directory separator, 650 the other separator it
        /// accepts, 651 the extension separator. The current directory, which 346_9 joins to a
        /// name without a path, is kept in the 260 bytes at 3152. The handler slot table at 1944
        /// (12-byte entries for the selectors 1 to 13 that 346_29 calls through) starts empty:
        /// a zero pointer means the built-in engine, and 346_56, 346_137 and 346_4 fill slots
        /// only while they are still zero.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[649] = (byte)System.IO.Path.DirectorySeparatorChar;
            ws[650] = (byte)(System.IO.Path.DirectorySeparatorChar == '/' ? '\\' : '/');
            ws[651] = (byte)'.';
            Alphanumeric.InitBlock(ws, 1944, (byte)0, 13 * 12);
            QuabeVex.COBOL.Runtime.DirectoryAPI.CBL_GET_CURRENT_DIR(0u, 260u, new Reference(ws, 3152, 260, -1744830464));
            Comp5.Store32bit(16 * 368, _MF_LCDATA._MF_LCBLOCK, 400);
            Buffer.BlockCopy(_MF_LITBLOCK, 704, _MF_LCDATA._MF_LCBLOCK, 14058, 4);
            _MF_PERFORM_346_46(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[14048] != 48)
            {
                _MF_PERFORM_346_88(ref _MF_LCDATA);
                return;
            }
            Reference table = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), 0, this);
            mo = table.Bytes;
            mp = table.Index;
            Alphanumeric.InitBlock(mo, mp, (byte)0, 16 * 368);
            mt = 16 * 368;
            mu = 16;
            mv = 0;
            _MF_PERFORM_346_93(ref _MF_LCDATA);
        }

        /// <summary>
        /// Runs after a request that did not end with status "00" (346_17). When tracing is on
        /// (level at 44 of 1 or less), the failed status goes to the trace as event 4, the way
        /// 346_44 reports it with the status at 14422.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_28(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 44, 4) <= 1)
            {
                Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LCDATA._MF_LCBLOCK, 14422, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14296, _MF_LITBLOCK, 0, 4);
                _MF_PERFORM_346_44(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// The common call for requests that concern no single file (346_25 and 346_26): after
        /// the redirection, ACUFH and callable handlers have seen the opcode, the built-in engine
        /// (MFFH, which dispatches these codes in 802794_10) runs it with the same FCD.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int result = _MF_RUN_MFFH(new Reference(_MF_LCDATA._MF_LCBLOCK, 368, 2, -1744830464), new Reference(_MF_LCDATA.ahx, _MF_LCDATA.ahy));
            ws[15467] = (byte)result;
            ws[15466] = (byte)(result >> 8);
            ws[15465] = (byte)(result >> 16);
            ws[15464] = (byte)(result >> 24);
        }

        /// <summary>
        /// XFH_RLD_EXTFH_CFG: loads configuration text the caller holds in memory (akb/akc, akd
        /// bytes) instead of a file. The request block at 3448 is reset (346_194), and the text
        /// is handed to the configuration reader with code 34, the code that binds a block of its
        /// own from the data area; its sections are then read as 346_93 reads a file (346_196).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_127(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 8, 4) == 0)
            {
                _MF_PERFORM_346_2(ref _MF_LCDATA);
            }
            _MF_PERFORM_346_194(ref _MF_LCDATA);
            Comp5.Store16bit((short)34, ws, 3450);
            Comp5.Store16bit((short)_MF_LCDATA.akd, ws, 3476);
            _MF_CALL_MFINI(new Reference(_MF_LCDATA.akb, _MF_LCDATA.akc, (int)_MF_LCDATA.akd, -1744830464), ref _MF_LCDATA);
            if (Comp5.Load32bitU(ws, 3478, 2) == 0)
            {
                _MF_PERFORM_346_196(ref _MF_LCDATA);
            }
            // The reader's status is the entry's result, big-endian at 15464 like every result.
            int status = (int)Comp5.Load32bitU(ws, 3478, 2);
            ws[15467] = (byte)status;
            ws[15466] = (byte)(status >> 8);
            ws[15465] = 0;
            ws[15464] = 0;
        }

        /// <summary>
        /// One request to the configuration reader (mfini). The request block is the 35 bytes at
        /// 3448 (346_194 sets its length and code 1; the callers set the code at 3450 and the
        /// lengths at 3472, 3474 and 3476), the section name is at 12032, the keyword or file name
        /// at 11776, and the value comes back at 3584. mfini answers in the same block: the status
        /// at 3478 (0 found, 9 not found) and the value length at 3476.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_198(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_CALL_MFINI(new Reference(_MF_LCDATA._MF_LCBLOCK, 11776, 256, -1744830464), ref _MF_LCDATA);
        }

        private void _MF_CALL_MFINI(Reference data, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_18 is null)
            {
                _MF_CIPTR_18 = Control.Load(typeof(mfini).TypeHandle, this);
            }
            ((mfini)_MF_CIPTR_18).dc(new Reference(_MF_WSBLOCK, 3448, 35, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 12032, 256, -1744830464), data, new Reference(_MF_LCDATA._MF_LCBLOCK, 3584, 4096, -1744830464));
        }

        /// <summary>
        /// The EXTFH.CFG keyword handlers 201, 202 and 214 set an ON/OFF switch the way their
        /// neighbours 204 to 216 do (346_90 leaves 255 at 74 when the value is neither). The
        /// switches are the three that nothing else sets: lg (201; when set, 346_17 refuses every
        /// request), li (202; when set, 346_1 skips the final commit) and mh (214; read with lv
        /// and lw in 346_9x's retry test). The order follows the fields' order, as 203 to 216 do.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_201(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                lg = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [SpecialName]
        private void _MF_PERFORM_346_202(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                li = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [SpecialName]
        private void _MF_PERFORM_346_214(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                mh = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// XFH_CLOSE_MVS: as XFH_CLOSE_MVS_LEVEL (346_337), with no level given.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_336(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 8, 4) == 0u)
            {
                _MF_PERFORM_346_2(ref _MF_LCDATA);
            }
            ll = 0u;
            if (0 != lf)
            {
                _MF_LCDATA.alu = 1;
                _MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            if (1u >= Comp5.Load32bitU(ws, 44, 4))
            {
                _MF_PERFORM_346_115(ref _MF_LCDATA);
            }
            _MF_LCDATA._MF_RETTEMP = ((((((sbyte)ws[15464] << 8) + ws[15465]) << 8) + ws[15466]) << 8) + ws[15467];
            return true;
        }

        /// <summary>
        /// XFH_FUNC binds its two parameters to the slots EXTFH uses for the opcode and the FCD,
        /// so its body is EXTFH's (346_355).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_339(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            return _MF_PERFORM_346_355(ref _MF_LCDATA);
        }

        /// <summary>
        /// Runs the request that the log paragraphs prepare in working storage: the opcode at
        /// 21016 (463 or 465, two of the codes MFFH's 802794_10 dispatches) on the FCD built at
        /// 20800, through EXTFH like any other caller. The result is kept big-endian at 15464.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_3(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (_MF_CIPTR_19 is null)
            {
                _MF_CIPTR_19 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            }
            int result = ((GARDELIO)_MF_CIPTR_19).EXTFH(new Reference(ws, 21016, 2, -1744830464), new Reference(ws, 20800, 216, -1744830464));
            ws[15467] = (byte)result;
            ws[15466] = (byte)(result >> 8);
            ws[15465] = (byte)(result >> 16);
            ws[15464] = (byte)(result >> 24);
        }
    }
}
