using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// The built-in file organisation engine (the MFFH part). It takes the same two
        /// parameters as EXTFH: the 2-byte opcode, bound to apd/ape (the code the engine compares
        /// at apd, as 802794_0's copy at 37078 does), and the FCD, bound to apf/apg. The other
        /// link items start unset, as make_log_entry leaves them. 802794_1024 runs the engine, and
        /// the result is returned from 15464 the way EXTFH returns it.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public int MFFH(Reference opcode, Reference fcd)
        {
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                return _MF_RUN_MFFH(opcode, fcd);
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        /// <summary>The FCDs the engine has seen, so that _MF_CANCEL can close those still open.</summary>
        private readonly System.Collections.Generic.List<Reference> engineFcds = new System.Collections.Generic.List<Reference>();

        /// <summary>MFFH's body, also run by 346_29 inside an EXTFH call that has already entered.</summary>
        private int _MF_RUN_MFFH(Reference opcode, Reference fcd)
        {
            _MF_LCTYPE_3 locals = default(_MF_LCTYPE_3);
            _MF_INITDAT_000C3FEA(ref locals);
            if (qk == null)
            {
                // First request: the engine's block tables (qk/ql, filled by 802794_125, and qn/qo
                // by 164) start with 16 free entries, which those paragraphs double when full; the
                // first 512-slot table block that 125 and 864 walk from qq/qr comes from 35.
                qk = new byte[16][];
                ql = new int[16];
                qn = new byte[16][];
                qo = new int[16];
                _MF_PERFORM_802794_35(ref locals);
                qq = locals.aql;
                qr = locals.aqm;
                // The record area that 140 hands to each request: a request before the first open
                // (delete file 62, file info 5, both through 38) reads the file header into it (43).
                Comp5.Store32bit(16384, _MF_WSBLOCK, 35396);
                _MF_PERFORM_802794_135(ref locals);
                // The platform byte that 802794_701 reads: 128 where a text line ends in a line
                // feed alone, so a record mark is one byte (x"0A") unless the FCD flag at 37440
                // (8) asks for the other form; elsewhere two (carriage return, line feed).
                _MF_WSBLOCK[35634] = (byte)(Environment.NewLine == "\n" ? 128 : 0);
            }
            // The record area (135) belongs to the handler, not to one request: it is taken up
            // again from qg/qh (140), as the requests after the first expect it in art.
            _MF_PERFORM_802794_140(ref locals);
            if (fcd.Bytes != null && !engineFcds.Exists(f => f.Bytes == fcd.Bytes && f.Index == fcd.Index))
            {
                engineFcds.Add(fcd);
            }
            locals.apd = opcode.Bytes;
            locals.ape = opcode.Index;
            locals.apf = fcd.Bytes;
            locals.apg = fcd.Index;
            _MF_PERFORM_802794_1024(ref locals);
            byte[] storage = _MF_WSBLOCK;
            return (((((((sbyte)storage[15464]) << 8) + storage[15465]) << 8) + storage[15466]) << 8) + storage[15467];
        }

        /// <summary>
        /// Calls the file handler that the selector at 384 names with the opcode at 368 and the
        /// caller's FCD. Selector n owns the 12-byte entry at 1944 + (n - 1) * 12, whose first 8
        /// bytes hold its procedure pointer: FHREDIR_FUNC (2), ACUFH (5) and the callable file
        /// handlers from 9 on, as 346_56, 346_137 and the handler list set them. An entry left
        /// zero, as selector 1 (the default organisations) always is, means the built-in engine,
        /// MFFH. The return code is kept big-endian at 15464, as every other call does, and the
        /// handler leaves its file status in the FCD.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_29(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            int handlerOffset = ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4) - 1) * 12;
            long handler = (long)Comp5.Load64bitU(_MF_WS, 1944 + handlerOffset, 8);
            Reference opcode = new Reference(_MF_LCDATA._MF_LCBLOCK, 368, 2, -1744830464);
            Reference fcd = new Reference(_MF_LCDATA.ahx, _MF_LCDATA.ahy);
            int result;
            if (handlerOffset >= 0 && ProcedurePointer.Compare64(handler, 0L, this) != true)
            {
                result = Control.Call(0u, handler, new object[] { opcode, fcd }, this);
            }
            else
            {
                result = _MF_RUN_MFFH(opcode, fcd);
            }
            _MF_WS[15467] = (byte)result;
            _MF_WS[15466] = (byte)(result >> 8);
            _MF_WS[15465] = (byte)(result >> 16);
            _MF_WS[15464] = (byte)(result >> 24);
        }
    }
}
