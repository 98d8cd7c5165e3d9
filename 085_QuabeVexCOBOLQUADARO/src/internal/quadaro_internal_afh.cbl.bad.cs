/*
 * Wraps calls to GARDELIO.EXTFH with an optional logging hook that is switched on and off through
 * working storage. bk takes an opcode and an FCD block after working storage has been initialized
 * on the first entry since construction or cancel. With the hook off, bk forwards both straight to
 * EXTFH. With it on, bk first matches the opcode against 2-byte literals, logs selected open
 * requests with file name and FCD address, sets FCD byte 24 to 128, and then forwards.
 * quadaro_afh_activate and quadaro_afh_deactivate only change byte 0 of working storage, which bk
 * reads to choose the path. Every entry point returns extCallStatus.
 */
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace QuabeVex.COBOL.QUADARO.@internal
{
    #region Program quadaro_afh

    /// <summary>
    /// This is a wrapper around EXTFH to enable access hooks/
    /// </summary>
    [global::QuabeVex.COBOL.Info.CallableAttribute()]
    [global::QuabeVex.COBOL.Info.SettingsAttribute(49155,7172,0)]
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public class quadaro_afh : global::QuabeVex.COBOL.Program.IObjectControl
    {
        #region Region for fields

        #region Field extCallStatus - EXT-CALL-STATUS

        /// <summary>
        /// Status from the last EXTFH call made by bk, zeroed by first-time initialization.
        /// Activate and deactivate return it unchanged, so they report whatever the latest bk call
        /// got.
        /// </summary>
        internal global::System.Int64 extCallStatus = ((global::System.Int64)0);

        #endregion

        #region Field _MF_control

        /// <summary>
        /// Runtime object-control slot, exposed only through the _MF_CONTROL property that
        /// IObjectControl requires.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;

        #endregion

        #region Field _MF_CIPTR_1

        /// <summary>
        /// GARDELIO instance for the unhooked path, loaded by Control.Load on the first such call
        /// and reused afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

        #endregion

        #region Field _MF_CIPTR_2

        /// <summary>
        /// Kept apart from _MF_CIPTR_1 and filled the same lazy way, on the first call that takes
        /// the hooked path.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

        #endregion

        #region Field _MF_FIRST_TIME_1

        /// <summary>
        /// 0 until an entry point runs initialization, then 1; _MF_CANCEL sets it back to 0 so the
        /// next entry re-initializes working storage.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        #endregion

        /// <summary>
        /// Internal storage for WORKING-STORAGE items.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        #region Program constants

        /// <summary>
        /// Read-only literals: eight 2-byte opcode values at offsets 0 to 15 that the hooked path
        /// compares against, then 9 bytes at offset 16 that initialization copies in as the log
        /// label.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        #endregion

        #endregion

        #region Property for ObjectControl

        /// <summary>
        /// Used by the .Net infrastructure.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }

            set { _MF_control = value; }

        }

        #endregion

        #region Program Section

        #region Program section

        /// <summary>
        /// Body of quadaro_afh_deactivate: puts the flag in byte 0 back to 32, the value
        /// initialization gives it, so later bk calls skip logging.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1267_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Initializing Working Storage and Local Storage
            byte[] wsBlock = this._MF_WSBLOCK;

            // "MOVE" - file: quadaro_internal_afh.cbl:(312,13)
            wsBlock[0] = 32;

            // "EXIT" - file: quadaro_internal_afh.cbl:(312,25)
            return true;
        }

        #endregion

        #region Program section

        /// <summary>
        /// Body of quadaro_afh_activate: sets the flag byte to 121; any value other than 32 sends
        /// bk down the hooked path.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1267_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Initializing Working Storage and Local Storage
            byte[] wsBlock = this._MF_WSBLOCK;

            // "MOVE" - file: quadaro_internal_afh.cbl:(317,13)
            wsBlock[0] = 121;

            // "EXIT" - file: quadaro_internal_afh.cbl:(317,22)
            return true;
        }

        #endregion

        #region Program section

        /// <summary>
        /// Body of bk: reads the hook flag from byte 0 and works on the opcode and FCD that bk
        /// bound into _MF_LCDATA; filename is bound only inside the logging branches.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1267_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Initializing Working Storage and Local Storage
            byte[] wsBlock = this._MF_WSBLOCK;
            // One reference per logging branch; each stays default unless its own branch runs.
            global::QuabeVex.COBOL.Program.Reference nameRef_1 = default(global::QuabeVex.COBOL.Program.Reference);
            global::QuabeVex.COBOL.Program.Reference nameRef_2 = default(global::QuabeVex.COBOL.Program.Reference);
            global::QuabeVex.COBOL.Program.Reference nameRef_3 = default(global::QuabeVex.COBOL.Program.Reference);
            global::QuabeVex.COBOL.Program.Reference nameRef_4 = default(global::QuabeVex.COBOL.Program.Reference);
            global::QuabeVex.COBOL.Program.Reference nameRef_5 = default(global::QuabeVex.COBOL.Program.Reference);

            // Flag 32 means the hook is off: the call is forwarded with no opcode check, no
            // console output and no change to the FCD.
            if (wsBlock[0] == 32)
            {
                // If _MF_CIPTR_1 is null, loads GARDELIO and caches it there. It then passes the
                // opcode as a 2-byte reference and the FCD as a 216-byte reference at the caller's
                // offsets, and EXTFH's result becomes extCallStatus.
                this.extCallStatus = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(this._MF_CIPTR_1 == null ? this._MF_CIPTR_1 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this) : this._MF_CIPTR_1)).EXTFH(new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, 2, -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd, 216, -1744830464));
            }
            else
            {
                // "EVALUATE" - file: quadaro_internal_afh.cbl:(327,11)
                // "WHEN" - file: quadaro_internal_afh.cbl:(329,13)
                // Comparison Value(s) evaluated
                if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, _MF_LITBLOCK, 0, 2) == 0)
                {
                }
                // "WHEN" - file: quadaro_internal_afh.cbl:(332,13)
                // Comparison Value(s) evaluated
                else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, _MF_LITBLOCK, 2, 2) == 0)
                {
                    // "SET" - file: quadaro_internal_afh.cbl:(333,17)
                    nameRef_1 = global::QuabeVex.COBOL.Program.Reference.GetReference((global::System.Int64)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd + 168, 8), 0, this);
                    // The 8-byte unsigned value at FCD offset 168 is used as the file name's
                    // address; Reference.GetReference turns it into the byte array and index the
                    // name is printed from.
                    _MF_LCDATA._MF_LINK_filename = nameRef_1.Bytes;
                    _MF_LCDATA._MF_LNKO_filename = nameRef_1.Index;

                    // "EXHIBIT" - file: quadaro_internal_afh.cbl:(334,17)
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(wsBlock, 8, 9, this);
                    // Prints the 9-byte label that initialization copied to working storage offset
                    // 8, so every log line starts with it.
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" - open out on ");
                    // The name length is the big-endian 16-bit value at FCD offsets 54 and 55.
                    // Bytes 0 and 12 print 12 characters; bytes 1 and 2 print 256 + 2 = 258.
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_LCDATA._MF_LINK_filename, _MF_LCDATA._MF_LNKO_filename, (_MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 54] << 8) + _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 55], this);
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" -> FCD");
                    // Prints the 64-bit address of the FCD start in a 19-digit field.
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd, 0, this), 19, 0);
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" -> ");
                    // Only this branch also prints FCD byte 24, as a number of up to 3 digits. It
                    // does so before the byte is overwritten with 128, so the log shows the value
                    // the caller passed.
                    global::QuabeVex.COBOL.Program.ConsoleIO.WriteLine((int)_MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 24], 3, 0);

                    // "MOVE" - file: quadaro_internal_afh.cbl:(335,17)
                    _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 24] = 128;
                }
                // "WHEN" - file: quadaro_internal_afh.cbl:(337,13)
                // Comparison Value(s) evaluated
                else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, _MF_LITBLOCK, 4, 2) == 0)
                {
                    // "SET" - file: quadaro_internal_afh.cbl:(338,17)
                    nameRef_2 = global::QuabeVex.COBOL.Program.Reference.GetReference((global::System.Int64)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd + 168, 8), 0, this);
                    // Same name lookup as the first logging branch, reached for a different opcode
                    // literal.
                    _MF_LCDATA._MF_LINK_filename = nameRef_2.Bytes;
                    _MF_LCDATA._MF_LNKO_filename = nameRef_2.Index;

                    // "EXHIBIT" - file: quadaro_internal_afh.cbl:(339,17)
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(wsBlock, 8, 9, this);
                    // Unlike the first branch, this one ends the line after the FCD address and
                    // does not print byte 24.
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" - open io on ");
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_LCDATA._MF_LINK_filename, _MF_LCDATA._MF_LNKO_filename, (_MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 54] << 8) + _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 55], this);
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" -> FCD");
                    global::QuabeVex.COBOL.Program.ConsoleIO.WriteLine(global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd, 0, this), 19, 0);

                    // "MOVE" - file: quadaro_internal_afh.cbl:(341,17)
                    _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 24] = 128;
                }
                // "WHEN" - file: quadaro_internal_afh.cbl:(343,13)
                // Comparison Value(s) evaluated
                else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, _MF_LITBLOCK, 6, 2) == 0)
                {
                    // "SET" - file: quadaro_internal_afh.cbl:(344,17)
                    nameRef_3 = global::QuabeVex.COBOL.Program.Reference.GetReference((global::System.Int64)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd + 168, 8), 0, this);
                    // Each logging branch rebinds filename itself, so a name from an earlier call
                    // is never reused.
                    _MF_LCDATA._MF_LINK_filename = nameRef_3.Bytes;
                    _MF_LCDATA._MF_LNKO_filename = nameRef_3.Index;

                    // "EXHIBIT" - file: quadaro_internal_afh.cbl:(345,17)
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(wsBlock, 8, 9, this);
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" - open extend on ");
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_LCDATA._MF_LINK_filename, _MF_LCDATA._MF_LNKO_filename, (_MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 54] << 8) + _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 55], this);
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" -> FCD");
                    // The line ends here; byte 24 is then forced to 128, as in every other logging
                    // branch.
                    global::QuabeVex.COBOL.Program.ConsoleIO.WriteLine(global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd, 0, this), 19, 0);

                    // "MOVE" - file: quadaro_internal_afh.cbl:(346,17)
                    _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 24] = 128;
                }
                // "WHEN" - file: quadaro_internal_afh.cbl:(348,13)
                // Comparison Value(s) evaluated
                else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, _MF_LITBLOCK, 8, 2) == 0)
                {
                }
                // "WHEN" - file: quadaro_internal_afh.cbl:(351,13)
                // Comparison Value(s) evaluated
                else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, _MF_LITBLOCK, 10, 2) == 0)
                {
                    // "SET" - file: quadaro_internal_afh.cbl:(352,17)
                    nameRef_4 = global::QuabeVex.COBOL.Program.Reference.GetReference((global::System.Int64)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd + 168, 8), 0, this);
                    // Same lookup from FCD offset 168, for the opcode literal at offset 10.
                    _MF_LCDATA._MF_LINK_filename = nameRef_4.Bytes;
                    _MF_LCDATA._MF_LNKO_filename = nameRef_4.Index;

                    // "EXHIBIT" - file: quadaro_internal_afh.cbl:(353,17)
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(wsBlock, 8, 9, this);
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" - open output no rewind on ");
                    // Uses the same 16-bit length from FCD bytes 54 and 55, so a length of 0
                    // prints no name between the text and " -> FCD".
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_LCDATA._MF_LINK_filename, _MF_LCDATA._MF_LNKO_filename, (_MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 54] << 8) + _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 55], this);
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" -> FCD");
                    global::QuabeVex.COBOL.Program.ConsoleIO.WriteLine(global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd, 0, this), 19, 0);

                    // "MOVE" - file: quadaro_internal_afh.cbl:(354,17)
                    _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 24] = 128;
                }
                // "WHEN" - file: quadaro_internal_afh.cbl:(356,13)
                // Comparison Value(s) evaluated
                else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, _MF_LITBLOCK, 12, 2) == 0)
                {
                }
                // "WHEN" - file: quadaro_internal_afh.cbl:(359,13)
                // Comparison Value(s) evaluated
                else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, _MF_LITBLOCK, 14, 2) == 0)
                {
                    // "SET" - file: quadaro_internal_afh.cbl:(360,17)
                    nameRef_5 = global::QuabeVex.COBOL.Program.Reference.GetReference((global::System.Int64)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd + 168, 8), 0, this);
                    // Same lookup once more, for the opcode literal at offset 14.
                    _MF_LCDATA._MF_LINK_filename = nameRef_5.Bytes;
                    _MF_LCDATA._MF_LNKO_filename = nameRef_5.Index;

                    // "EXHIBIT" - file: quadaro_internal_afh.cbl:(361,17)
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(wsBlock, 8, 9, this);
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" - open output rf ");
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_LCDATA._MF_LINK_filename, _MF_LCDATA._MF_LNKO_filename, (_MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 54] << 8) + _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 55], this);
                    global::QuabeVex.COBOL.Program.ConsoleIO.Write(" -> FCD");
                    // As in the io, extend and no-rewind branches, the line ends after the address
                    // without showing byte 24.
                    global::QuabeVex.COBOL.Program.ConsoleIO.WriteLine(global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd, 0, this), 19, 0);

                    // "MOVE" - file: quadaro_internal_afh.cbl:(363,17)
                    _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA._MF_LNKO_fcd + 24] = 128;
                }
                // "WHEN" - file: quadaro_internal_afh.cbl:(365,13)
                // Comparison Value(s) evaluated
                else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, _MF_LITBLOCK, 14, 2) == 0)
                {
                }
                // "END-EVALUATE"

                // "CALL" - file: quadaro_internal_afh.cbl:(368,9)
                this.extCallStatus = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(this._MF_CIPTR_2 == null ? this._MF_CIPTR_2 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this) : this._MF_CIPTR_2)).EXTFH(new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_opcode, _MF_LCDATA._MF_LNKO_opcode, 2, -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA._MF_LNKO_fcd, 216, -1744830464));
            }
            // Always true; bk ignores it and returns extCallStatus, which both paths set from
            // EXTFH.
            return true;
        }

        #endregion

        #endregion

        #region Local Storage for program quadaro_afh

        /// <summary>
        /// Per-call view of bk's linkage items as byte-array and offset pairs. Every entry point
        /// starts from a default instance, so nothing here survives between calls.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// Caller's opcode buffer and the offset where its 2 bytes begin.
            /// </summary>
            public byte[] _MF_LINK_opcode;
            public int _MF_LNKO_opcode;

            /// <summary>
            /// Caller's FCD buffer and start offset. Relative to it, the code reads bytes 0 onward,
            /// 24, 54, 55 and 168 to 175, and writes byte 24.
            /// </summary>
            public byte[] _MF_LINK_fcd;
            public int _MF_LNKO_fcd;
            /// <summary>
            /// File name location, set only by the logging branches from the pointer at FCD offset
            /// 168.
            /// </summary>
            public byte[] _MF_LINK_filename;
            public int _MF_LNKO_filename;
        }
        #endregion

        #region Externalized attributes

        /// <summary>
        /// Main entry-point for module <c>quadaro_afh</c>.
        /// </summary>

        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public global::System.Int64 bk(global::QuabeVex.COBOL.Program.Reference opcode, global::QuabeVex.COBOL.Program.Reference e)
        {

            // Local Storage and WS-BLOCK initialization
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);

            // Declared before the try so the finally can hand it to ProgramExit.
            global::QuabeVex.COBOL.Program.RunUnitThread RunUnitThread_7172 = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Enters the run unit before working storage is touched; the matching ProgramExit
                // runs in the finally even if EXTFH throws.
                RunUnitThread_7172 = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Runs first-time initialization, so a first call to bk finds the hook off and the
                // status at 0.
                _MF_INITDAT_000004F3(ref _MF_LCDATA);

                // Binds the caller's opcode reference into local storage as bytes plus index; ed
                // is then reused for the FCD.
                global::QuabeVex.COBOL.Program.Reference ed = opcode;
                _MF_LCDATA._MF_LINK_opcode = ed.Bytes;
                _MF_LCDATA._MF_LNKO_opcode = ed.Index;
                ed = e;
                _MF_LCDATA._MF_LINK_fcd = ed.Bytes;
                _MF_LCDATA._MF_LNKO_fcd = ed.Index;
                // No file name until a logging branch resolves one.
                _MF_LCDATA._MF_LINK_filename = (global::System.Byte[])null;
                _MF_LCDATA._MF_LNKO_filename = 0;
                // The perform result is always true; the outcome that matters is extCallStatus.
                if (this._MF_PERFORM_1267_3(ref _MF_LCDATA))
                {

                }
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(RunUnitThread_7172);
            }

            // Read after ProgramExit; holds the status of the EXTFH call this bk made.
            return this.extCallStatus;
        }

        /// <summary>
        /// Entry-point for module <c>quadaro_afh</c>.
        /// </summary>

        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public global::System.Int64 quadaro_afh_activate()
        {

            // Local Storage and WS-BLOCK initialization
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);

            global::QuabeVex.COBOL.Program.RunUnitThread RunUnitThread_7172 = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                RunUnitThread_7172 = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Initialization has to come first, or a later first-time fill with 32 would
                // switch off the hook this call turns on.
                _MF_INITDAT_000004F3(ref _MF_LCDATA);

                // This entry point takes no linkage items, so all three references are cleared.
                _MF_LCDATA._MF_LINK_opcode = (global::System.Byte[])null;
                _MF_LCDATA._MF_LNKO_opcode = 0;
                _MF_LCDATA._MF_LINK_fcd = (global::System.Byte[])null;
                _MF_LCDATA._MF_LNKO_fcd = 0;
                _MF_LCDATA._MF_LINK_filename = (global::System.Byte[])null;
                _MF_LCDATA._MF_LNKO_filename = 0;
                // Sets the flag byte to 121 and makes no EXTFH call.
                if (this._MF_PERFORM_1267_2(ref _MF_LCDATA))
                {

                }
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(RunUnitThread_7172);
            }

            // Returns the status of the latest bk call, or 0 if none has run since initialization.
            return this.extCallStatus;
        }

        /// <summary>
        /// Entry-point for module <c>quadaro_afh</c>.
        /// </summary>

        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public global::System.Int64 quadaro_afh_deactivate()
        {

            // Local Storage and WS-BLOCK initialization
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);

            global::QuabeVex.COBOL.Program.RunUnitThread RunUnitThread_7172 = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                RunUnitThread_7172 = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // On a first call this already leaves the flag at 32; the step then writes 32
                // again.
                _MF_INITDAT_000004F3(ref _MF_LCDATA);

                _MF_LCDATA._MF_LINK_opcode = (global::System.Byte[])null;
                _MF_LCDATA._MF_LNKO_opcode = 0;
                _MF_LCDATA._MF_LINK_fcd = (global::System.Byte[])null;
                _MF_LCDATA._MF_LNKO_fcd = 0;
                _MF_LCDATA._MF_LINK_filename = (global::System.Byte[])null;
                _MF_LCDATA._MF_LNKO_filename = 0;
                // Turns the hook off without calling EXTFH.
                if (this._MF_PERFORM_1267_1(ref _MF_LCDATA))
                {

                }
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(RunUnitThread_7172);
            }

            // Like activate, reports the status left by the most recent bk call.
            return this.extCallStatus;
        }

        #endregion

        // ---------------------------------------------------------------------
        // Used to reset WORKING-STORAGE and LOCAL-STORAGE.
        // ---------------------------------------------------------------------
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_000004F3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Initializing Working Storage and Local Storage
            byte[] wsBlock = this._MF_WSBLOCK;

            // Clean for WS/LS is only performed the first time
            if (this._MF_FIRST_TIME_1 == 0)
            {
                // Marks initialization done, so later entries skip this block until _MF_CANCEL
                // clears the flag. The fill below then writes 32 to all 24 bytes, which leaves the
                // hook off, and copies the 9-byte label to offset 8.
                this._MF_FIRST_TIME_1 = 1;

                // "INITIALIZE" - file: quadaro_internal_afh.cbl:(302,3)
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wsBlock, 0, (byte)32, 24);

                // "MOVE" - file: quadaro_internal_afh.cbl:(303,9)
                wsBlock[0] = 32;

                // "MOVE" - file: quadaro_internal_afh.cbl:(305,3)
                byte[] lit; global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsBlock, 8, lit = _MF_LITBLOCK, 16, 9);
                // Resets the status, so entry points report 0 until bk makes an EXTFH call.
                this.extCallStatus = 0L;
            }
        }

        // ---------------------------------------------------------------------
        // CANCEL indicates that the next call to the same entrypoint should
        // be processed as if the data was never initialized. All Level-78
        // declarations are still set to their original values.
        // ---------------------------------------------------------------------
        /// <summary>
        /// Part of the .Net infrastructure.
        /// </summary>
        public void _MF_CANCEL()
        {
            // "CANCEL" - file: quadaro_internal_afh.cbl:(308,3)
            if (this._MF_FIRST_TIME_1 != 0)
            {
                // Only the flag changes here; working storage keeps its bytes until the next entry
                // refills them, which turns the hook off and zeroes extCallStatus.
                this._MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Program Constructor.
        /// </summary>
        public quadaro_afh()
        {
            // Zero makes the first entry point call run initialization.
            this._MF_FIRST_TIME_1 = 0;
            // 24 bytes: byte 0 is the hook flag and bytes 8 to 16 hold the log label; InitBlock
            // fills exactly this length.
            this._MF_WSBLOCK = new byte[24];
        }
    }

    #endregion

}

#pragma warning restore 1591
