/*
 * Paragraph-level routines of the partial class GARDELIO that read and write single bytes at fixed
 * offsets of the shared byte array _MF_WSBLOCK and a set of short-named instance fields, and call
 * one another in chains. Byte 12704 serves as a status code: many routines test it for 0, 1, 2, 48
 * or 255 after a call to choose the next step, and several set it themselves. Bool-returning
 * routines pass a true result from any callee straight back to their caller, abandoning their
 * remaining steps, and return false when they run to the end. Every routine takes the same
 * _MF_LCDATA record by reference and hands that reference on to each callee, so they share one
 * local-data record as well as the working-storage block.
 */
namespace QuabeVex.COBOL.FileHandler {
    using QuabeVex.COBOL.Program;
    
    
    public partial class GARDELIO : IObjectControl {
        
        /// <summary>
        /// Calls _MF_PERFORM_544361_123 first, then sets byte 64432 to 1 only when three tests pass
        /// in order: status byte 12704 is 48, byte 64432 is 8, and byte 18350 is nonzero. The
        /// nested flags give short-circuit evaluation, so byte 64432 is read only when the status
        /// is 48, and byte 18350 only when both earlier tests hold.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_146(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_PERFORM_544361_123(ref _MF_LCDATA);
            bool _MF_IFLOGIC_85 = false;
            bool _MF_IFLOGIC_86 = false;
            if ((this._MF_WSBLOCK[12704] == 48)) {
                _MF_IFLOGIC_86 = (this._MF_WSBLOCK[64432] == 8);
            }
            if (_MF_IFLOGIC_86) {
                _MF_IFLOGIC_85 = (0 != this._MF_WSBLOCK[18350]);
            }
            if (_MF_IFLOGIC_85) {
                this._MF_WSBLOCK[64432] = ((byte)(1));
            }
        }
        
        /// <summary>
        /// Copies rc into xe, xf and xg, so all three end up holding the same value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_150(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this.xe = this.rc;
            this.xf = this.rc;
            this.xg = this.rc;
        }
        
        /// <summary>
        /// Two-level dispatch: byte 14494 picks the outer group (0 to 3) and byte 64837 picks the
        /// action inside it. Example: 14494 = 3 and 64837 = 2 runs _913 and returns true at once if
        /// it does. Any combination not listed runs nothing. When no callee reports true, byte
        /// 14400 is cleared to 0 before returning false, so a true return leaves 14400 untouched.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_905(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte _MF_SELECT_SWITCH_31 = this._MF_WSBLOCK[14494];
            if ((_MF_SELECT_SWITCH_31 == 1)) {
                byte _MF_SELECT_SWITCH_32 = this._MF_WSBLOCK[64837];
                // Values 0 and 1 of byte 64837 share the same routine in this group and in group
                // 3.
                if (((_MF_SELECT_SWITCH_32 == 0) 
                            || (_MF_SELECT_SWITCH_32 == 1))) {
                    this._MF_PERFORM_544361_909(ref _MF_LCDATA);
                }
                else if ((_MF_SELECT_SWITCH_32 == 2)) {
                    if (this._MF_PERFORM_544361_910(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((_MF_SELECT_SWITCH_32 == 3)) {
                    this._MF_PERFORM_544361_703(ref _MF_LCDATA);
                }
            }
            else if ((_MF_SELECT_SWITCH_31 == 2)) {
                // Group 2 only reacts to 64837 = 2; the && means _911 is not called for any other
                // value.
                if (((this._MF_WSBLOCK[64837] == 2) 
                            && this._MF_PERFORM_544361_911(ref _MF_LCDATA))) {
                    return true;
                }
            }
            else if ((_MF_SELECT_SWITCH_31 == 3)) {
                byte _MF_SELECT_SWITCH_33 = this._MF_WSBLOCK[64837];
                if (((_MF_SELECT_SWITCH_33 == 0) 
                            || (_MF_SELECT_SWITCH_33 == 1))) {
                    this._MF_PERFORM_544361_912(ref _MF_LCDATA);
                }
                else if ((_MF_SELECT_SWITCH_33 == 2)) {
                    if (this._MF_PERFORM_544361_913(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((_MF_SELECT_SWITCH_33 == 3)) {
                    this._MF_PERFORM_544361_914(ref _MF_LCDATA);
                }
            }
            else if ((_MF_SELECT_SWITCH_31 == 0)) {
                // Group 0 only reacts to 64837 = 2 and, unlike the other groups, never returns
                // true.
                if ((this._MF_WSBLOCK[64837] == 2)) {
                    this._MF_PERFORM_544361_886(ref _MF_LCDATA);
                }
            }
            this._MF_WSBLOCK[14400] = ((byte)(0));
            return false;
        }
        
        /// <summary>
        /// Byte 64847 selects the set-up: 9 sets four bytes (64942 = 1, 64938 = 1, 64863 = 2, 64858
        /// = 0) before calling _202; 8 or 16 set only 64938 before _202; any other value skips
        /// both. Byte 64858 is tested after _202 has run, so the value seen is whatever that call
        /// leaves. Example: 64847 = 9 and 64858 nonzero afterwards gives 64849 = 1 and, since 9 is
        /// at least 3, 64851 = 2.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_196(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte _MF_SELECT_SWITCH_39 = this._MF_WSBLOCK[64847];
            if ((_MF_SELECT_SWITCH_39 == 9)) {
                this._MF_WSBLOCK[64942] = ((byte)(1));
                this._MF_WSBLOCK[64938] = ((byte)(1));
                this._MF_WSBLOCK[64863] = ((byte)(2));
                this._MF_WSBLOCK[64858] = ((byte)(0));
                this._MF_PERFORM_544361_202(ref _MF_LCDATA);
            }
            else if (((_MF_SELECT_SWITCH_39 == 8) 
                        || (_MF_SELECT_SWITCH_39 == 16))) {
                this._MF_WSBLOCK[64938] = ((byte)(1));
                this._MF_PERFORM_544361_202(ref _MF_LCDATA);
            }
            // When 64858 is 0, byte 64849 keeps whatever value it already held.
            if ((0 != this._MF_WSBLOCK[64858])) {
                this._MF_WSBLOCK[64849] = ((byte)(1));
            }
            if ((this._MF_WSBLOCK[64847] >= 3)) {
                // Byte arithmetic wraps: if 64849 holds 255, the cast makes 64851 become 0.
                this._MF_WSBLOCK[64851] = this._MF_WSBLOCK[64849];
                this._MF_WSBLOCK[64851] = ((byte)((this._MF_WSBLOCK[64851] + 1)));
            }
            // _203 runs in every case; _204 only when 64858 is nonzero after _203 has run.
            this._MF_PERFORM_544361_203(ref _MF_LCDATA);
            if ((0 != this._MF_WSBLOCK[64858])) {
                this._MF_PERFORM_544361_204(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Sets byte 64848 to 0, 3 or 2. It becomes 0 when byte 64839 is 1 or, failing that, when
        /// byte 64859 is nonzero; otherwise 3 when ut is 1, 2 or 3; otherwise 2. Example: 64839 =
        /// 0, 64859 = 0 and ut = 5 gives 2.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_182(ref _MF_LCTYPE_3 _MF_LCDATA) {
            bool _MF_IFLOGIC_93 = true;
            // The empty branch leaves the flag true, so byte 64859 is consulted only when 64839 is
            // not 1.
            if ((this._MF_WSBLOCK[64839] == 1)) {
            }
            else {
                _MF_IFLOGIC_93 = (this._MF_WSBLOCK[64859] != 0);
            }
            if (_MF_IFLOGIC_93) {
                this._MF_WSBLOCK[64848] = ((byte)(0));
            }
            else if (((this.ut == 1) 
                        || (this.ut == 2) 
                        || (this.ut == 3))) {
                this._MF_WSBLOCK[64848] = ((byte)(3));
            }
            else {
                if ((0 == this._MF_WSBLOCK[64938])) {
                    this._MF_WSBLOCK[64848] = ((byte)(2));
                }
                else {
                    this._MF_WSBLOCK[64848] = ((byte)(2));
                }
            }
        }
        
        /// <summary>
        /// The first block runs only when byte 14398 is nonzero and byte 14399 is 0; qt is loaded
        /// from ui and _389 runs, and a true result from it returns at once before any later step.
        /// Otherwise 14398 is cleared, so the block stays skipped on later calls until something
        /// sets 14398 again. The rest runs in fixed order: um = 1, _193, uv = 1, _535 with va reset
        /// to 0 only when va was nonzero, _88, and byte 64437 ends as 255.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_624(ref _MF_LCTYPE_3 _MF_LCDATA) {
            bool _MF_IFLOGIC_94 = false;
            if ((0 != this._MF_WSBLOCK[14398])) {
                _MF_IFLOGIC_94 = (0 == this._MF_WSBLOCK[14399]);
            }
            if (_MF_IFLOGIC_94) {
                this.qt = this.ui;
                if (this._MF_PERFORM_544361_389(ref _MF_LCDATA)) {
                    return true;
                }
                this._MF_WSBLOCK[14398] = ((byte)(0));
            }
            this.um = ((uint)(1));
            this._MF_PERFORM_544361_193(ref _MF_LCDATA);
            this.uv = ((byte)(1));
            if ((0 != this.va)) {
                this._MF_PERFORM_544361_535(ref _MF_LCDATA);
                this.va = ((byte)(0));
            }
            this._MF_PERFORM_544361_88(ref _MF_LCDATA);
            this._MF_WSBLOCK[64437] = ((byte)(255));
            return false;
        }
        
        /// <summary>
        /// Loops until the status byte 12704 becomes nonzero or byte 14494 is no longer 2. The work
        /// in each pass depends on uo: at most 1 compares xp bytes at 18616 against 22708 after
        /// _290 (only when byte 18350 is nonzero); 2 or 3 runs only _290; above 3 sets xq = 3 and
        /// runs _291, then _288, _292 and _153, each step guarded by a status of 0. _284 runs after
        /// either loop exit, but a true return from any callee bypasses it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_271(ref _MF_LCTYPE_3 _MF_LCDATA) {
            // _289 runs once before the loop, and only when byte 64942 is nonzero.
            if ((0 != this._MF_WSBLOCK[64942])) {
                this._MF_PERFORM_544361_289(ref _MF_LCDATA);
            }
            for (;;) {
                if ((this.uo <= 1)) {
                    // With byte 18350 at 0 the status is set to 2 directly, which ends the loop at
                    // the check below.
                    if ((0 == this._MF_WSBLOCK[18350])) {
                        this._MF_WSBLOCK[12704] = ((byte)(2));
                    }
                    else {
                        if (this._MF_PERFORM_544361_290(ref _MF_LCDATA)) {
                            return true;
                        }
                        // Any difference in the first xp bytes of the two regions, whichever is
                        // larger, sets status 2.
                        if ((Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 18616, this._MF_WSBLOCK, 22708, ((int)(this.xp))) != 0)) {
                            this._MF_WSBLOCK[12704] = ((byte)(2));
                        }
                    }
                }
                else {
                    if ((this.uo <= 3)) {
                        if (this._MF_PERFORM_544361_290(ref _MF_LCDATA)) {
                            return true;
                        }
                    }
                    else {
                        this.xq = ((byte)(3));
                        if (this._MF_PERFORM_544361_291(ref _MF_LCDATA)) {
                            return true;
                        }
                        if ((this._MF_WSBLOCK[12704] == 0)) {
                            if (this._MF_PERFORM_544361_288(ref _MF_LCDATA)) {
                                return true;
                            }
                            if ((this._MF_WSBLOCK[12704] == 0)) {
                                this._MF_PERFORM_544361_292(ref _MF_LCDATA);
                                this._MF_PERFORM_544361_153(ref _MF_LCDATA);
                            }
                        }
                    }
                }
                // Any nonzero status ends the loop, and the value is replaced by 2 before leaving.
                if ((0 != this._MF_WSBLOCK[12704])) {
                    this._MF_WSBLOCK[12704] = ((byte)(2));
                    break;
                }
                // On a zero status qt takes yu and _293 runs when byte 64942 is set, before _270
                // decides through 14494 whether to go round again.
                this.qt = this.yu;
                if ((0 != this._MF_WSBLOCK[64942])) {
                    this._MF_PERFORM_544361_293(ref _MF_LCDATA);
                }
                this._MF_PERFORM_544361_270(ref _MF_LCDATA);
                // When 14494 is not 2 the status is cleared, so the loop exits with status 0
                // rather than 2.
                if ((this._MF_WSBLOCK[14494] != 2)) {
                    this._MF_WSBLOCK[12704] = ((byte)(0));
                    break;
                }
            }
            this._MF_PERFORM_544361_284(ref _MF_LCDATA);
            return false;
        }
        
        /// <summary>
        /// Runs _502, then branches on the status it leaves: 0 leads to _319 and, if that returns
        /// false with the status now 48, to _363; any other status runs _295. The structure matches
        /// _288 except for the first and last routines called.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_296(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_PERFORM_544361_502(ref _MF_LCDATA);
            if ((this._MF_WSBLOCK[12704] == 0)) {
                if (this._MF_PERFORM_544361_319(ref _MF_LCDATA)) {
                    return true;
                }
                if (((this._MF_WSBLOCK[12704] == 48) 
                            && this._MF_PERFORM_544361_363(ref _MF_LCDATA))) {
                    return true;
                }
            }
            else {
                this._MF_PERFORM_544361_295(ref _MF_LCDATA);
            }
            return false;
        }
        
        /// <summary>
        /// Byte 14413 of 129 or 130 calls _111 only when byte 64839 is nonzero; any other value
        /// calls _71. Only the _111 path can return true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_110(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte _MF_SELECT_SWITCH_50 = this._MF_WSBLOCK[14413];
            if (((_MF_SELECT_SWITCH_50 == 129) 
                        || (_MF_SELECT_SWITCH_50 == 130))) {
                if ((0 != this._MF_WSBLOCK[64839])) {
                    if (this._MF_PERFORM_544361_111(ref _MF_LCDATA)) {
                        return true;
                    }
                }
            }
            else {
                this._MF_PERFORM_544361_71(ref _MF_LCDATA);
            }
            return false;
        }
        
        /// <summary>
        /// Adds one case in front of _110: byte 14413 = 48 runs _741 and returns false; any other
        /// value delegates to _110, which reads the same byte again.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_686(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte _MF_SELECT_SWITCH_51 = this._MF_WSBLOCK[14413];
            if ((_MF_SELECT_SWITCH_51 == 48)) {
                this._MF_PERFORM_544361_741(ref _MF_LCDATA);
            }
            else {
                if (this._MF_PERFORM_544361_110(ref _MF_LCDATA)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns true straight away when _924 returns true. Otherwise sets bytes 14396 = 2 and
        /// 14399 = 1, then returns true if byte 64942 is nonzero and _926 returns true, or if _932
        /// returns true. The || means _926 is skipped when 64942 is 0. Only when every call tried
        /// returns false is the result false, after _923 runs when 64942 is nonzero.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_920(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this._MF_PERFORM_544361_924(ref _MF_LCDATA) == false)) {
                this._MF_WSBLOCK[14396] = ((byte)(2));
                this._MF_WSBLOCK[14399] = ((byte)(1));
                if (((this._MF_WSBLOCK[64942] == 0) 
                            || (this._MF_PERFORM_544361_926(ref _MF_LCDATA) == false))) {
                    if ((this._MF_PERFORM_544361_932(ref _MF_LCDATA) == false)) {
                        if ((this._MF_WSBLOCK[64942] != 0)) {
                            this._MF_PERFORM_544361_923(ref _MF_LCDATA);
                        }
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// ul equal to uint.MaxValue skips every step; otherwise byte 12705 is set to 50, rm takes
        /// ul and _454 runs.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_418(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this.ul != uint.MaxValue)) {
                this._MF_WSBLOCK[12705] = ((byte)(50));
                this.rm = this.ul;
                this._MF_PERFORM_544361_454(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Runs _551 and branches on the status it leaves: 0 tries _319 and then, if that returns
        /// false with status 48, _556; a nonzero status runs _295 instead. _287 wraps this routine.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_288(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_PERFORM_544361_551(ref _MF_LCDATA);
            if ((this._MF_WSBLOCK[12704] == 0)) {
                if (this._MF_PERFORM_544361_319(ref _MF_LCDATA)) {
                    return true;
                }
                if (((this._MF_WSBLOCK[12704] == 48) 
                            && this._MF_PERFORM_544361_556(ref _MF_LCDATA))) {
                    return true;
                }
            }
            else {
                this._MF_PERFORM_544361_295(ref _MF_LCDATA);
            }
            return false;
        }
        
        /// <summary>
        /// Calls _288 and, when it returns false, raises the status by one but caps the step at 2:
        /// 0 becomes 1, 1 becomes 2, and 2 or any higher value such as 48 stays as it is.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_287(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this._MF_PERFORM_544361_288(ref _MF_LCDATA) == false)) {
                if ((this._MF_WSBLOCK[12704] < 2)) {
                    this._MF_WSBLOCK[12704] = ((byte)((this._MF_WSBLOCK[12704] + 1)));
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// _545 runs first, then _546; when _546 returns false, _550 reverses the increment that
        /// _545 applies to the field at 18616, if it applied one, which tc records.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_285(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_PERFORM_544361_545(ref _MF_LCDATA);
            if ((this._MF_PERFORM_544361_546(ref _MF_LCDATA) == false)) {
                this._MF_PERFORM_544361_550(ref _MF_LCDATA);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Calls _177 and then _874 only if byte 12706 is 0 afterwards; _610 is one routine that
        /// sets that byte.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_713(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_PERFORM_544361_177(ref _MF_LCDATA);
            if ((this._MF_WSBLOCK[12706] == 0)) {
                this._MF_PERFORM_544361_874(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Runs _364 and _319; a true from _319 returns true. Otherwise, with status 48, qv is
        /// loaded from xs when yn is 2 or from xr for any other yn, xn and xo are zeroed, and the
        /// result is true when _428 or _461 returns true, _461 running only if _428 returns false.
        /// Any status other than 48 returns false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_453(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_PERFORM_544361_364(ref _MF_LCDATA);
            if ((this._MF_PERFORM_544361_319(ref _MF_LCDATA) == false)) {
                if ((this._MF_WSBLOCK[12704] == 48)) {
                    if ((this.yn == 2)) {
                        this.qv = this.xs;
                    }
                    else {
                        this.qv = this.xr;
                    }
                    this.xn = 0;
                    this.xo = 0;
                    if (((this._MF_PERFORM_544361_428(ref _MF_LCDATA) 
                                || this._MF_PERFORM_544361_461(ref _MF_LCDATA)) 
                                == false)) {
                        return false;
                    }
                }
                else {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// After _398, status 0 calls _443 only when yn is 2, status 1 calls _444, and any other
        /// status returns false without further calls.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_442(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_PERFORM_544361_398(ref _MF_LCDATA);
            byte _MF_SELECT_SWITCH_56 = this._MF_WSBLOCK[12704];
            if ((_MF_SELECT_SWITCH_56 == 0)) {
                if (((this.yn == 2) 
                            && this._MF_PERFORM_544361_443(ref _MF_LCDATA))) {
                    return true;
                }
            }
            else if ((_MF_SELECT_SWITCH_56 == 1)) {
                if (this._MF_PERFORM_544361_444(ref _MF_LCDATA)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// vb takes a copy of byte 64939 before _930 runs; a false from _930 leads to _334 and a
        /// false return.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_178(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this.vb = this._MF_WSBLOCK[64939];
            if ((this._MF_PERFORM_544361_930(ref _MF_LCDATA) == false)) {
                this._MF_PERFORM_544361_334(ref _MF_LCDATA);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Saves rc in tu and qt in ts, runs _324, advances qt by rc, runs _882, then adds the
        /// saved tu to rc and restores qt from ts, so qt ends where it started. Example: qt = 100
        /// and rc = 10 left unchanged by _324 give qt = 110 during _882, then rc = 20 and qt = 100
        /// at the end. The uint cast wraps rc on overflow.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_634(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this.tu = this.rc;
            this.ts = this.qt;
            this._MF_PERFORM_544361_324(ref _MF_LCDATA);
            this.qt = ((ulong)((this.qt + this.rc)));
            this._MF_PERFORM_544361_882(ref _MF_LCDATA);
            this.rc = ((uint)((this.rc + this.tu)));
            this.qt = this.ts;
        }
        
        /// <summary>
        /// Acts only when tc is set, as _545 does after incrementing; it clears tc, sets xq to 2
        /// and subtracts one from the xp-byte number at offset 18616, most significant byte first.
        /// Example: bytes 5, 0 with xp = 2 become 4, 255: the last byte wraps to 255, so the loop
        /// moves left and decrements the next one, which stops at 4.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_550(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this.tc != 0)) {
                this.tc = ((byte)(0));
                this.xq = ((byte)(2));
                this.rl = this.xp;
                for (;;) {
                    // rl counts down from xp, so the first byte touched is the last byte of the
                    // field.
                    this._MF_WSBLOCK[(18616 + (this.rl - 1))] = ((byte)((this._MF_WSBLOCK[(18616 + (this.rl - 1))] - 1)));
                    if ((this._MF_WSBLOCK[(18616 + (this.rl - 1))] != 255)) {
                        break;
                    }
                    this.rl = ((uint)((this.rl - 1)));
                    // When every byte borrows, the loop stops after the first byte, leaving the
                    // field filled with 255.
                    if ((this.rl == 0)) {
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Clears tc and the status, then, only when xq is 2, byte 18350 is nonzero and byte 18358
        /// is 0, adds one to the xp-byte number at 18616, setting tc = 1 and xq = 3 so that _550
        /// can reverse it later. Example: bytes 1, 255 become 2, 0, the carry moving left past the
        /// byte that wrapped. In all cases sk is reset to 0, and _484 runs when byte 18355 is
        /// nonzero.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_545(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this.tc = ((byte)(0));
            this._MF_WSBLOCK[12704] = ((byte)(0));
            bool _MF_IFLOGIC_128 = false;
            bool _MF_IFLOGIC_129 = false;
            if ((this.xq == 2)) {
                _MF_IFLOGIC_129 = (0 != this._MF_WSBLOCK[18350]);
            }
            if (_MF_IFLOGIC_129) {
                _MF_IFLOGIC_128 = (this._MF_WSBLOCK[18358] == 0);
            }
            if (_MF_IFLOGIC_128) {
                this.tc = ((byte)(1));
                this.xq = ((byte)(3));
                this.rl = this.xp;
                for (;;) {
                    // The carry stops at the first byte that does not wrap from 255 to 0.
                    this._MF_WSBLOCK[(18616 + (this.rl - 1))] = ((byte)((this._MF_WSBLOCK[(18616 + (this.rl - 1))] + 1)));
                    if ((0 != this._MF_WSBLOCK[(18616 + (this.rl - 1))])) {
                        break;
                    }
                    this.rl = ((uint)((this.rl - 1)));
                    if ((this.rl == 0)) {
                        // When every byte wraps, _550 is called at once; tc is already 1, so it
                        // decrements the field back to all 255 and sets xq to 2 again.
                        this._MF_PERFORM_544361_550(ref _MF_LCDATA);
                        break;
                    }
                }
            }
            this.sk = ((uint)(0));
            if ((0 != this._MF_WSBLOCK[18355])) {
                this._MF_PERFORM_544361_484(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Copies qt into qu, then returns true if _507 does. Otherwise status 255 runs _508, _509,
        /// then _510 if the status has become 48, and _231; any other status runs only _509. A
        /// final status of 48 adds _230 and _464, and the result is false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_505(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this.qu = this.qt;
            if ((this._MF_PERFORM_544361_507(ref _MF_LCDATA) == false)) {
                if ((this._MF_WSBLOCK[12704] == 255)) {
                    this._MF_PERFORM_544361_508(ref _MF_LCDATA);
                    this._MF_PERFORM_544361_509(ref _MF_LCDATA);
                    if ((this._MF_WSBLOCK[12704] == 48)) {
                        this._MF_PERFORM_544361_510(ref _MF_LCDATA);
                    }
                    this._MF_PERFORM_544361_231(ref _MF_LCDATA);
                }
                else {
                    this._MF_PERFORM_544361_509(ref _MF_LCDATA);
                }
                if ((this._MF_WSBLOCK[12704] == 48)) {
                    this._MF_PERFORM_544361_230(ref _MF_LCDATA);
                    this._MF_PERFORM_544361_464(ref _MF_LCDATA);
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Compares rt bytes starting at offset ru in the regions at 18616 and 22708 and sets the
        /// status: a negative compare result gives 2, any other nonzero result 1, and zero 0. The
        /// (ru + 1) - 1 arithmetic reduces to ru. The compare is repeated for the non-negative case
        /// on the same unchanged bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_572(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, (18616 + ((int)((this.ru + 1) 
                            - 1))), this._MF_WSBLOCK, (22708 + ((int)((this.ru + 1) 
                            - 1))), ((int)(this.rt))) < 0)) {
                this._MF_WSBLOCK[12704] = ((byte)(2));
            }
            else {
                if ((Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, (18616 + ((int)((this.ru + 1) 
                                - 1))), this._MF_WSBLOCK, (22708 + ((int)((this.ru + 1) 
                                - 1))), ((int)(this.rt))) != 0)) {
                    this._MF_WSBLOCK[12704] = ((byte)(1));
                }
                else {
                    this._MF_WSBLOCK[12704] = ((byte)(0));
                }
            }
        }
        
        /// <summary>
        /// Sets up a whole-field compare, offset ru = 0 and length rt = xp, then uses _572 when
        /// byte 18358 is 0 or _573 otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_339(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this.ru = ((uint)(0));
            this.rt = this.xp;
            if ((this._MF_WSBLOCK[18358] == 0)) {
                this._MF_PERFORM_544361_572(ref _MF_LCDATA);
            }
            else {
                this._MF_PERFORM_544361_573(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// When yj is not uint.MaxValue, _396 runs, returning true at once if it does, and then
        /// _244. rm then takes yl and _274 runs before the loop. Each pass checks yi when byte
        /// 18350 is 0 or yh otherwise, and uint.MaxValue in either one marks it as done. The loop
        /// ends only once both yh and yi hold uint.MaxValue; until then _226 runs at the end of
        /// each pass.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_395(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this.yj != uint.MaxValue)) {
                if (this._MF_PERFORM_544361_396(ref _MF_LCDATA)) {
                    return true;
                }
                this._MF_PERFORM_544361_244(ref _MF_LCDATA);
            }
            this.rm = this.yl;
            this._MF_PERFORM_544361_274(ref _MF_LCDATA);
            for (;;) {
                if ((this._MF_WSBLOCK[18350] == 0)) {
                    if ((this.yi != uint.MaxValue)) {
                        // A match with xm marks yi as done, yet _397 still runs on the pass where
                        // the match happens.
                        if ((this.xm == this.yi)) {
                            this.yi = uint.MaxValue;
                        }
                        if (this._MF_PERFORM_544361_397(ref _MF_LCDATA)) {
                            return true;
                        }
                    }
                }
                else {
                    if ((this.yh != uint.MaxValue)) {
                        if ((this.xm == this.yh)) {
                            this.yh = uint.MaxValue;
                        }
                        if (this._MF_PERFORM_544361_397(ref _MF_LCDATA)) {
                            return true;
                        }
                    }
                }
                bool _MF_IFLOGIC_142 = false;
                // Both markers are read after this pass's updates, so the loop can exit on the
                // same pass that sets the second one.
                if ((this.yh == uint.MaxValue)) {
                    _MF_IFLOGIC_142 = (this.yi == uint.MaxValue);
                }
                if (_MF_IFLOGIC_142) {
                    break;
                }
                this._MF_PERFORM_544361_226(ref _MF_LCDATA);
            }
            return false;
        }
        
        /// <summary>
        /// Clears bytes 64443 and 64841.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_918(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_WSBLOCK[64443] = ((byte)(0));
            this._MF_WSBLOCK[64841] = ((byte)(0));
        }
        
        /// <summary>
        /// Restores qt from tt and rc from tv.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_606(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this.qt = this.tt;
            this.rc = this.tv;
        }
        
        /// <summary>
        /// Zeroes qt before _616 runs and clears byte 64856 afterwards; _210 is the routine that
        /// sets that byte to 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_615(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this.qt = ((ulong)(0));
            this._MF_PERFORM_544361_616(ref _MF_LCDATA);
            this._MF_WSBLOCK[64856] = ((byte)(0));
        }
        
        /// <summary>
        /// Runs _612 first, then _613 when byte 64847 is 3 or more, or _614 otherwise; _196 applies
        /// the same threshold to 64847.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_220(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_PERFORM_544361_612(ref _MF_LCDATA);
            if ((this._MF_WSBLOCK[64847] >= 3)) {
                this._MF_PERFORM_544361_613(ref _MF_LCDATA);
            }
            else {
                this._MF_PERFORM_544361_614(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Sets byte 64856 to 1; _615 clears it again.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_210(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_WSBLOCK[64856] = ((byte)(1));
        }
        
        /// <summary>
        /// Byte 12706 becomes the sum of bytes 12717 and 12718, modulo 256 because of the byte
        /// cast: 200 + 100 gives 44. Both source bytes lie inside the eight-byte field that _460
        /// writes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_610(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_WSBLOCK[12706] = this._MF_WSBLOCK[12717];
            this._MF_WSBLOCK[12706] = ((byte)((this._MF_WSBLOCK[12706] + this._MF_WSBLOCK[12718])));
        }
        
        /// <summary>
        /// Writes the 64-bit value qz into the eight bytes 12712 to 12719, most significant byte
        /// first. The index starts one past the field and steps down, storing the low byte and
        /// shifting right by 8 each pass, so after eight passes it reaches 12712 and stops.
        /// Example: qz = 258 stores 1 and 2 in bytes 12718 and 12719 and zeros in the other six.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_460(ref _MF_LCTYPE_3 _MF_LCDATA) {
            ulong _MF_COMP_4TEMP_28 = this.qz;
            byte[] _MF_ANSIREDEF_0 = this._MF_WSBLOCK;
            int _MF_ORIGIN_28 = 12712;
            byte[] _MF_TEMP_28 = _MF_ANSIREDEF_0;
            int _MF_INDEX_28 = (_MF_ORIGIN_28 + 8);
            ulong _MF_PICN = _MF_COMP_4TEMP_28;
            do {
                {
                    _MF_INDEX_28 = (_MF_INDEX_28 - 1);
                    _MF_TEMP_28[_MF_INDEX_28] = ((byte)(_MF_PICN));
                    // The shift works on a signed copy, but the byte cast keeps only the low eight
                    // bits and eight shifts cover all 64 bits, so sign extension never reaches a
                    // stored byte.
                    _MF_PICN = ((ulong)((((long)(_MF_PICN)) >> 8)));
                }
            }
            while ((_MF_INDEX_28 != _MF_ORIGIN_28));
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_211(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_WSBLOCK[64857] = ((byte)(0));
        }
        
        /// <summary>
        /// Returns true if _924 does. Otherwise it tries _172 when byte 64942 is 0 or _926 when it
        /// is nonzero, then _931, and the first true returns true. If every call tried returns
        /// false, _923 runs when 64942 is nonzero and the result is false. Unlike _920, this
        /// routine sets no bytes and always runs one of _172 or _926.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_911(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this._MF_PERFORM_544361_924(ref _MF_LCDATA) == false)) {
                if ((this._MF_WSBLOCK[64942] == 0)) {
                    if (this._MF_PERFORM_544361_172(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else {
                    if (this._MF_PERFORM_544361_926(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                if ((this._MF_PERFORM_544361_931(ref _MF_LCDATA) == false)) {
                    if ((this._MF_WSBLOCK[64942] != 0)) {
                        this._MF_PERFORM_544361_923(ref _MF_LCDATA);
                    }
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// When byte 64851 is below 2 and byte 64938 is 0, runs _708; otherwise reloads qt from vy,
        /// which _272 saves under the same test.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_542(ref _MF_LCTYPE_3 _MF_LCDATA) {
            bool _MF_IFLOGIC_159 = false;
            if ((this._MF_WSBLOCK[64851] < 2)) {
                _MF_IFLOGIC_159 = (0 == this._MF_WSBLOCK[64938]);
            }
            if (_MF_IFLOGIC_159) {
                this._MF_PERFORM_544361_708(ref _MF_LCDATA);
            }
            else {
                this.qt = this.vy;
            }
        }
        
        /// <summary>
        /// Sets byte 14494 to 255 before _269. Then, only if byte 12792 is 0, it runs _330 when
        /// byte 64942 is 0, returning true if that does, or _293, _331 and _332 in turn when 64942
        /// is nonzero.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_312(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_WSBLOCK[14494] = ((byte)(255));
            this._MF_PERFORM_544361_269(ref _MF_LCDATA);
            if ((this._MF_WSBLOCK[12792] == 0)) {
                if ((this._MF_WSBLOCK[64942] == 0)) {
                    if (this._MF_PERFORM_544361_330(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else {
                    this._MF_PERFORM_544361_293(ref _MF_LCDATA);
                    this._MF_PERFORM_544361_331(ref _MF_LCDATA);
                    this._MF_PERFORM_544361_332(ref _MF_LCDATA);
                }
            }
            return false;
        }
        
        /// <summary>
        /// Forces byte 64862 to 1 while _534 runs, then puts back the value it held, saved in yv;
        /// any change _534 makes to 64862 is overwritten.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_352(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this.yv = this._MF_WSBLOCK[64862];
            this._MF_WSBLOCK[64862] = ((byte)(1));
            this._MF_PERFORM_544361_534(ref _MF_LCDATA);
            this._MF_WSBLOCK[64862] = this.yv;
        }
        
        /// <summary>
        /// Returns true only when byte 64442 is 2 or more and _111 returns true; below 2, _111 is
        /// not called.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_252(ref _MF_LCTYPE_3 _MF_LCDATA) {
            bool _MF_IFLOGIC_175 = true;
            if ((this._MF_WSBLOCK[64442] >= 2)) {
                _MF_IFLOGIC_175 = (this._MF_PERFORM_544361_111(ref _MF_LCDATA) == false);
            }
            if (_MF_IFLOGIC_175) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Sets bit 0 of wu when the status is 48; the other bits of wu keep their values.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_260(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this._MF_WSBLOCK[12704] == 48)) {
                this.wu = ((byte)((this.wu | 1)));
            }
        }
        
        /// <summary>
        /// With byte 64837 at 0, byte 64853 is set to 2 and nothing else happens. Otherwise 64853
        /// is set to 1 when bit 0 of vr is set, and byte 64466 may then be updated from byte 64471.
        /// That update runs when vw is 11, or when byte 64426 is nonzero and 64853 is still 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_746(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this._MF_WSBLOCK[64837] == 0)) {
                this._MF_WSBLOCK[64853] = ((byte)(2));
            }
            else {
                if ((0 != (this.vr & 1))) {
                    this._MF_WSBLOCK[64853] = ((byte)(1));
                }
                bool _MF_IFLOGIC_177 = true;
                if ((this.vw != 11)) {
                    _MF_IFLOGIC_177 = false;
                    if ((0 != this._MF_WSBLOCK[64426])) {
                        _MF_IFLOGIC_177 = (this._MF_WSBLOCK[64853] == 0);
                    }
                }
                if (_MF_IFLOGIC_177) {
                    // Bit 32 gives 2 and wins over bit 64, which gives 1; with neither bit set,
                    // 64466 keeps its value.
                    if ((0 != (this._MF_WSBLOCK[64471] & 32))) {
                        this._MF_WSBLOCK[64466] = ((byte)(2));
                    }
                    else if ((0 != (this._MF_WSBLOCK[64471] & 64))) {
                        this._MF_WSBLOCK[64466] = ((byte)(1));
                    }
                }
            }
        }
        
        /// <summary>
        /// wy of 0 runs _71; any other wy runs _774, whose true result is returned.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_721(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this.wy == 0)) {
                this._MF_PERFORM_544361_71(ref _MF_LCDATA);
            }
            else {
                if (this._MF_PERFORM_544361_774(ref _MF_LCDATA)) {
                    return true;
                }
            }
            return false;
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_272(ref _MF_LCTYPE_3 _MF_LCDATA) {
            bool _MF_IFLOGIC_183 = false;
            if ((this._MF_WSBLOCK[64851] < 2)) {
                _MF_IFLOGIC_183 = (0 == this._MF_WSBLOCK[64938]);
            }
            if (_MF_IFLOGIC_183) {
                this._MF_PERFORM_544361_697(ref _MF_LCDATA);
            }
            else {
                this.vy = this.qt;
            }
        }
        
        /// <summary>
        /// Byte 64451 equal to 1 runs _896, any other value _386; _414 has only the first of these
        /// cases.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_404(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this._MF_WSBLOCK[64451] == 1)) {
                this._MF_PERFORM_544361_896(ref _MF_LCDATA);
            }
            else {
                this._MF_PERFORM_544361_386(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// After _382, three checks on status 48 follow, each reading the status again, so a change
        /// made by an earlier step affects the later ones. First, _778 runs if byte 64445 is
        /// nonzero. Then _779 is chosen when byte 64853 is nonzero or bit 128 of wo is set,
        /// otherwise _780; a true from either returns true. Last, byte 64436 becomes 8 when the
        /// status is still 48 and both wy and wx are 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_544361_777(ref _MF_LCTYPE_3 _MF_LCDATA) {
            this._MF_PERFORM_544361_382(ref _MF_LCDATA);
            bool _MF_IFLOGIC_185 = false;
            if ((this._MF_WSBLOCK[12704] == 48)) {
                _MF_IFLOGIC_185 = (0 != this._MF_WSBLOCK[64445]);
            }
            if (_MF_IFLOGIC_185) {
                this._MF_PERFORM_544361_778(ref _MF_LCDATA);
            }
            if ((this._MF_WSBLOCK[12704] == 48)) {
                bool _MF_IFLOGIC_188 = true;
                if ((this._MF_WSBLOCK[64853] == 0)) {
                    _MF_IFLOGIC_188 = (0 != (this.wo & 128));
                }
                if (_MF_IFLOGIC_188) {
                    if (this._MF_PERFORM_544361_779(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else {
                    if (this._MF_PERFORM_544361_780(ref _MF_LCDATA)) {
                        return true;
                    }
                }
            }
            bool _MF_IFLOGIC_193 = false;
            bool _MF_IFLOGIC_194 = false;
            if ((this._MF_WSBLOCK[12704] == 48)) {
                _MF_IFLOGIC_194 = (this.wy == 0);
            }
            if (_MF_IFLOGIC_194) {
                _MF_IFLOGIC_193 = (this.wx == 0);
            }
            if (_MF_IFLOGIC_193) {
                this._MF_WSBLOCK[64436] = ((byte)(8));
            }
            return false;
        }
        
        /// <summary>
        /// Dispatches on byte 14414. A match with byte 64829 is tested first, so it takes priority
        /// over the fixed values: if 64829 holds 12, a 14414 of 12 runs _820, not _821. After that,
        /// 12 runs _821, 11 runs _822 and 255 runs _823; any other value does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_819(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this._MF_WSBLOCK[14414] == this._MF_WSBLOCK[64829])) {
                this._MF_PERFORM_544361_820(ref _MF_LCDATA);
            }
            else if ((this._MF_WSBLOCK[14414] == 12)) {
                this._MF_PERFORM_544361_821(ref _MF_LCDATA);
            }
            else if ((this._MF_WSBLOCK[14414] == 11)) {
                this._MF_PERFORM_544361_822(ref _MF_LCDATA);
            }
            else {
                if ((this._MF_WSBLOCK[14414] == 255)) {
                    this._MF_PERFORM_544361_823(ref _MF_LCDATA);
                }
            }
        }
        
        /// <summary>
        /// Runs _896 only when byte 64451 is 1; unlike _404, no other value leads to a call.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_544361_414(ref _MF_LCTYPE_3 _MF_LCDATA) {
            if ((this._MF_WSBLOCK[64451] == 1)) {
                this._MF_PERFORM_544361_896(ref _MF_LCDATA);
            }
        }
    }
}
