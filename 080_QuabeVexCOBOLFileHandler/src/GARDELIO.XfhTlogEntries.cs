/*
 * Exposes ten callable entry points on GARDELIO, each of which runs one numbered paragraph
 * (346_311 through 346_320) against a struct that lives only for that call. Every entry follows
 * the same order: take the instance monitor, register with Control.ProgramEnter, request a local
 * block of size 15016, run _MF_INITDAT_0000015A, reset the linkage slots, bind the caller's
 * arguments, then perform the paragraph. A finally block releases the monitor and calls
 * Control.ProgramExit. By-ref numbers are copied into aho, aht or ahw before the paragraph runs
 * and copied back after it returns normally. A feedback Reference is split into its Bytes and
 * Index and stored in a slot pair that depends on the entry. Each entry returns the int that the
 * paragraph left in _MF_RETTEMP.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
#pragma warning disable 0162,1591

    public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Entry point XFH_TLOGTRAN. Calls are serialised on this instance because the monitor is
        /// held for the whole run of paragraph 346_320, so a second caller waits until the first
        /// has left. The uint parameter goes in through aho and comes back the same way.
        /// The int result is whatever the paragraph left in _MF_RETTEMP.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGTRAN(ref uint _linkage_parm_1, Reference _linkage_feedback)
        {
            // thread stays null until ProgramEnter returns. If ProgramEnter throws, the finally
            // block therefore passes null to ProgramExit.
            RunUnitThread thread = null;
            // local1 lives in this call's frame. The paragraph works only on this copy, so the
            // fields read back after the finally, aho and _MF_RETTEMP, belong to this call alone.
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            // MonitorEnter sits outside the try and reports through acquired whether it took the
            // lock. The finally block tests that flag, so it calls MonitorExit only when this call
            // took the lock.
            Threading.MonitorEnter(this, ref acquired);
            try {
                // ProgramEnter runs under the lock, so on this instance one caller at a time
                // registers and runs a paragraph.
                thread = Control.ProgramEnter(this);
                // The block is requested for the thread that ProgramEnter returned, which is why
                // this step has to come after ProgramEnter. All ten entries ask for the same size,
                // 15016.
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                // _MF_INITDAT_0000015A runs before the slot assignments below. Any value it leaves
                // in those fields is overwritten, and only the fields not reassigned here reach
                // the paragraph as it left them.
                _MF_INITDAT_0000015A(ref local1);
                // In this entry only slot 02 carries a caller reference. All other slots stay
                // empty, so the paragraph can reach the caller's data only through slot 02 and
                // aho.
                local1.ahm = default;
                local1.ahn = 0;
                // The feedback Reference is split into its array and its index. For a Reference
                // with Index 40, ahp receives its Bytes and ahq receives 40. Only these two values
                // are stored, not the Reference object.
                local1.ahp = _linkage_feedback.Bytes;
                local1.ahq = _linkage_feedback.Index;
                local1.ahr = default;
                local1.ahs = 0;
                local1.ahu = default;
                local1.ahv = 0;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                local1.ajz = default;
                local1.aka = 0;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                // The JSEB pair is cleared in every entry: _MF_LINK_JSEB is set to null and
                // _MF_LNKO_JSEB to 0.
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // aho, aht and ahw are the names skipped by the reset list above. Each is set only
                // where an entry loads a parameter into it, so an entry that does not load one
                // leaves it as it stood after _MF_INITDAT_0000015A.
                local1.aho = _linkage_parm_1;
                // The paragraph gets local1 by ref, so any change it makes to aho or _MF_RETTEMP
                // is visible in the two statements after the finally.
                this._MF_PERFORM_346_320(ref local1);
            }
            finally {
                // MonitorExit is guarded by the flag, so the finally releases the monitor only
                // when MonitorEnter set acquired.
                if (acquired) {
                    Threading.MonitorExit(this);
                }
                // ProgramExit comes after the monitor is released, and it runs whether the
                // paragraph returned or threw.
                Control.ProgramExit(thread);
            }
            // This copy-back comes after the finally, so it runs only on normal completion. If the
            // paragraph throws, the caller's uint keeps the value it passed in, and the exception
            // propagates after the lock is released and ProgramExit has run.
            _linkage_parm_1 = local1.aho;
            // _MF_RETTEMP is read from this call's own struct after the lock is released, so a
            // caller entering next cannot change the value returned here.
            return local1._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point XFH_TLOGCHKPNTB. It has the same locking, allocation and copy-back rules as
        /// XFH_TLOGTRAN, runs paragraph 346_319, passes the uint through aho and binds the
        /// feedback area to slot 03.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGCHKPNTB(ref uint _linkage_parm_1, Reference _linkage_feedback)
        {
            // thread starts as null, exactly as in XFH_TLOGTRAN, so a throw from ProgramEnter
            // hands null to ProgramExit below.
            RunUnitThread thread = null;
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            // The same instance monitor guards all ten entries. This call therefore waits while
            // any other entry is running on this instance, not only while another XFH_TLOGCHKPNTB
            // call is.
            Threading.MonitorEnter(this, ref acquired);
            try {
                thread = Control.ProgramEnter(this);
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                // Initialisation runs before the resets, so none of its values for the slot fields
                // survive.
                _MF_INITDAT_0000015A(ref local1);
                local1.ahm = default;
                local1.ahn = 0;
                local1.ahp = default;
                local1.ahq = 0;
                // Slot 03 receives the feedback area here. Slot 02 (ahp, ahq), which XFH_TLOGTRAN
                // uses, stays empty, so the caller's area is visible to this paragraph only
                // through ahr and ahs.
                local1.ahr = _linkage_feedback.Bytes;
                local1.ahs = _linkage_feedback.Index;
                local1.ahu = default;
                local1.ahv = 0;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                local1.ajz = default;
                local1.aka = 0;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // The uint shares aho with XFH_TLOGTRAN, XFH_TLOGINITB and XFH_TLOGENDS.
                local1.aho = _linkage_parm_1;
                // Paragraph 346_319 is performed with aho and slot 03 as its only inputs taken
                // from the caller.
                this._MF_PERFORM_346_319(ref local1);
            }
            finally {
                // The lock is released before ProgramExit, the same order every entry uses.
                if (acquired) {
                    Threading.MonitorExit(this);
                }
                Control.ProgramExit(thread);
            }
            // As with XFH_TLOGTRAN, aho is copied back only on normal completion. A 7 passed in
            // comes back as 7 unless the paragraph changed aho.
            _linkage_parm_1 = local1.aho;
            // The result is read after the finally and taken from this call's own struct.
            return local1._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point XFH_TLOGINIT. It takes no arguments and binds no feedback area, so every
        /// linkage slot is reset, no parameter field is loaded and nothing is copied back. It runs
        /// paragraph 346_318, and the only value it hands back to the caller is the int taken from
        /// _MF_RETTEMP.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGINIT()
        {
            RunUnitThread thread = null;
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            // The lock is taken even though there are no arguments, because the paragraph still
            // runs on this instance and the monitor keeps it from overlapping any other entry.
            Threading.MonitorEnter(this, ref acquired);
            try {
                thread = Control.ProgramEnter(this);
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                // _MF_INITDAT_0000015A is the only source of values here besides the resets, since
                // no caller data is bound afterwards.
                _MF_INITDAT_0000015A(ref local1);
                local1.ahm = default;
                local1.ahn = 0;
                local1.ahp = default;
                local1.ahq = 0;
                local1.ahr = default;
                local1.ahs = 0;
                local1.ahu = default;
                local1.ahv = 0;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                local1.ajz = default;
                local1.aka = 0;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // No parameter field is loaded before this perform, so aho, aht and ahw hold
                // whatever they held after _MF_INITDAT_0000015A.
                this._MF_PERFORM_346_318(ref local1);
            }
            finally {
                if (acquired) {
                    Threading.MonitorExit(this);
                }
                // ProgramExit gets the thread from ProgramEnter, or null if ProgramEnter threw.
                Control.ProgramExit(thread);
            }
            // This is the entry's only output to the caller. If the paragraph throws, this line is
            // never reached and the exception passes to the caller instead.
            return local1._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point XFH_TLOGREOPEN. It takes only a feedback area and binds it to the ajz and
        /// aka pair, not to the slots that XFH_TLOGTRAN, XFH_TLOGCHKPNTB and XFH_TLOGNEWL fill. It
        /// runs paragraph 346_317 and has no by-ref parameter, so nothing is copied back into
        /// caller variables.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGREOPEN(Reference _linkage_feedback)
        {
            RunUnitThread thread = null;
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            // As in every entry, the monitor is requested before the try, and the flag decides
            // later whether it is released.
            Threading.MonitorEnter(this, ref acquired);
            try {
                thread = Control.ProgramEnter(this);
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                // Initialisation comes first, then the resets and the binding below; reversing
                // that order would let _MF_INITDAT_0000015A overwrite the bound pair.
                _MF_INITDAT_0000015A(ref local1);
                local1.ahm = default;
                local1.ahn = 0;
                local1.ahp = default;
                local1.ahq = 0;
                local1.ahr = default;
                local1.ahs = 0;
                local1.ahu = default;
                local1.ahv = 0;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                // ajz and aka are both filled from the same Reference. A Reference whose Index is
                // 0 gives aka the value 0, and ajz holds its Bytes.
                local1.ajz = _linkage_feedback.Bytes;
                local1.aka = _linkage_feedback.Index;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // Paragraph 346_317 runs with ajz and aka as the only caller data. aho, aht and
                // ahw are not loaded by this entry.
                this._MF_PERFORM_346_317(ref local1);
            }
            finally {
                if (acquired) {
                    Threading.MonitorExit(this);
                }
                Control.ProgramExit(thread);
            }
            // Only the int is returned. There is no copy-back step in this entry.
            return local1._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point XFH_TLOGNEWL. The feedback area goes in slot 04, and the byte parameter goes
        /// in and comes back through ahw. Note that the feedback area is the first argument
        /// here, while the other entries put the numeric parameter first.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGNEWL(Reference _linkage_feedback, ref byte _linkage_parm_1)
        {
            // The setup matches the other entries; what differs here is the argument order and
            // which fields receive the arguments.
            RunUnitThread thread = null;
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            Threading.MonitorEnter(this, ref acquired);
            try {
                thread = Control.ProgramEnter(this);
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                _MF_INITDAT_0000015A(ref local1);
                local1.ahm = default;
                local1.ahn = 0;
                local1.ahp = default;
                local1.ahq = 0;
                local1.ahr = default;
                local1.ahs = 0;
                // Slot 04 (ahu, ahv) receives the feedback area in this entry. Slots 02 and 03
                // stay empty.
                local1.ahu = _linkage_feedback.Bytes;
                local1.ahv = _linkage_feedback.Index;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                local1.ajz = default;
                local1.aka = 0;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // This is the only entry that uses ahw, and the only one whose by-ref
                // parameter is a single byte.
                local1.ahw = _linkage_parm_1;
                // Paragraph 346_316 runs with ahw and slot 04 as its inputs from the caller.
                this._MF_PERFORM_346_316(ref local1);
            }
            finally {
                // The monitor is released whether the paragraph returned or threw, as long as
                // acquired was set.
                if (acquired) {
                    Threading.MonitorExit(this);
                }
                Control.ProgramExit(thread);
            }
            // The byte copy-back is after the finally, so it needs normal completion. A byte of 3
            // passed in stays 3 in the caller if the paragraph throws.
            _linkage_parm_1 = local1.ahw;
            // The result comes from _MF_RETTEMP in this call's struct, as in the other entries.
            return local1._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point XFH_TLOGINITB. It takes one uint through aho and runs paragraph
        /// 346_315. No feedback area is bound, so every linkage slot stays empty.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGINITB(ref uint _linkage_parm_1)
        {
            // The sequence from here to the perform is the same as in XFH_TLOGTRAN, except that no
            // feedback slot is filled.
            RunUnitThread thread = null;
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            Threading.MonitorEnter(this, ref acquired);
            try {
                thread = Control.ProgramEnter(this);
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                // Initialisation runs once per call on the newly requested block, before any field
                // is assigned.
                _MF_INITDAT_0000015A(ref local1);
                local1.ahm = default;
                local1.ahn = 0;
                local1.ahp = default;
                local1.ahq = 0;
                local1.ahr = default;
                local1.ahs = 0;
                local1.ahu = default;
                local1.ahv = 0;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                local1.ajz = default;
                local1.aka = 0;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // The uint goes into aho, as in XFH_TLOGTRAN, XFH_TLOGCHKPNTB and XFH_TLOGENDS.
                // aht is not loaded here.
                local1.aho = _linkage_parm_1;
                // Paragraph 346_315 is performed with aho as its only input from the caller.
                this._MF_PERFORM_346_315(ref local1);
            }
            finally {
                if (acquired) {
                    Threading.MonitorExit(this);
                }
                Control.ProgramExit(thread);
            }
            // aho goes back to the caller only after normal completion. With 12 passed in and aho
            // left unchanged, the caller sees 12 again.
            _linkage_parm_1 = local1.aho;
            // The returned int is _MF_RETTEMP from this call's struct.
            return local1._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point XFH_TLOGTERMALL. It passes its uint through aht, not aho,
        /// runs paragraph 346_314 and binds no feedback area.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGTERMALL(ref uint _linkage_parm_1)
        {
            RunUnitThread thread = null;
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            // Like the other entries, this one blocks while any entry is running on this instance.
            Threading.MonitorEnter(this, ref acquired);
            try {
                thread = Control.ProgramEnter(this);
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                // Any value _MF_INITDAT_0000015A gave aho is kept here, because this entry neither
                // resets nor loads aho.
                _MF_INITDAT_0000015A(ref local1);
                local1.ahm = default;
                local1.ahn = 0;
                local1.ahp = default;
                local1.ahq = 0;
                local1.ahr = default;
                local1.ahs = 0;
                local1.ahu = default;
                local1.ahv = 0;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                local1.ajz = default;
                local1.aka = 0;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // aht is the field this entry's paragraph is handed. XFH_TLOGTERM and
                // XFH_TLOGTERMB use the same field.
                local1.aht = _linkage_parm_1;
                // Paragraph 346_314 runs with aht as its only input from the caller. No feedback
                // slot is bound.
                this._MF_PERFORM_346_314(ref local1);
            }
            finally {
                if (acquired) {
                    Threading.MonitorExit(this);
                }
                // ProgramExit runs last in the finally, after the monitor has been released.
                Control.ProgramExit(thread);
            }
            // Read back from aht, the same field it was loaded into. Reaching this line
            // requires normal completion.
            _linkage_parm_1 = local1.aht;
            // The returned int is read from _MF_RETTEMP after the copy-back, both from this call's
            // struct.
            return local1._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point XFH_TLOGTERM. It has the same shape as XFH_TLOGTERMALL: one uint through
        /// aht and no feedback area. The only difference is that it runs paragraph
        /// 346_313.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGTERM(ref uint _linkage_parm_1)
        {
            RunUnitThread thread = null;
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            // The monitor is shared with every other entry on this instance, so this call waits
            // for any of them that is running.
            Threading.MonitorEnter(this, ref acquired);
            try {
                thread = Control.ProgramEnter(this);
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                // Initialisation precedes the resets, so the empty slots the paragraph sees come
                // from the assignments below.
                _MF_INITDAT_0000015A(ref local1);
                local1.ahm = default;
                local1.ahn = 0;
                local1.ahp = default;
                local1.ahq = 0;
                local1.ahr = default;
                local1.ahs = 0;
                local1.ahu = default;
                local1.ahv = 0;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                local1.ajz = default;
                local1.aka = 0;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // Loaded into aht, matching the copy-back below.
                local1.aht = _linkage_parm_1;
                // Paragraph 346_313 is performed with aht as its only input from the caller.
                this._MF_PERFORM_346_313(ref local1);
            }
            finally {
                if (acquired) {
                    Threading.MonitorExit(this);
                }
                Control.ProgramExit(thread);
            }
            // aht goes back only on normal completion. A 0 passed in comes back as 0 unless the
            // paragraph wrote aht.
            _linkage_parm_1 = local1.aht;
            // The result is _MF_RETTEMP from this call's own struct.
            return local1._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point XFH_TLOGTERMB. It takes two uints and runs paragraph 346_312. The second
        /// parameter travels in aho and the first in aht, the reverse of their
        /// order in the signature.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGTERMB(ref uint _linkage_parm_1, ref uint _linkage_parm_2)
        {
            RunUnitThread thread = null;
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            // One lock covers both parameters, so their loading, the paragraph and the copy-back
            // all belong to a single call.
            Threading.MonitorEnter(this, ref acquired);
            try {
                thread = Control.ProgramEnter(this);
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                // aho and aht are not in the reset list, so only the two assignments below put
                // values into them.
                _MF_INITDAT_0000015A(ref local1);
                local1.ahm = default;
                local1.ahn = 0;
                local1.ahp = default;
                local1.ahq = 0;
                local1.ahr = default;
                local1.ahs = 0;
                local1.ahu = default;
                local1.ahv = 0;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                local1.ajz = default;
                local1.aka = 0;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // The parameters are crossed on purpose in the code as it stands: parm 2 goes to
                // aho and parm 1 to aht. The copy-back below uses the same
                // pairing. Changing only one side would return each caller value through the other
                // parameter.
                local1.aho = _linkage_parm_2;
                local1.aht = _linkage_parm_1;
                // Worked example: with parm 1 = 5 and parm 2 = 9, aht holds 5 and aho holds 9 when
                // paragraph 346_312 starts.
                this._MF_PERFORM_346_312(ref local1);
            }
            finally {
                if (acquired) {
                    Threading.MonitorExit(this);
                }
                Control.ProgramExit(thread);
            }
            // If the paragraph leaves both fields as they were, parm 2 gets 9 and parm 1 gets 5,
            // so the caller sees no change. Both copy-backs are skipped if the paragraph throws.
            _linkage_parm_2 = local1.aho;
            _linkage_parm_1 = local1.aht;
            // The int is returned after both parameters have been written back.
            return local1._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point XFH_TLOGENDS. It passes one uint through aho, runs paragraph
        /// 346_311 and binds no feedback area.
        /// </summary>
        [CallableAttribute]
        public int XFH_TLOGENDS(ref uint _linkage_parm_1)
        {
            RunUnitThread thread = null;
            _MF_LCTYPE_1 local1 = default;
            bool acquired = false;
            // The lock is taken before the try, so if MonitorEnter itself throws, the finally is
            // never entered.
            Threading.MonitorEnter(this, ref acquired);
            try {
                thread = Control.ProgramEnter(this);
                local1._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 15016);
                // Initialisation runs on the block just requested for this call's thread.
                _MF_INITDAT_0000015A(ref local1);
                local1.ahm = default;
                local1.ahn = 0;
                local1.ahp = default;
                local1.ahq = 0;
                local1.ahr = default;
                local1.ahs = 0;
                local1.ahu = default;
                local1.ahv = 0;
                local1.ahx = default;
                local1.ahy = 0;
                local1.ahz = default;
                local1.aia = 0;
                local1.aib = default;
                local1.aic = 0;
                local1.aid = default;
                local1.aie = 0;
                local1.aif = default;
                local1.aig = 0;
                local1.aih = default;
                local1.aii = 0;
                local1.aij = default;
                local1.aik = 0;
                local1.ail = default;
                local1.aim = 0;
                local1.ain = default;
                local1.aio = 0;
                local1.air = default;
                local1.ais = 0;
                local1.ait = default;
                local1.aiu = 0;
                local1.aiv = default;
                local1.aiw = 0;
                local1.aix = default;
                local1.aiy = 0;
                local1.aiz = default;
                local1.aja = 0;
                local1.ajb = default;
                local1.ajc = 0;
                local1.ajd = default;
                local1.aje = 0;
                local1.ajf = default;
                local1.ajg = 0;
                local1.ajh = default;
                local1.aji = 0;
                local1.ajm = default;
                local1.ajn = 0;
                local1.ajo = default;
                local1.ajp = 0;
                local1.ajq = default;
                local1.ajr = 0;
                local1.ajt = default;
                local1.aju = 0;
                local1.ajx = default;
                local1.ajy = 0;
                local1.ajz = default;
                local1.aka = 0;
                local1.akb = default;
                local1.akc = 0;
                local1.ake = default;
                local1.akf = 0;
                local1.akg = default;
                local1.akh = 0;
                local1._MF_LINK_JSEB = null;
                local1._MF_LNKO_JSEB = 0;
                local1.aki = default;
                local1.akj = 0;
                local1.akk = default;
                local1.akl = 0;
                local1.akm = default;
                local1.akn = 0;
                local1.ako = default;
                local1.akp = 0;
                // Loaded into aho, matching the copy-back below.
                local1.aho = _linkage_parm_1;
                // Paragraph 346_311 runs with aho as its only input from the caller. aht and ahw
                // are not loaded by this entry.
                this._MF_PERFORM_346_311(ref local1);
            }
            finally {
                if (acquired) {
                    // The lock is released only when this call's MonitorEnter set acquired, and it
                    // is released before ProgramExit.
                    Threading.MonitorExit(this);
                }
                Control.ProgramExit(thread);
            }
            // aho goes back to the caller only on normal completion. With 4 passed in and aho left
            // unchanged, the caller gets 4.
            _linkage_parm_1 = local1.aho;
            // The result is _MF_RETTEMP as paragraph 346_311 left it in this call's struct.
            return local1._MF_RETTEMP;
        }
    }
#pragma warning restore 0162,1591
}
