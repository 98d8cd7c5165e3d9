/*
 * Implements paragraph logic for ADIS, keeping its working storage in one 7288-byte array plus
 * many typed fields, with each paragraph method reading and writing fixed offsets in that array.
 * Defaults are loaded once by _MF_INITDAT_00000452, guarded by _MF_FIRST_TIME_1, which _MF_CANCEL
 * clears so the next initialisation reloads everything. Panel requests are built at offset 4392
 * (function byte at 4392, 16-bit panel id at 4394) and sent to "PANELS" through Control.Call, with
 * the result kept in returnCode. Many runtime API calls share offset 80 as a one-byte code or
 * status area, so its value changes between steps. Caller parameters reach every paragraph through
 * _MF_LCTYPE_1 as array and offset pairs.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.AcceptDisplay
{
    [Settings(16387, 6404, 0)]
    [Callable]
    [Charset("ASCII")]
    public partial class ADIS : IObjectControl
    {
        /// <summary>
        /// Five saved panel values that _MF_PERFORM_1106_120 writes back as 16-bit fields. The
        /// targets are not in field order: param1 goes to 4418, param2 to 4424, param3 to 4426,
        /// param4 to 4420 and param5 to 4422.
        /// </summary>
        private ushort savedPanelParam1;
        private ushort savedPanelParam2;
        private ushort savedPanelParam3;
        private ushort savedPanelParam4;
        private ushort savedPanelParam5;
        private ushort workWord1;
        private ushort workWord2;
        /// <summary>
        /// Nonzero means the five saved panel values still have to be written back.
        /// _MF_PERFORM_1106_120 clears it before restoring, so each save is restored only once.
        /// </summary>
        private byte panelParamsSaved;
        private ushort workWord3;
        private uint workLong1;
        private uint workLong2;
        private uint workLong3;
        private uint Adispc_0000B156;
        private uint workLong4;
        private ushort workWord4;
        private ushort workWord5;
        private uint workLong5;
        private uint workLong6;
        private uint workLong7;
        private byte Adcall_0000C141;
        private byte Admode_0000C182;
        private byte workFlag1;
        private byte Adfirst_0000C313;
        private byte workFlag2;
        private byte workFlag3;
        private byte workFlag4;
        private byte Aderror_0000CBEF;
        private byte Adersave_0000CC35;
        private ushort workWord6;
        private ushort workWord7;
        private uint workLong8;
        private ushort workWord8;
        private ushort workWord9;
        private ushort workWord10;
        private ushort workWord11;
        private ushort workWord12;
        private ushort workWord13;
        private ushort Sfleadp_0000F4DC;
        private ushort workWord14;
        private ushort Fldsize_0000F563;
        private byte workFlag5;
        private ushort Cursave_000112ED;
        private ushort Colcursave_00011353;
        private ushort workWord15;
        private byte workFlag6;
        private uint workLong9;
        private uint workLong10;
        private uint workLong11;
        private uint workLong12;
        private uint workLong13;
        private uint workLong14;
        private uint workLong15;
        private uint workLong16;
        private uint workLong17;
        private uint workLong18;
        private byte workFlag7;
        private byte workFlag8;
        private byte workFlag9;
        private byte workFlag10;
        /// <summary>
        /// A value of 1 marks a pending panel request for _MF_PERFORM_1106_30. The request is only
        /// sent when pendingPanelParam1 is also above zero.
        /// </summary>
        private byte pendingPanelState;
        /// <summary>
        /// Panel values that _MF_PERFORM_1106_30 stores at 4416 and 4418 before sending function 9.
        /// Param1 is cleared once the request has been sent.
        /// </summary>
        private ushort pendingPanelParam1;
        private ushort pendingPanelParam2;
        /// <summary>
        /// A 16-bit status that _MF_PERFORM_1106_30 writes back to bytes 80-81 after handling a
        /// pending request, overwriting whatever the panel call left there.
        /// </summary>
        private ushort savedStatus;
        private byte workFlag11;
        private byte workFlag12;
        private byte workFlag13;
        private ushort workWord16;
        private ushort workWord17;
        /// <summary>
        /// Gates _MF_PERFORM_1106_106. While this is zero, that paragraph makes no PANELS calls.
        /// </summary>
        private byte panelOpen;
        private byte workFlag14;
        private ushort workWord18;
        /// <summary>
        /// Panel id copied into the request at 4394 before the function 5, 6 and 8 PANELS calls.
        /// </summary>
        private ushort panelId;
        private byte workFlag15;
        private byte workFlag16;
        private byte workFlag17;
        /// <summary>
        /// Is 1 only while _MF_PERFORM_1106_38 runs _MF_PERFORM_1106_92 with WS[3325] above 1. It
        /// is reset to 0 on every exit from that paragraph.
        /// </summary>
        private byte nestedDisplayFlag;
        private byte workFlag18;
        private byte workFlag19;
        private byte modeFlag;
        private byte workFlag20;
        private byte workFlag21;
        private byte workFlag22;
        private byte workFlag23;
        private uint workLong19;
        /// <summary>
        /// Starts at 1 after initialisation, so isSecondDisplayMode stays false until something
        /// stores 2 here.
        /// </summary>
        private byte displayMode;
        /// <summary>
        /// Set to 2 by _MF_PERFORM_1106_37 just before it runs _MF_PERFORM_1106_110, so that
        /// paragraph sees the code.
        /// </summary>
        private byte actionCode;
        private ushort workWord19;
        private byte workFlag24;
        private ushort workWord20;
        /// <summary>
        /// Status result of the memory allocation in _MF_PERFORM_1106_118, narrowed to 16 bits. It
        /// is not checked there, only stored.
        /// </summary>
        private ushort allocStatus;
        /// <summary>
        /// Size and flags arguments for the memory allocation in _MF_PERFORM_1106_118. Both must be
        /// set before that paragraph runs, because initialisation leaves them at 0.
        /// </summary>
        private uint allocSize;
        private uint allocFlags;
        private uint i_0002BEAA;
        private uint j_0002BF0A;
        private uint k_0002BF6A;
        /// <summary>
        /// 256-byte table built at initialisation in which every entry equals its own index, for
        /// example identityTable[65] is 65.
        /// </summary>
        private byte[] identityTable;
        private uint workLong20;
        private uint workLong21;
        private uint workLong22;
        private uint workLong23;
        private uint MemStatus_0002C378;
        private byte workFlag25;
        private ushort workWord21;
        private ushort workWord22;
        private int workInt;
        /// <summary>
        /// Holds the result of the most recent PANELS call or CBL_XB9 call, whichever ran last.
        /// Initialisation resets it to 0.
        /// </summary>
        internal int returnCode;

        #region Control data members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        virtual public ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        #endregion
        [SpecialName]
        private void _MF_PERFORM_1106_38(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[3325] <= 1 || _MF_WSBLOCK[3584] == 2 || _MF_WSBLOCK[3584] == 3)
            {
                // Only a call reached through the 2-or-3 branch with WS[3325] above 1 marks the
                // display as nested.
                if (_MF_WSBLOCK[3325] > 1)
                    nestedDisplayFlag = 1;
                _MF_PERFORM_1106_92(ref _MF_LCDATA);
            }
            // Cleared whether or not the call ran, so the flag never outlives this paragraph.
            nestedDisplayFlag = 0;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_94(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Runs two preparation paragraphs around code 184 at WS[1507], then calls CBL_XB9.
            // That call gets WS[2066] by reference, a 48000-byte view of caller parameter 2, and
            // the 2-byte field at 146, and its result goes to returnCode.
            _MF_PERFORM_1106_97(ref _MF_LCDATA);
            _MF_WSBLOCK[1507] = 184;
            _MF_PERFORM_1106_175(ref _MF_LCDATA);
            returnCode = QuabeVex.COBOL.Runtime.ADISAPI.CBL_XB9(ref _MF_WSBLOCK[2066], new Reference(_MF_LCDATA.param2Data, _MF_LCDATA.param2Offset, 48000, -1744830464), new Reference(_MF_WSBLOCK, 146, 2, 168017921));
            // WS[80] is a 1-based index into a 34-byte table at 1509. A value of 0 gives subscript
            // -1, and a value above 34 is also rejected, both by throwing before any write.
            int subscript = _MF_WSBLOCK[80] - 1;
            if (subscript >= 34 || subscript < 0)
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            _MF_WSBLOCK[1509 + subscript] = 255;
            subscript = _MF_WSBLOCK[80] - 1;
            // The bound is 33 here because this write goes one byte past the entry. For example,
            // WS[80]=5 sets WS[1513] and WS[1514] to 255.
            if (subscript >= 33 || subscript < 0)
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            _MF_WSBLOCK[1510 + subscript] = 255;
            // Advances the index by 3, so 5 becomes 8. The checks above cap WS[80] at 33, so the
            // byte cannot wrap past 255.
            _MF_WSBLOCK[80] = (byte)((int)_MF_WSBLOCK[80] + 3);
            // Passes the advanced WS[80] by reference together with the one-byte code at 1507.
            QuabeVex.COBOL.Runtime.Common.OnecycleAPI.CBL_XB5(ref _MF_WSBLOCK[80], new Reference(_MF_WSBLOCK, 1507, 1, 167886848));
        }

        [SpecialName]
        private void _MF_PERFORM_1106_44(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The order matters: WS[80] is loaded from Adersave_0000CC35 only after
            // _MF_PERFORM_1106_64 has run, so _MF_PERFORM_1106_66 sees the saved value.
            // Adersave_0000CC35 is then cleared so it is not reused.
            _MF_PERFORM_1106_64(ref _MF_LCDATA);
            _MF_WSBLOCK[80] = Adersave_0000CC35;
            _MF_PERFORM_1106_66(ref _MF_LCDATA);
            Adersave_0000CC35 = 0;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_63(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Converts the 16-bit values at 250-251 and 252-253 to 1-based numbers and stores them
            // into caller parameter 3. When WS[120] is 2, each number gets a 2-byte field at
            // offsets +0 and +2; otherwise each gets a 3-byte field at +0 and +3.
            if (_MF_WSBLOCK[120] == 2)
            {
                // Example: bytes 250-251 holding 0 and 9 give 9+1 = 10, stored in the first two
                // bytes of parameter 3.
                QuabeVex.COBOL.Program.Display.Store32bitUU((uint)((((uint)(_MF_WSBLOCK[250] * 256)) + _MF_WSBLOCK[251]) + 1u), _MF_LCDATA.param3Data, _MF_LCDATA.param3Offset, 2);
                QuabeVex.COBOL.Program.Display.Store32bitUU((uint)((((uint)(_MF_WSBLOCK[252] * 256)) + _MF_WSBLOCK[253]) + 1u), _MF_LCDATA.param3Data, _MF_LCDATA.param3Offset + 2, 2);
            }
            else
            {
                QuabeVex.COBOL.Program.Display.Store32bitUU((uint)((((uint)(_MF_WSBLOCK[250] * 256)) + _MF_WSBLOCK[251]) + 1u), _MF_LCDATA.param3Data, _MF_LCDATA.param3Offset, 3);
                QuabeVex.COBOL.Program.Display.Store32bitUU((uint)((((uint)(_MF_WSBLOCK[252] * 256)) + _MF_WSBLOCK[253]) + 1u), _MF_LCDATA.param3Data, _MF_LCDATA.param3Offset + 3, 3);
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_100(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Passes the one-byte fields at 2041 and 80 to CBL_XA1 by reference.
            QuabeVex.COBOL.Runtime.CharAPI.CBL_XA1(new Reference(_MF_WSBLOCK, 2041, 1, 167886848), new Reference(_MF_WSBLOCK, 80, 1, 167886848));
        }

        [SpecialName]
        private void _MF_PERFORM_1106_72(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // When WS[155] is 5, the flag at 3016 is set and the 16-bit counter at 240-241 is
            // decremented. For example, 0x0003 becomes 0x0002, while 0 wraps to 65535 because of
            // the ushort cast.
            if (_MF_WSBLOCK[155] == 5)
            {
                _MF_WSBLOCK[3016] = 1;
                QuabeVex.COBOL.Program.CompX.Store16bit((short)((ushort)((((uint)(_MF_WSBLOCK[240] * 256)) + _MF_WSBLOCK[241]) - 1u)), _MF_WSBLOCK, 240);
            }
            else if (_MF_WSBLOCK[155] == 6)
            {
                // When WS[155] is 6, the counter is decremented only if _MF_PERFORM_1106_52 leaves
                // 255 in WS[80]. Otherwise WS[3016] keeps its earlier value rather than being
                // cleared.
                _MF_PERFORM_1106_52(ref _MF_LCDATA);
                if (_MF_WSBLOCK[80] == 255)
                {
                    _MF_WSBLOCK[3016] = 1;
                    QuabeVex.COBOL.Program.CompX.Store16bit((short)((ushort)((((uint)(_MF_WSBLOCK[240] * 256)) + _MF_WSBLOCK[241]) - 1u)), _MF_WSBLOCK, 240);
                }
            }
            else
            {
                // Any other value of WS[155] clears the flag without touching the counter.
                _MF_WSBLOCK[3016] = 0;
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_95(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // After two preparation paragraphs, the 16-bit value at 82-83 selects a 1-based entry
            // in a 999-byte table starting at 616.
            _MF_PERFORM_1106_101(ref _MF_LCDATA);
            _MF_PERFORM_1106_85(ref _MF_LCDATA);
            // Example: bytes 82-83 holding 0 and 3 give subscript 2, so WS[618] is cleared. A
            // value of 0 or above 999 throws before anything is written, and WS[223] is then left
            // unchanged.
            int subscript = _MF_WSBLOCK[82] * 256 + _MF_WSBLOCK[83] - 1;
            if (subscript >= 999 || subscript < 0)
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            _MF_WSBLOCK[616 + subscript] = 0;
            _MF_WSBLOCK[223] = 1;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_76(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Only acts when WS[3324] is at most 1. It sets WS[256] to 1 before
            // _MF_PERFORM_1106_38, which may still skip _MF_PERFORM_1106_92 under its own
            // conditions.
            if (_MF_WSBLOCK[3324] <= 1)
            {
                _MF_PERFORM_1106_86(ref _MF_LCDATA);
                _MF_WSBLOCK[256] = 1;
                _MF_PERFORM_1106_38(ref _MF_LCDATA);
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_62(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // WS[80] carries the request code into CBL_X8F by reference, so the call can also
            // leave a value in that byte.
            _MF_WSBLOCK[80] = 169;
            QuabeVex.COBOL.Runtime.X8FAPI.CBL_X8F(ref _MF_WSBLOCK[80]);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The 8-byte view also starts at offset 80, so the code byte 2 is the first byte of
            // the area CBL_XA7 receives. WS[97] is then set to 1 once the call returns.
            _MF_WSBLOCK[80] = 2;
            QuabeVex.COBOL.Runtime.XA7API.CBL_XA7(ref _MF_WSBLOCK[80], new Reference(_MF_WSBLOCK, 80, 8, -1744830464));
            _MF_WSBLOCK[97] = 1;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_144(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Requests PANELS function 5 for the current panel id through the shared call in
            // _MF_PERFORM_1106_27.
            QuabeVex.COBOL.Program.CompX.Store16bit((short)panelId, _MF_WSBLOCK, 4394);
            _MF_WSBLOCK[4392] = 5;
            _MF_PERFORM_1106_27(ref _MF_LCDATA);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_106(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Sends functions 8 and then 6 for panelId. If byte 7 of caller parameter 2 is 'Y', it
            // repeats both for the id one lower, for example 4 and then 3.
            if (0 != panelOpen)
            {
                QuabeVex.COBOL.Program.CompX.Store16bit((short)panelId, _MF_WSBLOCK, 4394);
                _MF_WSBLOCK[4392] = 8;
                _MF_PERFORM_1106_27(ref _MF_LCDATA);
                _MF_WSBLOCK[4392] = 6;
                _MF_PERFORM_1106_27(ref _MF_LCDATA);
                if (isParamFlagYes(_MF_LCDATA.param2Data, _MF_LCDATA.param2Offset))
                {
                    // The lower id is computed from the request at 4394 as it stands after the
                    // first two calls, not from panelId. PANELS receives that area by reference
                    // and could change it.
                    QuabeVex.COBOL.Program.CompX.Store16bit((short)((ushort)((((uint)(_MF_WSBLOCK[4394] * 256)) + _MF_WSBLOCK[4395]) - 1u)), _MF_WSBLOCK, 4394);
                    _MF_WSBLOCK[4392] = 8;
                    _MF_PERFORM_1106_27(ref _MF_LCDATA);
                    _MF_WSBLOCK[4392] = 6;
                    _MF_PERFORM_1106_27(ref _MF_LCDATA);
                }

                // These two paragraphs run after the panel calls whenever a panel is open, whether
                // or not the parameter flag was 'Y'.
                _MF_PERFORM_1106_140(ref _MF_LCDATA);
                _MF_PERFORM_1106_28(ref _MF_LCDATA);
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_83(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Calls ConsoleAPI.CBL_XE5 with no arguments. _MF_PERFORM_1106_37 runs it when
            // WS[3361] is 7.
            QuabeVex.COBOL.Runtime.ConsoleAPI.CBL_XE5();
        }

        [SpecialName]
        private void _MF_PERFORM_1106_180(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // When WS[3585] is 0, the three bytes at 3004-3006 are set to 1. In every case
            // _MF_PERFORM_1106_79 runs afterwards.
            byte _MF_SWITCH_0 = _MF_WSBLOCK[3585];
            if (_MF_SWITCH_0 == 0)
            {
                _MF_WSBLOCK[3004] = 1;
                _MF_WSBLOCK[3005] = 1;
                _MF_WSBLOCK[3006] = 1;
            }

            _MF_PERFORM_1106_79(ref _MF_LCDATA);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_136(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_135(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_134(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_133(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_132(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_177(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Counts calls in WS[85] only when WS[3320] is above 1. When the byte wraps from 255
            // to 0, it is reset to 253, WS[84] is set to 112 and _MF_PERFORM_1106_176 runs.
            if (_MF_WSBLOCK[3320] > 1)
            {
                _MF_WSBLOCK[85] = (byte)((int)_MF_WSBLOCK[85] + 1);
                if (_MF_WSBLOCK[85] == 0)
                {
                    // Restarting at 253 means that after the first wrap _MF_PERFORM_1106_176 runs
                    // on every third call: 253, 254, 255, then the wrap again.
                    _MF_WSBLOCK[85] = 253;
                    _MF_WSBLOCK[84] = 112;
                    _MF_PERFORM_1106_176(ref _MF_LCDATA);
                }
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_37(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The console call comes first when WS[3361] is 7. The dispatch on WS[3362] then runs
            // independently of it.
            if (_MF_WSBLOCK[3361] == 7)
                _MF_PERFORM_1106_83(ref _MF_LCDATA);
            byte _MF_SWITCH_1 = _MF_WSBLOCK[3362];
            // Value 1 runs _MF_PERFORM_1106_108, value 3 runs _MF_PERFORM_1106_109, and 2 or 32
            // run _MF_PERFORM_1106_110 after setting actionCode. Any other value dispatches
            // nothing.
            if (_MF_SWITCH_1 == 1)
            {
                _MF_PERFORM_1106_108(ref _MF_LCDATA);
            }
            else if (_MF_SWITCH_1 == 3)
            {
                _MF_PERFORM_1106_109(ref _MF_LCDATA);
            }
            else if (_MF_SWITCH_1 == 2 || _MF_SWITCH_1 == 32)
            {
                this.actionCode = 2;
                _MF_PERFORM_1106_110(ref _MF_LCDATA);
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_118(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Asks CBL_ALLOC_MEM for allocSize bytes with allocFlags. The 8-byte field at 6224
            // receives the result by reference, and the returned status is kept in allocStatus.
            this.allocStatus = (ushort)QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_WSBLOCK, 6224, 8, -1627389952), this.allocSize, this.allocFlags);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_107(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // WS[152] equal to 6 adds a run of _MF_PERFORM_1106_86 first. Any value from 3 up, 6
            // included, then clears WS[256] and runs _MF_PERFORM_1106_92, whereas
            // _MF_PERFORM_1106_76 sets the same byte to 1 before reaching that paragraph.
            if (_MF_WSBLOCK[152] == 6)
            {
                _MF_PERFORM_1106_86(ref _MF_LCDATA);
            }

            if (_MF_WSBLOCK[152] >= 3)
            {
                _MF_WSBLOCK[256] = 0;
                _MF_PERFORM_1106_92(ref _MF_LCDATA);
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_120(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Writes the five saved panel values back into the request area at 4418-4427 as 16-bit
            // fields, and only while panelParamsSaved is nonzero.
            if (0 != panelParamsSaved)
            {
                panelParamsSaved = 0;
                QuabeVex.COBOL.Program.CompX.Store16bit((short)savedPanelParam2, _MF_WSBLOCK, 4424);
                QuabeVex.COBOL.Program.CompX.Store16bit((short)savedPanelParam3, _MF_WSBLOCK, 4426);
                QuabeVex.COBOL.Program.CompX.Store16bit((short)savedPanelParam4, _MF_WSBLOCK, 4420);
                QuabeVex.COBOL.Program.CompX.Store16bit((short)savedPanelParam5, _MF_WSBLOCK, 4422);
                QuabeVex.COBOL.Program.CompX.Store16bit((short)savedPanelParam1, _MF_WSBLOCK, 4418);
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // With a pending state and a nonzero param1, this builds a function 9 request and
            // sends it to PANELS. It then restores the saved panel values, clears the pending
            // state and puts savedStatus back into bytes 80-81 before _MF_PERFORM_1106_33 runs.
            if (1 == pendingPanelState && pendingPanelParam1 > 0)
            {
                QuabeVex.COBOL.Program.CompX.Store16bit((short)pendingPanelParam1, _MF_WSBLOCK, 4416);
                QuabeVex.COBOL.Program.CompX.Store16bit((short)pendingPanelParam2, _MF_WSBLOCK, 4418);
                _MF_WSBLOCK[4430] = 51;
                _MF_WSBLOCK[4392] = 9;
                _MF_PERFORM_1106_119(ref _MF_LCDATA);
                object[] _MF_ARGS = new object[] { new Reference(_MF_WSBLOCK, 4392, 1598, -1744830464) };
                this.returnCode = (int)QuabeVex.COBOL.Program.Control.Call(0, "PANELS", _MF_ARGS, this);
                // This runs after the call so that PANELS sees pendingPanelParam2 at 4418. The
                // restore can then replace it with savedPanelParam1.
                _MF_PERFORM_1106_120(ref _MF_LCDATA);
                pendingPanelParam1 = 0;
                pendingPanelState = 0;
                QuabeVex.COBOL.Program.CompX.Store16bit((short)savedStatus, _MF_WSBLOCK, 80);
                _MF_PERFORM_1106_33(ref _MF_LCDATA);
            }
            else if (1 == pendingPanelState)
            {
                // With a pending state but param1 of 0, the state is dropped only while
                // _MF_PERFORM_1106_33 runs. It is then set back to 1 so the request stays pending
                // for a later pass.
                pendingPanelState = 0;
                QuabeVex.COBOL.Program.CompX.Store16bit((short)savedStatus, _MF_WSBLOCK, 80);
                _MF_PERFORM_1106_33(ref _MF_LCDATA);
                pendingPanelState = 1;
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_27(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Shared PANELS call. It passes the 1598 bytes from 4392 to 5989 by reference, so
            // callers must set the function byte at 4392 and its fields before calling. The result
            // goes to returnCode.
            object[] _MF_ARGS = new object[] { new Reference(_MF_WSBLOCK, 4392, 1598, -1744830464) };
            this.returnCode = (int)QuabeVex.COBOL.Program.Control.Call(0, "PANELS", _MF_ARGS, this);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_148(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Same pattern as _MF_PERFORM_1106_62: a code in WS[80] is passed by reference to
            // CBL_X8F.
            _MF_WSBLOCK[80] = 200;
            QuabeVex.COBOL.Runtime.X8FAPI.CBL_X8F(ref _MF_WSBLOCK[80]);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[80] = 161;
            QuabeVex.COBOL.Runtime.X8FAPI.CBL_X8F(ref _MF_WSBLOCK[80]);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_153(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Moves multiples of 3 out of WS[84] into WS[81]. For example, WS[84]=10 becomes 7, 4
            // and then 1 while WS[81] grows by 3. A start value of 1 to 3 is left alone, and 0
            // stays 0.
            while (_MF_WSBLOCK[84] > 3)
            {
                _MF_WSBLOCK[84] = (byte)((int)_MF_WSBLOCK[84] - 3);
                _MF_WSBLOCK[81] = (byte)((int)_MF_WSBLOCK[81] + 1);
            }
        }

        [SpecialName]
        private void _MF_PERFORM_1106_163(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Calls CBL_XF6 twice with WS[2041] by reference. The first call uses the byte at 181
            // with the 8-byte tables at 3589 and 2082; the second uses the 2-byte field at 3614
            // with 3597 and 2092.
            QuabeVex.COBOL.Runtime.XF6API.CBL_XF6(ref _MF_WSBLOCK[2041], new Reference(_MF_WSBLOCK, 181, 1, 167886848), new Reference(_MF_WSBLOCK, 3589, 8, -1744830464), new Reference(_MF_WSBLOCK, 2082, 10, -1744830464));
            QuabeVex.COBOL.Runtime.XF6API.CBL_XF6(ref _MF_WSBLOCK[2041], new Reference(_MF_WSBLOCK, 3614, 2, 168017921), new Reference(_MF_WSBLOCK, 3597, 8, -1744830464), new Reference(_MF_WSBLOCK, 2092, 10, -1744830464));
            _MF_WSBLOCK[82] = 0;
            // WS[82] counts 1 to 8 and is left at 8. Where the second 8-byte table at 3597 holds 0
            // or 1, that value is copied into the matching byte at 3589; any other value leaves
            // the byte unchanged.
            while (_MF_WSBLOCK[82] != 8)
            {
                _MF_WSBLOCK[82] = (byte)((int)_MF_WSBLOCK[82] + 1);
                int subscript = _MF_WSBLOCK[82] - 1;
                if (subscript >= 8 || subscript < 0)
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                byte _MF_SWITCH_2 = _MF_WSBLOCK[3597 + subscript];
                if (_MF_SWITCH_2 == 0)
                {
                    _MF_WSBLOCK[3589 + subscript] = 0;
                }
                else if (_MF_SWITCH_2 == 1)
                {
                    _MF_WSBLOCK[3589 + subscript] = 1;
                }
            }

            // Sends the merged table at 3589 back through CBL_XF6, this time with WS[2040] by
            // reference.
            QuabeVex.COBOL.Runtime.XF6API.CBL_XF6(ref _MF_WSBLOCK[2040], new Reference(_MF_WSBLOCK, 181, 1, 167886848), new Reference(_MF_WSBLOCK, 3589, 8, -1744830464), new Reference(_MF_WSBLOCK, 2082, 10, -1744830464));
        }

        [SpecialName]
        private void _MF_PERFORM_1106_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Passes WS[80] by reference, a 192-byte area at 1636 and the 2-byte field at 81-82 to
            // CBL_XAA. The field at 81-82 starts right after the code byte.
            QuabeVex.COBOL.Runtime.ADISAPI.CBL_XAA(ref _MF_WSBLOCK[80], new Reference(_MF_WSBLOCK, 1636, 192, -1744830464), new Reference(_MF_WSBLOCK, 81, 2, 168017921));
        }

        [SpecialName]
        private void _MF_PERFORM_1106_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        }

        [SpecialName]
        private bool isDBCS_00008343()
        {
            return _MF_WSBLOCK[15] == 3;
        }

        [SpecialName]
        private bool isOption1Yes()
        {
            return _MF_WSBLOCK[1828] == 121;
        }

        [SpecialName]
        private bool isOption2Yes()
        {
            return _MF_WSBLOCK[1829] == 121;
        }

        [SpecialName]
        private bool isOption3Yes()
        {
            return _MF_WSBLOCK[1830] == 121;
        }

        [SpecialName]
        private bool isOption4Yes()
        {
            return _MF_WSBLOCK[1831] == 121;
        }

        [SpecialName]
        private bool isModeFlagOne()
        {
            return 1 == modeFlag;
        }

        [SpecialName]
        private bool isSecondDisplayMode()
        {
            // Compares displayMode with 2. Since initialisation sets displayMode to 1, this is
            // false until that field is changed.
            return 2 == displayMode;
        }

        [SpecialName]
        private bool isStateZero()
        {
            // Both state tests read byte 6008, so any value other than 0 or 1 makes both of them
            // false.
            return _MF_WSBLOCK[6008] == 0;
        }

        [SpecialName]
        private bool isStateOne()
        {
            return _MF_WSBLOCK[6008] == 1;
        }

        [SpecialName]
        private bool isDefaultYes()
        {
            // Compares byte 6016 with 89, ASCII uppercase 'Y'. Initialisation fills that byte from
            // the literal block as the first of 45 copied bytes.
            return _MF_WSBLOCK[6016] == 89;
        }

        [SpecialName]
        private bool isParamFlagYes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            // The caller-area tests index from the given offset: byte 7 is compared with 'Y', and
            // byte 8 with '0' in isParamTypeZero and '3' in isParamTypeThree.
            return _MF_ADDR[_MF_ADDO + 7] == 89;
        }

        [SpecialName]
        private bool isParamTypeZero(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8] == 48;
        }

        [SpecialName]
        private bool isParamTypeThree(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8] == 51;
        }

        [SpecialName]
        private bool isAlignTop(byte[] _MF_ADDR, int _MF_ADDO)
        {
            // Byte 12 of the caller area is compared with 'T' here and 'B' in isAlignBottom, and
            // byte 13 with 'L' or 'R' in the left and right tests. Any other value makes both
            // tests on that byte false.
            return _MF_ADDR[_MF_ADDO + 12] == 84;
        }

        [SpecialName]
        private bool isAlignBottom(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 12] == 66;
        }

        [SpecialName]
        private bool isAlignLeft(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 13] == 76;
        }

        [SpecialName]
        private bool isAlignRight(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 13] == 82;
        }

        [SpecialName]
        private void _MF_INITDAT_00000452(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Runs its body only once per activation. A later call does nothing until _MF_CANCEL
            // clears the flag again.
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // Fills all 7288 bytes with 32, the ASCII space, first. Every later copy and zero
                // fill overwrites part of that, so moving this line later would wipe the defaults.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 7288);
                byte[] _MF_ARR_1;
                // _MF_ARR_1 refers to the literal block for every copy below. Each copy takes the
                // destination offset, then the source offset and the length.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 0, _MF_ARR_1 = _MF_LITBLOCK, 134, 2);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 8, _MF_ARR_1, 65, 2);
                savedPanelParam1 = 0;
                savedPanelParam2 = 0;
                savedPanelParam3 = 0;
                savedPanelParam4 = 0;
                savedPanelParam5 = 0;
                workWord1 = 0;
                workWord2 = 0;
                panelParamsSaved = 0;
                workWord3 = 0;
                workLong1 = 0u;
                workLong2 = 0u;
                workLong3 = 0u;
                Adispc_0000B156 = 0u;
                workLong4 = 0u;
                workWord4 = 0;
                workWord5 = 0;
                workLong5 = 0u;
                workLong6 = 0u;
                workLong7 = 0u;
                Adcall_0000C141 = 0;
                Admode_0000C182 = 0;
                workFlag1 = 0;
                // Adfirst_0000C313 and workFlag3 start at 1 rather than 0, unlike most flags here.
                Adfirst_0000C313 = 1;
                workFlag2 = 0;
                workFlag3 = 1;
                workFlag4 = 0;
                Aderror_0000CBEF = 0;
                Adersave_0000CC35 = 0;
                workWord6 = 0;
                workWord7 = 0;
                workLong8 = 0u;
                workWord8 = 0;
                workWord9 = 0;
                workWord10 = 0;
                workWord11 = 0;
                workWord12 = 0;
                workWord13 = 0;
                Sfleadp_0000F4DC = 0;
                workWord14 = 0;
                Fldsize_0000F563 = 0;
                workFlag5 = 0;
                // InitBlock takes offset, fill value and length, so this zeroes bytes 216-229.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 216, 0, 14);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 232, 0, 8);
                Cursave_000112ED = 0;
                Colcursave_00011353 = 0;
                workWord15 = 0;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 280, 32, 24);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 304, _MF_ARR_1, 136, 307);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 1616, _MF_ARR_1, 443, 18);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 1634, _MF_ARR_1, 86, 2);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2040, _MF_ARR_1, 461, 18);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2064, _MF_ARR_1, 479, 6);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2072, _MF_ARR_1, 485, 30);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2104, _MF_ARR_1, 515, 24);
                // Bytes 2129-2130 and, further on, 3672-3675 start as 255 rather than space or
                // zero.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 2129, 255, 2);
                _MF_WSBLOCK[2678] = 0;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 2949, 32, 2);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 2957, 0, 12);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2981, _MF_ARR_1, 539, 18);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 3003, 0, 6);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 3015, _MF_ARR_1, 557, 3);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 3022, 0, 2);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 3026, _MF_ARR_1, 560, 125);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 3158, 0, 7);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 3169, _MF_ARR_1, 685, 8);
                _MF_WSBLOCK[3180] = 0;
                workFlag6 = 0;
                workLong9 = 0u;
                workLong10 = 0u;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 3672, 255, 4);
                workLong11 = 0u;
                workLong12 = 0u;
                workLong13 = 0u;
                workLong14 = 0u;
                workLong15 = 0u;
                workLong16 = 0u;
                workLong17 = 0u;
                workLong18 = 0u;
                workFlag7 = 0;
                workFlag8 = 0;
                workFlag9 = 0;
                workFlag10 = 0;
                pendingPanelState = 0;
                pendingPanelParam1 = 0;
                pendingPanelParam2 = 0;
                savedStatus = 0;
                workFlag11 = 0;
                workFlag12 = 0;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 3680, 0, 15);
                workFlag13 = 0;
                workWord16 = 0;
                workWord17 = 0;
                _MF_WSBLOCK[4336] = 32;
                panelOpen = 0;
                workFlag14 = 0;
                workWord18 = 0;
                panelId = 0;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 4348, _MF_ARR_1, 693, 12);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 4366, _MF_ARR_1, 705, 2);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 4370, 0, 6);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 4378, _MF_ARR_1, 707, 5);
                workFlag15 = 0;
                workFlag16 = 0;
                workFlag17 = 0;
                nestedDisplayFlag = 0;
                workFlag18 = 0;
                workFlag19 = 0;
                modeFlag = 0;
                workFlag20 = 0;
                workFlag21 = 0;
                workFlag22 = 0;
                workFlag23 = 0;
                workLong19 = 0u;
                // displayMode starts at 1, workFlag24 at 2 and workFlag25 at 50. Every other typed
                // field here starts at 0, apart from the two set earlier.
                displayMode = 1;
                actionCode = 0;
                workWord19 = 0;
                workFlag24 = 2;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 6016, _MF_ARR_1, 712, 45);
                workWord20 = 0;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 6105, _MF_ARR_1, 757, 112);
                _MF_WSBLOCK[6219] = 0;
                allocStatus = 0;
                allocSize = 0u;
                allocFlags = 0u;
                i_0002BEAA = 0u;
                j_0002BF0A = 0u;
                k_0002BF6A = 0u;
                // Each entry is set to its own index, 0 through 255.
                identityTable = new byte[256];
                identityTable[0] = 0;
                identityTable[1] = 1;
                identityTable[2] = 2;
                identityTable[3] = 3;
                identityTable[4] = 4;
                identityTable[5] = 5;
                identityTable[6] = 6;
                identityTable[7] = 7;
                identityTable[8] = 8;
                identityTable[9] = 9;
                identityTable[10] = 10;
                identityTable[11] = 11;
                identityTable[12] = 12;
                identityTable[13] = 13;
                identityTable[14] = 14;
                identityTable[15] = 15;
                identityTable[16] = 16;
                identityTable[17] = 17;
                identityTable[18] = 18;
                identityTable[19] = 19;
                identityTable[20] = 20;
                identityTable[21] = 21;
                identityTable[22] = 22;
                identityTable[23] = 23;
                identityTable[24] = 24;
                identityTable[25] = 25;
                identityTable[26] = 26;
                identityTable[27] = 27;
                identityTable[28] = 28;
                identityTable[29] = 29;
                identityTable[30] = 30;
                identityTable[31] = 31;
                identityTable[32] = 32;
                identityTable[33] = 33;
                identityTable[34] = 34;
                identityTable[35] = 35;
                identityTable[36] = 36;
                identityTable[37] = 37;
                identityTable[38] = 38;
                identityTable[39] = 39;
                identityTable[40] = 40;
                identityTable[41] = 41;
                identityTable[42] = 42;
                identityTable[43] = 43;
                identityTable[44] = 44;
                identityTable[45] = 45;
                identityTable[46] = 46;
                identityTable[47] = 47;
                identityTable[48] = 48;
                identityTable[49] = 49;
                identityTable[50] = 50;
                identityTable[51] = 51;
                identityTable[52] = 52;
                identityTable[53] = 53;
                identityTable[54] = 54;
                identityTable[55] = 55;
                identityTable[56] = 56;
                identityTable[57] = 57;
                identityTable[58] = 58;
                identityTable[59] = 59;
                identityTable[60] = 60;
                identityTable[61] = 61;
                identityTable[62] = 62;
                identityTable[63] = 63;
                identityTable[64] = 64;
                identityTable[65] = 65;
                identityTable[66] = 66;
                identityTable[67] = 67;
                identityTable[68] = 68;
                identityTable[69] = 69;
                identityTable[70] = 70;
                identityTable[71] = 71;
                identityTable[72] = 72;
                identityTable[73] = 73;
                identityTable[74] = 74;
                identityTable[75] = 75;
                identityTable[76] = 76;
                identityTable[77] = 77;
                identityTable[78] = 78;
                identityTable[79] = 79;
                identityTable[80] = 80;
                identityTable[81] = 81;
                identityTable[82] = 82;
                identityTable[83] = 83;
                identityTable[84] = 84;
                identityTable[85] = 85;
                identityTable[86] = 86;
                identityTable[87] = 87;
                identityTable[88] = 88;
                identityTable[89] = 89;
                identityTable[90] = 90;
                identityTable[91] = 91;
                identityTable[92] = 92;
                identityTable[93] = 93;
                identityTable[94] = 94;
                identityTable[95] = 95;
                identityTable[96] = 96;
                identityTable[97] = 97;
                identityTable[98] = 98;
                identityTable[99] = 99;
                identityTable[100] = 100;
                identityTable[101] = 101;
                identityTable[102] = 102;
                identityTable[103] = 103;
                identityTable[104] = 104;
                identityTable[105] = 105;
                identityTable[106] = 106;
                identityTable[107] = 107;
                identityTable[108] = 108;
                identityTable[109] = 109;
                identityTable[110] = 110;
                identityTable[111] = 111;
                identityTable[112] = 112;
                identityTable[113] = 113;
                identityTable[114] = 114;
                identityTable[115] = 115;
                identityTable[116] = 116;
                identityTable[117] = 117;
                identityTable[118] = 118;
                identityTable[119] = 119;
                identityTable[120] = 120;
                identityTable[121] = 121;
                identityTable[122] = 122;
                identityTable[123] = 123;
                identityTable[124] = 124;
                identityTable[125] = 125;
                identityTable[126] = 126;
                identityTable[127] = 127;
                identityTable[128] = 128;
                identityTable[129] = 129;
                identityTable[130] = 130;
                identityTable[131] = 131;
                identityTable[132] = 132;
                identityTable[133] = 133;
                identityTable[134] = 134;
                identityTable[135] = 135;
                identityTable[136] = 136;
                identityTable[137] = 137;
                identityTable[138] = 138;
                identityTable[139] = 139;
                identityTable[140] = 140;
                identityTable[141] = 141;
                identityTable[142] = 142;
                identityTable[143] = 143;
                identityTable[144] = 144;
                identityTable[145] = 145;
                identityTable[146] = 146;
                identityTable[147] = 147;
                identityTable[148] = 148;
                identityTable[149] = 149;
                identityTable[150] = 150;
                identityTable[151] = 151;
                identityTable[152] = 152;
                identityTable[153] = 153;
                identityTable[154] = 154;
                identityTable[155] = 155;
                identityTable[156] = 156;
                identityTable[157] = 157;
                identityTable[158] = 158;
                identityTable[159] = 159;
                identityTable[160] = 160;
                identityTable[161] = 161;
                identityTable[162] = 162;
                identityTable[163] = 163;
                identityTable[164] = 164;
                identityTable[165] = 165;
                identityTable[166] = 166;
                identityTable[167] = 167;
                identityTable[168] = 168;
                identityTable[169] = 169;
                identityTable[170] = 170;
                identityTable[171] = 171;
                identityTable[172] = 172;
                identityTable[173] = 173;
                identityTable[174] = 174;
                identityTable[175] = 175;
                identityTable[176] = 176;
                identityTable[177] = 177;
                identityTable[178] = 178;
                identityTable[179] = 179;
                identityTable[180] = 180;
                identityTable[181] = 181;
                identityTable[182] = 182;
                identityTable[183] = 183;
                identityTable[184] = 184;
                identityTable[185] = 185;
                identityTable[186] = 186;
                identityTable[187] = 187;
                identityTable[188] = 188;
                identityTable[189] = 189;
                identityTable[190] = 190;
                identityTable[191] = 191;
                identityTable[192] = 192;
                identityTable[193] = 193;
                identityTable[194] = 194;
                identityTable[195] = 195;
                identityTable[196] = 196;
                identityTable[197] = 197;
                identityTable[198] = 198;
                identityTable[199] = 199;
                identityTable[200] = 200;
                identityTable[201] = 201;
                identityTable[202] = 202;
                identityTable[203] = 203;
                identityTable[204] = 204;
                identityTable[205] = 205;
                identityTable[206] = 206;
                identityTable[207] = 207;
                identityTable[208] = 208;
                identityTable[209] = 209;
                identityTable[210] = 210;
                identityTable[211] = 211;
                identityTable[212] = 212;
                identityTable[213] = 213;
                identityTable[214] = 214;
                identityTable[215] = 215;
                identityTable[216] = 216;
                identityTable[217] = 217;
                identityTable[218] = 218;
                identityTable[219] = 219;
                identityTable[220] = 220;
                identityTable[221] = 221;
                identityTable[222] = 222;
                identityTable[223] = 223;
                identityTable[224] = 224;
                identityTable[225] = 225;
                identityTable[226] = 226;
                identityTable[227] = 227;
                identityTable[228] = 228;
                identityTable[229] = 229;
                identityTable[230] = 230;
                identityTable[231] = 231;
                identityTable[232] = 232;
                identityTable[233] = 233;
                identityTable[234] = 234;
                identityTable[235] = 235;
                identityTable[236] = 236;
                identityTable[237] = 237;
                identityTable[238] = 238;
                identityTable[239] = 239;
                identityTable[240] = 240;
                identityTable[241] = 241;
                identityTable[242] = 242;
                identityTable[243] = 243;
                identityTable[244] = 244;
                identityTable[245] = 245;
                identityTable[246] = 246;
                identityTable[247] = 247;
                identityTable[248] = 248;
                identityTable[249] = 249;
                identityTable[250] = 250;
                identityTable[251] = 251;
                identityTable[252] = 252;
                identityTable[253] = 253;
                identityTable[254] = 254;
                identityTable[255] = 255;
                workLong20 = 0u;
                workLong21 = 0u;
                workLong22 = 0u;
                workLong23 = 0u;
                MemStatus_0002C378 = 0u;
                workFlag25 = 50;
                workWord21 = 0;
                // Zeroes the last 8 bytes, 7280-7287, of working storage.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 7280, 0, 8);
                workWord22 = 0;
                returnCode = 0;
            }
        }
#region Framework: Cancel and end run handlers

        /// <summary>
        /// Only clears the first-time flag, so the next initialisation reloads every default. The
        /// storage itself is neither freed nor cleared here.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0) _MF_FIRST_TIME_1 = 0;
        }

        #endregion
        /// <summary>
        /// Allocates working storage without filling it. Defaults appear only once
        /// _MF_INITDAT_00000452 runs.
        /// </summary>
        public ADIS()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[7288];
        }

        /// <summary>
        /// Eleven caller parameters, each given as an array plus a start offset. Paragraphs index
        /// relative to that offset, for example param2Data[param2Offset + 7]. LayoutKind.Auto lets
        /// the runtime choose the field order.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] param1Data;
            public int param1Offset;
            public byte[] param2Data;
            public int param2Offset;
            public byte[] param3Data;
            public int param3Offset;
            public byte[] param4Data;
            public int param4Offset;
            public byte[] param5Data;
            public int param5Offset;
            public byte[] param6Data;
            public int param6Offset;
            public byte[] param7Data;
            public int param7Offset;
            public byte[] param8Data;
            public int param8Offset;
            public byte[] param9Data;
            public int param9Offset;
            public byte[] param10Data;
            public int param10Offset;
            public byte[] param11Data;
            public int param11Offset;
        }
    }
}
