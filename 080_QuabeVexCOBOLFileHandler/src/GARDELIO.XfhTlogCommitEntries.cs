/*
 * Six callable entry points share one call shape and differ mainly in which perform routine they
 * run and which caller areas they bind. Each builds a fresh _MF_LCTYPE_1 frame, takes this
 * instance's monitor, enters the run unit, allocates and initialises 15016 bytes of local storage,
 * binds caller areas into the frame's byte-array/offset pairs and then runs one _MF_PERFORM_346_*
 * routine. Five of them copy the ref uint in and back out through aho, and all return _MF_RETTEMP.
 * The private _MF_PERFORM_496014_* routines work on a _MF_LCTYPE_2 frame and the shared
 * _MF_WSBLOCK. Their steps are gated by the 4-byte field at 15464 still matching a 4-byte literal.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Info;
    using Alphanumeric=QuabeVex.COBOL.Program.Alphanumeric;
    using C=QuabeVex.COBOL.Program.Control;
    using Cmp5=QuabeVex.COBOL.Program.Comp5;

    public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// XFH_TLOGCOMP binds only wsaArea (into ahu/ahv) and runs _MF_PERFORM_346_310, passing
        /// tlNumber through aho both ways.
        /// </summary>
        [Callable]
        public int XFH_TLOGCOMP(ref uint tlNumber, QuabeVex.COBOL.Program.Reference wsaArea)
        {
            _MF_LCTYPE_1 localData = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread runUnit = null;
            bool lockTaken = false;
            // The monitor is held for the whole body, so two calls on the same instance never run
            // their perform routines at once on this object's shared working storage.
            QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref lockTaken);
            try {
                runUnit = C.ProgramEnter(this);
                #region Alloc Local Storage
                // Local storage has to be allocated before _MF_INITDAT_0000015A fills the frame,
                // because the initialiser works on the block stored in _MF_LCBLOCK.
                localData._MF_LCBLOCK = C.AllocateLocalStorage(runUnit, 15016);
                _MF_INITDAT_0000015A(ref localData);
                #endregion
                // Every linkage item of the frame is a byte-array/offset pair. In this entry only
                // ahu/ahv is bound, to the caller's area, and every other pair is set to null with
                // offset 0.
                localData.ahm = null;
                localData.ahn = 0;
                localData.ahp = null;
                localData.ahq = 0;
                localData.ahr = null;
                localData.ahs = 0;
                // Only the array and start index of wsaArea are stored, so the perform routine
                // reads and writes the caller's own bytes from that index on.
                localData.ahu = wsaArea.Bytes;
                localData.ahv = wsaArea.Index;
                localData.ahx = null;
                localData.ahy = 0;
                localData.ahz = null;
                localData.aia = 0;
                localData.aib = null;
                localData.aic = 0;
                localData.aid = null;
                localData.aie = 0;
                localData.aif = null;
                localData.aig = 0;
                localData.aih = null;
                localData.aii = 0;
                localData.aij = null;
                localData.aik = 0;
                localData.ail = null;
                localData.aim = 0;
                localData.ain = null;
                localData.aio = 0;
                localData.air = null;
                localData.ais = 0;
                localData.ait = null;
                localData.aiu = 0;
                localData.aiv = null;
                localData.aiw = 0;
                localData.aix = null;
                localData.aiy = 0;
                localData.aiz = null;
                localData.aja = 0;
                localData.ajb = null;
                localData.ajc = 0;
                localData.ajd = null;
                localData.aje = 0;
                localData.ajf = null;
                localData.ajg = 0;
                localData.ajh = null;
                localData.aji = 0;
                localData.ajm = null;
                localData.ajn = 0;
                localData.ajo = null;
                localData.ajp = 0;
                localData.ajq = null;
                localData.ajr = 0;
                localData.ajt = null;
                localData.aju = 0;
                localData.ajx = null;
                localData.ajy = 0;
                localData.ajz = null;
                localData.aka = 0;
                localData.akb = null;
                localData.akc = 0;
                localData.ake = null;
                localData.akf = 0;
                localData.akg = null;
                localData.akh = 0;
                 localData._MF_LINK_JSEB = null;
                 localData._MF_LNKO_JSEB = 0;
                localData.aki = null;
                localData.akj = 0;
                 localData.akk = null;
                 localData.akl = 0;
                localData.akm = null;
                localData.akn = 0;
                localData.ako = null;
                localData.akp = 0;
                // aho carries tlNumber into the perform routine. It is written back to the caller
                // after the finally block.
                localData.aho = tlNumber;
                // The perform routine does the work and leaves the result code in _MF_RETTEMP.
                _MF_PERFORM_346_310(ref localData);
            }
            finally {
                // The monitor is released only when MonitorEnter reported it was taken, so a
                // failed enter does not try to exit a monitor this call never acquired.
                if (lockTaken) {
                    QuabeVex.COBOL.Program.Threading.MonitorExit(this);
                }
                // ProgramExit runs even when the perform routine throws, pairing every
                // ProgramEnter with an exit.
                C.ProgramExit(runUnit);
            }
            // This copy-back sits outside the try, so if anything in the body throws, the caller's
            // tlNumber keeps its original value.
            tlNumber = localData.aho;
            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// XFH_TLOGCOMC has the same shape as XFH_TLOGCOMP but binds three caller areas: wsaArea to
        /// ahu/ahv, linkArea to aih/aii and dataBytes to ajf/ajg. It then runs _MF_PERFORM_346_309.
        /// </summary>
        [Callable]
        public int XFH_TLOGCOMC(ref uint tlNumber, QuabeVex.COBOL.Program.Reference dataBytes, QuabeVex.COBOL.Program.Reference linkArea, QuabeVex.COBOL.Program.Reference wsaArea)
        {
            _MF_LCTYPE_1 localData = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread runUnit = null;
            bool lockTaken = false;
            QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref lockTaken);
            try {
                runUnit = C.ProgramEnter(this);
                #region Alloc Local Storage
                localData._MF_LCBLOCK = C.AllocateLocalStorage(runUnit, 15016);
                _MF_INITDAT_0000015A(ref localData);
                #endregion
                localData.ahm = null;
                localData.ahn = 0;
                localData.ahp = null;
                localData.ahq = 0;
                localData.ahr = null;
                localData.ahs = 0;
                // Each Reference is split into its Bytes array and Index, and the pair is stored
                // in the frame slots the perform routine reads.
                QuabeVex.COBOL.Program.Reference wsaRef = wsaArea;
                localData.ahu = wsaRef.Bytes;
                localData.ahv = wsaRef.Index;
                localData.ahx = null;
                localData.ahy = 0;
                localData.ahz = null;
                localData.aia = 0;
                localData.aib = null;
                localData.aic = 0;
                localData.aid = null;
                localData.aie = 0;
                localData.aif = null;
                localData.aig = 0;
                // linkArea goes into the aih/aii pair, which the single-area entries leave null.
                QuabeVex.COBOL.Program.Reference linkRef = linkArea;
                localData.aih = linkRef.Bytes;
                localData.aii = linkRef.Index;
                localData.aij = null;
                localData.aik = 0;
                localData.ail = null;
                localData.aim = 0;
                localData.ain = null;
                localData.aio = 0;
                localData.air = null;
                localData.ais = 0;
                localData.ait = null;
                localData.aiu = 0;
                localData.aiv = null;
                localData.aiw = 0;
                localData.aix = null;
                localData.aiy = 0;
                localData.aiz = null;
                localData.aja = 0;
                localData.ajb = null;
                localData.ajc = 0;
                localData.ajd = null;
                localData.aje = 0;
                // dataBytes goes into ajf/ajg. This is the only entry here that fills that pair.
                QuabeVex.COBOL.Program.Reference dataRef = dataBytes;
                localData.ajf = dataRef.Bytes;
                localData.ajg = dataRef.Index;
                localData.ajh = null;
                localData.aji = 0;
                localData.ajm = null;
                localData.ajn = 0;
                localData.ajo = null;
                localData.ajp = 0;
                localData.ajq = null;
                localData.ajr = 0;
                localData.ajt = null;
                localData.aju = 0;
                localData.ajx = null;
                localData.ajy = 0;
                localData.ajz = null;
                localData.aka = 0;
                localData.akb = null;
                localData.akc = 0;
                localData.ake = null;
                localData.akf = 0;
                localData.akg = null;
                localData.akh = 0;
                 localData._MF_LINK_JSEB = null;
                 localData._MF_LNKO_JSEB = 0;
                localData.aki = null;
                localData.akj = 0;
                 localData.akk = null;
                 localData.akl = 0;
                localData.akm = null;
                localData.akn = 0;
                localData.ako = null;
                localData.akp = 0;
                localData.aho = tlNumber;
                // This perform routine differs from those of the other entries; the tlNumber round
                // trip through aho is the same.
                _MF_PERFORM_346_309(ref localData);
            }
            finally {
                if (lockTaken) {
                    QuabeVex.COBOL.Program.Threading.MonitorExit(this);
                }
                C.ProgramExit(runUnit);
            }
            tlNumber = localData.aho;
            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// XFH_TLOGCOMB matches XFH_TLOGCOMP line for line except that it runs _MF_PERFORM_346_308.
        /// </summary>
        [Callable]
        public int XFH_TLOGCOMB(ref uint tlNumber, QuabeVex.COBOL.Program.Reference wsaArea)
        {
            _MF_LCTYPE_1 localData = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread runUnit = null;
            bool lockTaken = false;
            QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref lockTaken);
            try {
                runUnit = C.ProgramEnter(this);
                #region Alloc Local Storage
                localData._MF_LCBLOCK = C.AllocateLocalStorage(runUnit, 15016);
                _MF_INITDAT_0000015A(ref localData);
                #endregion
                localData.ahm = null;
                localData.ahn = 0;
                localData.ahp = null;
                localData.ahq = 0;
                localData.ahr = null;
                localData.ahs = 0;
                QuabeVex.COBOL.Program.Reference wsaRef = wsaArea;
                localData.ahu = wsaRef.Bytes;
                localData.ahv = wsaRef.Index;
                localData.ahx = null;
                localData.ahy = 0;
                localData.ahz = null;
                localData.aia = 0;
                localData.aib = null;
                localData.aic = 0;
                localData.aid = null;
                localData.aie = 0;
                localData.aif = null;
                localData.aig = 0;
                localData.aih = null;
                localData.aii = 0;
                localData.aij = null;
                localData.aik = 0;
                localData.ail = null;
                localData.aim = 0;
                localData.ain = null;
                localData.aio = 0;
                localData.air = null;
                localData.ais = 0;
                localData.ait = null;
                localData.aiu = 0;
                localData.aiv = null;
                localData.aiw = 0;
                localData.aix = null;
                localData.aiy = 0;
                localData.aiz = null;
                localData.aja = 0;
                localData.ajb = null;
                localData.ajc = 0;
                localData.ajd = null;
                localData.aje = 0;
                localData.ajf = null;
                localData.ajg = 0;
                localData.ajh = null;
                localData.aji = 0;
                localData.ajm = null;
                localData.ajn = 0;
                localData.ajo = null;
                localData.ajp = 0;
                localData.ajq = null;
                localData.ajr = 0;
                localData.ajt = null;
                localData.aju = 0;
                localData.ajx = null;
                localData.ajy = 0;
                localData.ajz = null;
                localData.aka = 0;
                localData.akb = null;
                localData.akc = 0;
                localData.ake = null;
                localData.akf = 0;
                localData.akg = null;
                localData.akh = 0;
                 localData._MF_LINK_JSEB = null;
                 localData._MF_LNKO_JSEB = 0;
                localData.aki = null;
                localData.akj = 0;
                 localData.akk = null;
                 localData.akl = 0;
                localData.akm = null;
                localData.akn = 0;
                localData.ako = null;
                localData.akp = 0;
                localData.aho = tlNumber;
                // Only this call distinguishes the entry from XFH_TLOGCOMP and the two entries
                // that follow.
                _MF_PERFORM_346_308(ref localData);
            }
            finally {
                if (lockTaken) {
                    QuabeVex.COBOL.Program.Threading.MonitorExit(this);
                }
                C.ProgramExit(runUnit);
            }
            tlNumber = localData.aho;
            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// XFH_TLOGROLL binds wsaArea alone and runs _MF_PERFORM_346_307, with the same lock,
        /// run-unit and tlNumber handling as the other entries.
        /// </summary>
        [Callable]
        public int XFH_TLOGROLL(ref uint tlNumber, QuabeVex.COBOL.Program.Reference wsaArea)
        {
            _MF_LCTYPE_1 localData = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread runUnit = null;
            bool lockTaken = false;
            QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref lockTaken);
            try {
                runUnit = C.ProgramEnter(this);
                #region Alloc Local Storage
                localData._MF_LCBLOCK = C.AllocateLocalStorage(runUnit, 15016);
                _MF_INITDAT_0000015A(ref localData);
                #endregion
                localData.ahm = null;
                localData.ahn = 0;
                localData.ahp = null;
                localData.ahq = 0;
                localData.ahr = null;
                localData.ahs = 0;
                QuabeVex.COBOL.Program.Reference wsaRef = wsaArea;
                localData.ahu = wsaRef.Bytes;
                localData.ahv = wsaRef.Index;
                localData.ahx = null;
                localData.ahy = 0;
                localData.ahz = null;
                localData.aia = 0;
                localData.aib = null;
                localData.aic = 0;
                localData.aid = null;
                localData.aie = 0;
                localData.aif = null;
                localData.aig = 0;
                localData.aih = null;
                localData.aii = 0;
                localData.aij = null;
                localData.aik = 0;
                localData.ail = null;
                localData.aim = 0;
                localData.ain = null;
                localData.aio = 0;
                localData.air = null;
                localData.ais = 0;
                localData.ait = null;
                localData.aiu = 0;
                localData.aiv = null;
                localData.aiw = 0;
                localData.aix = null;
                localData.aiy = 0;
                localData.aiz = null;
                localData.aja = 0;
                localData.ajb = null;
                localData.ajc = 0;
                localData.ajd = null;
                localData.aje = 0;
                localData.ajf = null;
                localData.ajg = 0;
                localData.ajh = null;
                localData.aji = 0;
                localData.ajm = null;
                localData.ajn = 0;
                localData.ajo = null;
                localData.ajp = 0;
                localData.ajq = null;
                localData.ajr = 0;
                localData.ajt = null;
                localData.aju = 0;
                localData.ajx = null;
                localData.ajy = 0;
                localData.ajz = null;
                localData.aka = 0;
                localData.akb = null;
                localData.akc = 0;
                localData.ake = null;
                localData.akf = 0;
                localData.akg = null;
                localData.akh = 0;
                 localData._MF_LINK_JSEB = null;
                 localData._MF_LNKO_JSEB = 0;
                localData.aki = null;
                localData.akj = 0;
                 localData.akk = null;
                 localData.akl = 0;
                localData.akm = null;
                localData.akn = 0;
                localData.ako = null;
                localData.akp = 0;
                localData.aho = tlNumber;
                _MF_PERFORM_346_307(ref localData);
            }
            finally {
                if (lockTaken) {
                    QuabeVex.COBOL.Program.Threading.MonitorExit(this);
                }
                C.ProgramExit(runUnit);
            }
            tlNumber = localData.aho;
            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// XFH_TLOGROLB binds wsaArea alone and runs _MF_PERFORM_346_306. Apart from that call it
        /// is identical to XFH_TLOGROLL.
        /// </summary>
        [Callable]
        public int XFH_TLOGROLB(ref uint tlNumber, QuabeVex.COBOL.Program.Reference wsaArea)
        {
            _MF_LCTYPE_1 localData = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread runUnit = null;
            bool lockTaken = false;
            QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref lockTaken);
            try {
                runUnit = C.ProgramEnter(this);
                #region Alloc Local Storage
                localData._MF_LCBLOCK = C.AllocateLocalStorage(runUnit, 15016);
                _MF_INITDAT_0000015A(ref localData);
                #endregion
                localData.ahm = null;
                localData.ahn = 0;
                localData.ahp = null;
                localData.ahq = 0;
                localData.ahr = null;
                localData.ahs = 0;
                QuabeVex.COBOL.Program.Reference wsaRef = wsaArea;
                localData.ahu = wsaRef.Bytes;
                localData.ahv = wsaRef.Index;
                localData.ahx = null;
                localData.ahy = 0;
                localData.ahz = null;
                localData.aia = 0;
                localData.aib = null;
                localData.aic = 0;
                localData.aid = null;
                localData.aie = 0;
                localData.aif = null;
                localData.aig = 0;
                localData.aih = null;
                localData.aii = 0;
                localData.aij = null;
                localData.aik = 0;
                localData.ail = null;
                localData.aim = 0;
                localData.ain = null;
                localData.aio = 0;
                localData.air = null;
                localData.ais = 0;
                localData.ait = null;
                localData.aiu = 0;
                localData.aiv = null;
                localData.aiw = 0;
                localData.aix = null;
                localData.aiy = 0;
                localData.aiz = null;
                localData.aja = 0;
                localData.ajb = null;
                localData.ajc = 0;
                localData.ajd = null;
                localData.aje = 0;
                localData.ajf = null;
                localData.ajg = 0;
                localData.ajh = null;
                localData.aji = 0;
                localData.ajm = null;
                localData.ajn = 0;
                localData.ajo = null;
                localData.ajp = 0;
                localData.ajq = null;
                localData.ajr = 0;
                localData.ajt = null;
                localData.aju = 0;
                localData.ajx = null;
                localData.ajy = 0;
                localData.ajz = null;
                localData.aka = 0;
                localData.akb = null;
                localData.akc = 0;
                localData.ake = null;
                localData.akf = 0;
                localData.akg = null;
                localData.akh = 0;
                 localData._MF_LINK_JSEB = null;
                 localData._MF_LNKO_JSEB = 0;
                localData.aki = null;
                localData.akj = 0;
                 localData.akk = null;
                 localData.akl = 0;
                localData.akm = null;
                localData.akn = 0;
                localData.ako = null;
                localData.akp = 0;
                localData.aho = tlNumber;
                _MF_PERFORM_346_306(ref localData);
            }
            finally {
                if (lockTaken) {
                    QuabeVex.COBOL.Program.Threading.MonitorExit(this);
                }
                C.ProgramExit(runUnit);
            }
            tlNumber = localData.aho;
            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// XFH_TLOGGETSEQ takes no ref uint. It binds sequenceArea into ajx/ajy, leaves every other
        /// pair null/0, including ahu/ahv, and returns only _MF_RETTEMP.
        /// </summary>
        [Callable]
        public int XFH_TLOGGETSEQ(QuabeVex.COBOL.Program.Reference sequenceArea)
        {
            _MF_LCTYPE_1 localData = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread runUnit = null;
            bool lockTaken = false;
            QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref lockTaken);
            try {
                runUnit = C.ProgramEnter(this);
                #region Alloc Local Storage
                localData._MF_LCBLOCK = C.AllocateLocalStorage(runUnit, 15016);
                _MF_INITDAT_0000015A(ref localData);
                #endregion
                localData.ahm = null;
                localData.ahn = 0;
                localData.ahp = null;
                localData.ahq = 0;
                localData.ahr = null;
                localData.ahs = 0;
                localData.ahu = null;
                localData.ahv = 0;
                localData.ahx = null;
                localData.ahy = 0;
                localData.ahz = null;
                localData.aia = 0;
                localData.aib = null;
                localData.aic = 0;
                localData.aid = null;
                localData.aie = 0;
                localData.aif = null;
                localData.aig = 0;
                localData.aih = null;
                localData.aii = 0;
                localData.aij = null;
                localData.aik = 0;
                localData.ail = null;
                localData.aim = 0;
                localData.ain = null;
                localData.aio = 0;
                localData.air = null;
                localData.ais = 0;
                localData.ait = null;
                localData.aiu = 0;
                localData.aiv = null;
                localData.aiw = 0;
                localData.aix = null;
                localData.aiy = 0;
                localData.aiz = null;
                localData.aja = 0;
                localData.ajb = null;
                localData.ajc = 0;
                localData.ajd = null;
                localData.aje = 0;
                localData.ajf = null;
                localData.ajg = 0;
                localData.ajh = null;
                localData.aji = 0;
                localData.ajm = null;
                localData.ajn = 0;
                localData.ajo = null;
                localData.ajp = 0;
                localData.ajq = null;
                localData.ajr = 0;
                localData.ajt = null;
                localData.aju = 0;
                // This is the only pair bound in this entry, so the perform routine can reach no
                // caller memory except sequenceArea.
                QuabeVex.COBOL.Program.Reference sequenceRef = sequenceArea;
                localData.ajx = sequenceRef.Bytes;
                localData.ajy = sequenceRef.Index;
                localData.ajz = null;
                localData.aka = 0;
                localData.akb = null;
                localData.akc = 0;
                localData.ake = null;
                localData.akf = 0;
                localData.akg = null;
                localData.akh = 0;
                 localData._MF_LINK_JSEB = null;
                 localData._MF_LNKO_JSEB = 0;
                localData.aki = null;
                localData.akj = 0;
                 localData.akk = null;
                 localData.akl = 0;
                localData.akm = null;
                localData.akn = 0;
                localData.ako = null;
                localData.akp = 0;
                _MF_PERFORM_346_305(ref localData);
            }
            finally {
                if (lockTaken) {
                    QuabeVex.COBOL.Program.Threading.MonitorExit(this);
                }
                C.ProgramExit(runUnit);
            }
            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// Copies 8 bytes from working storage at 28920 into the area held in aoe/aof and always
        /// reports true. The caller's area must have at least 8 bytes from aof onward, or BlockCopy
        /// throws.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_103(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_WSBLOCK, 28920, _MF_LCDATA.aoe, 
                              _MF_LCDATA.aof, 
                              8);
            return true;
        }

        /// <summary>
        /// Builds a 49-byte record in working storage from 17232 to 17280, stores pv at 17988, and
        /// then runs further steps gated by the status field at 15464. The record's bytes come from
        /// a 2-byte literal, anc, the current table entry, the block in aoc/aod and the 8 bytes at
        /// ani/anj.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_84(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            // Puts a 2-byte literal at 17234, just inside the record that later starts at 17232.
            Alphanumeric.CopyBlock(_MF_WSBLOCK,17234,_MF_LITBLOCK,2572,2);
            // anc is written big-endian into 17236–17239 by shifting right 8 bits per byte. For
            // example, 0x01020304 stores 01, 02, 03, 04 at 17236, 17237, 17238 and 17239.
            uint next = _MF_LCDATA.anc;
            _MF_WSBLOCK[17239] = (byte) next;
            _MF_WSBLOCK[17238] = (byte) (next >>= 8);
            _MF_WSBLOCK[17237] = (byte) (next >>= 8);
            _MF_WSBLOCK[17236] = (byte) (next >>= 8);
            // Four bytes from the start of the block in aoc/aod go to 17269, and the next copy
            // puts eight bytes from ani/anj at 17273. Together they end exactly at the last record
            // byte, 17280.
            Buffer.BlockCopy(_MF_LCDATA.aoc,
                              _MF_LCDATA.aod,
                              _MF_WSBLOCK,
                              17269,
                              4);
            Buffer.BlockCopy(_MF_LCDATA.ani,
                              _MF_LCDATA.anj,
                              _MF_WSBLOCK,
                              17273,
                              8);
            uint next2 = pv;
            _MF_WSBLOCK[17991] = (byte) next2;
            _MF_WSBLOCK[17990] = (byte) (next2 >>= 8);
            _MF_WSBLOCK[17989] = (byte) (next2 >>= 8);
            _MF_WSBLOCK[17988] = (byte) (next2 >>= 8);
            // The table at any/anz has 24-byte entries indexed from 1 by the 32-bit value at
            // 17792. An index of 3 reads from anz+48, and an index of 1 reads from anz itself.
            Buffer.BlockCopy(_MF_LCDATA.any,
                              _MF_LCDATA.anz+((int)Cmp5.Load32bitU(_MF_WSBLOCK,17792,4)-1)*24,
                              _MF_WSBLOCK,
                              17240,
                              4);
            // The four bytes are rebuilt most-significant first. Since + binds tighter than <<,
            // each step is (acc+next)<<8, which gives back the pv value just stored, and it is
            // compared with od.
            if((((uint)(_MF_WSBLOCK[17988]<<8)+_MF_WSBLOCK[17989]<<8)+_MF_WSBLOCK[17990]<<8)+_MF_WSBLOCK[17991]>od)
            {
                 _MF_PERFORM_496014_19(ref _MF_LCDATA);
            }
            // Each of these three blocks tests the status field again, so once an earlier step has
            // changed it away from the literal, the later steps are skipped.
            if(Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,15464,_MF_LITBLOCK,0,4)==0)
            {
                // The 64-bit value at 18152 is resolved to a byte area, and the whole 49-byte
                // record built above is copied there.
                QuabeVex.COBOL.Program.Reference resource = QuabeVex.COBOL.Program.Reference.GetReference((long)Cmp5.Load64bitU(_MF_WSBLOCK,18152,8),0,this);
                _MF_LCDATA.aom = resource.Bytes;
                _MF_LCDATA.aon = resource.Index;
                Buffer.BlockCopy(_MF_WSBLOCK,
                                  17232,
                                  _MF_LCDATA.aom,
                                  _MF_LCDATA.aon,
                                  49);
            }
            if(Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,15464,_MF_LITBLOCK,0,4)==0)
            {
                 _MF_PERFORM_496014_20(ref _MF_LCDATA);
            }
            if(Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,15464,_MF_LITBLOCK,0,4)==0)
            {
                // Four bytes at offset 20 of the aoc/aod block are written back into the first
                // four bytes of the same table entry that was read into 17240 earlier.
                Buffer.BlockCopy(_MF_LCDATA.aoc,
                                  _MF_LCDATA.aod+20,
                                  _MF_LCDATA.any,
                                  _MF_LCDATA.anz+((int)Cmp5.Load32bitU(_MF_WSBLOCK,17792,4)-1)*24,
                                  4);
            }
            // Reads four bytes at aoc/aod+56 as a big-endian unsigned value. The loop runs three
            // times after the first byte. For example, bytes 00 00 01 2C give 0, 0, 1 and then
            // 300.
            byte[] lockBytes = _MF_LCDATA.aoc;
            int offset = _MF_LCDATA.aod+56;
            byte[] bytes = lockBytes;
            int end = ((int) (offset + 3));
            uint value = (uint) (bytes[offset]);
            do {
                uint shifted = value << 8;
                byte[] source = bytes;
                offset = 1 + offset;
                value = shifted + source[offset];
            } while (offset != end);
            // Step 22 runs only when that value exceeds the 32-bit value at offset 1148 of the
            // same block and the status field still matches.
            if(value>Cmp5.Load32bitU(_MF_LCDATA.aoc,_MF_LCDATA.aod+1148,4)&&Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,15464,_MF_LITBLOCK,0,4)==0)
            {
                 _MF_PERFORM_496014_22(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Runs step 63, then the record-building step 84, but only when step 63 left the status
        /// field equal to the literal.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_35(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
             _MF_PERFORM_496014_63(ref _MF_LCDATA);
            if(Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,15464,_MF_LITBLOCK,0,4)==0)
            {
                 _MF_PERFORM_496014_84(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// After step 10 it takes one of two paths depending on whether the value at 17696 is zero.
        /// It always returns true, so callers cannot tell the paths apart from the result.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_104(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
             _MF_PERFORM_496014_10(ref _MF_LCDATA);
            // When 17696 is nonzero, the only action is the 25 / step 18 pair, and it happens only
            // if the value at 15540 is at most 3. The table entry and the aoc/aod block are never
            // touched on this path.
            if(Cmp5.Load32bitU(_MF_WSBLOCK,17696,4)!=0u)
            {
                if(3u>=Cmp5.Load32bitU(_MF_WSBLOCK,15540,4))
                {
                    Cmp5.Store32bit(25,_MF_WSBLOCK,17652);
                     _MF_PERFORM_496014_18(ref _MF_LCDATA);
                }
            }
            else
            {
		        // The block for the current table entry is the 64-bit value 8 bytes into its
		        // 24-byte slot. It is resolved into aoc/aod before step 35 so that step 84 reads
		        // the right block.
		        _MF_WSBLOCK[18012] = (byte) 1;
                    QuabeVex.COBOL.Program.Reference handle = QuabeVex.COBOL.Program.Reference.GetReference((long)Cmp5.Load64bitU(_MF_LCDATA.any,_MF_LCDATA.anz+8+(((int)Cmp5.Load32bitU(_MF_WSBLOCK,17792,4)-1)*24),8),0,this);
                    _MF_LCDATA.aoc = handle.Bytes;
                    _MF_LCDATA.aod = handle.Index;
                    // Resetting the status field to the literal is what lets step 35 and its
                    // nested checks proceed. Any mismatch seen afterwards was set by those steps.
                    Alphanumeric.CopyBlock(_MF_WSBLOCK,15464,_MF_LITBLOCK,0,4);
                     _MF_PERFORM_496014_35(ref _MF_LCDATA);
                    // When the value at 15540 is exactly 0, this block runs and the later check
                    // can also fire, because 0 also passes the at-most-3 test. Step 6 then finds
                    // the 8 bytes from ani/anj already at 17660.
                    if(0u>=Cmp5.Load32bitU(_MF_WSBLOCK,15540,4))
                    {
                        Cmp5.Store32bit(25,_MF_WSBLOCK,17652);
                        Buffer.BlockCopy(_MF_LCDATA.ani,
                                          _MF_LCDATA.anj,
                                          _MF_WSBLOCK,
                                          17660,
                                          8);
                         _MF_PERFORM_496014_6(ref _MF_LCDATA);
                    }
                    // Step 5 runs only when step 35 or step 6 has changed the status field and the
                    // value at 15540 is at most 3. Before it runs, 25 is stored at 17652.
                    if(Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,15464,_MF_LITBLOCK,0,4)!=0&&3u>=Cmp5.Load32bitU(_MF_WSBLOCK,15540,4))
                    {
                        Cmp5.Store32bit(25,_MF_WSBLOCK,17652);
                         _MF_PERFORM_496014_5(ref _MF_LCDATA);
                    }
            }
            return true;
        }

        /// <summary>
        /// Chooses the block in aoc/aod, adjusts the counter at 17900, and runs step 22 with byte
        /// 1141 of that block temporarily forced to 1. The counter is adjusted both before and
        /// after step 22. It always returns true, including on the early return.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_105(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            // Step 1 runs first whenever the value at 15480 is zero, before either block source is
            // chosen.
            if(Cmp5.Load32bitU(_MF_WSBLOCK,15480,4)==0u)
            {
                 _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            // When ank is 1, the block comes from the 64-bit value at 22208 and 18012 is cleared.
            // Otherwise it comes from the current table entry, as in step 104, and 18012 is set to
            // 1.
            if(1==_MF_LCDATA.ank)
            {
                	_MF_WSBLOCK[18012] = (byte) 0;
                    QuabeVex.COBOL.Program.Reference block = QuabeVex.COBOL.Program.Reference.GetReference((long)Cmp5.Load64bitU(_MF_WSBLOCK,22208,8),0,this);
                    _MF_LCDATA.aoc = block.Bytes;
                    _MF_LCDATA.aod = block.Index;
            }
            else
            {
		        _MF_WSBLOCK[18012] = (byte) 1;
                 _MF_PERFORM_496014_10(ref _MF_LCDATA);
                // A nonzero value at 17696 ends the routine here. The counter, status reset and
                // step 22 below are all skipped. 20 goes to 17652 and step 18 runs only if the
                // value at 15540 is at most 3.
                if(Cmp5.Load32bitU(_MF_WSBLOCK,17696,4)!=0u)
                {
                    if(3u>=Cmp5.Load32bitU(_MF_WSBLOCK,15540,4))
                    {
                        Cmp5.Store32bit(20,_MF_WSBLOCK,17652);
                         _MF_PERFORM_496014_18(ref _MF_LCDATA);
                    }
                    return true;
                }
                else
                {
                    QuabeVex.COBOL.Program.Reference handle = QuabeVex.COBOL.Program.Reference.GetReference((long)Cmp5.Load64bitU(_MF_LCDATA.any,_MF_LCDATA.anz+8+(((int)Cmp5.Load32bitU(_MF_WSBLOCK,17792,4)-1)*24),8),0,this);
                    _MF_LCDATA.aoc = handle.Bytes;
                    _MF_LCDATA.aod = handle.Index;
                }
            }
            // The first counter adjustment applies only when 17904 holds 1. A counter of 1 runs
            // step 4, and a larger one is decreased by 1. A counter of 0 is left alone.
            if(Cmp5.Load32bitU(_MF_WSBLOCK,17904,4)==1u&&Cmp5.Load32bitU(_MF_WSBLOCK,17900,4)!=0u)
            {
                if(Cmp5.Load32bitU(_MF_WSBLOCK,17900,4)==1u)
                {
                     _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Cmp5.Store32bit((int)Cmp5.Load32bitU(_MF_WSBLOCK,17900,4)-1,_MF_WSBLOCK,17900);
                }
            }
            Alphanumeric.CopyBlock(_MF_WSBLOCK,15464,_MF_LITBLOCK,0,4);
            // The original value of byte 1141 is saved in oo, the byte is set to 1 and ob is set
            // to 1 for the duration of step 22. Both are then put back, so the block's byte is
            // unchanged once step 22 completes.
            oo = _MF_LCDATA.aoc[_MF_LCDATA.aod+1141];
            _MF_LCDATA.aoc[_MF_LCDATA.aod+1141] = (byte) 1;
            ob = 1;
             _MF_PERFORM_496014_22(ref _MF_LCDATA);
            ob = 0;
            _MF_LCDATA.aoc[_MF_LCDATA.aod+1141] = oo;
            // If step 22 changed the status field and the value at 15540 is at most 3, 21 is
            // stored at 17652 and step 5 runs.
            if(Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,15464,_MF_LITBLOCK,0,4)!=0&&3u>=Cmp5.Load32bitU(_MF_WSBLOCK,15540,4))
            {
                Cmp5.Store32bit(21,_MF_WSBLOCK,17652);
                 _MF_PERFORM_496014_5(ref _MF_LCDATA);
            }
            // The second adjustment does not depend on 17904. For example, with 17904 = 1 and a
            // counter of 2, the first pass lowers it to 1 and this pass runs step 4. With 17904 =
            // 0 and a counter of 2, only this pass acts and leaves it at 1.
            if(Cmp5.Load32bitU(_MF_WSBLOCK,17900,4)!=0u)
            {
                if(Cmp5.Load32bitU(_MF_WSBLOCK,17900,4)==1u)
                {
                     _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Cmp5.Store32bit((int)Cmp5.Load32bitU(_MF_WSBLOCK,17900,4)-1,_MF_WSBLOCK,17900);
                }
            }
            return true;
        }
    }
}
