/*
 * Parses and cross-checks an option string that names an input file, an output file, record-key
 * definitions and file settings, then reports the outcome as numbered console messages. ep binds
 * the caller's areas and passes control to 346_62. The parsing methods read one character at a
 * time into ws[902] through 346_20, which takes it from the command text at 11392 or, after an
 * '@', from a parameter file loaded into memory; 346_25 sends each option letter to a handler that
 * stores its values at fixed offsets in the shared working-storage array. 346_4 then checks the
 * stored options against each other, builds the output description at 10640 from the input one at
 * 10424, and reports a conflict by putting a message number at 12042 and calling 346_16 or 346_12.
 * Messages are fetched by number through the NLS message API, wrapped to 80 columns and written
 * out. 346_8 turns the final return code into result messages and counts, and 346_14 shows help
 * pages chosen by single keystrokes.
 */
namespace QuabeVex.COBOL.FileHandler
{
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 7172, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.CallableAttribute]
    public partial class rbldmain : QuabeVex.COBOL.Program.IObjectControl
    {
        private ushort lineLimit;
        private byte spareFlag;
        /// <summary>
        /// Length of the environment-variable name found by 346_21, counted from envNameStart up to
        /// the first directory separator, space or token end.
        /// </summary>
        private uint envNameLength;
        /// <summary>
        /// Length of the token at 9192 when 346_21 starts, which is also the 1-based position of
        /// its last character; 346_22 copies the token tail up to here.
        /// </summary>
        private uint pathEnd;
        /// <summary>
        /// 1-based position in the token at 9192 where 346_21's name scan stopped; the tail that
        /// 346_22 copies after the variable's value starts at this character.
        /// </summary>
        private uint scanPosition;
        /// <summary>
        /// 1-based position where the variable name starts in the token: 2 after a single '$', 3
        /// after the two-character opening literal at 388.
        /// </summary>
        private uint envNameStart;
        /// <summary>
        /// Length of the variable's value at ws[24] once trailing spaces are dropped, counted down
        /// from 256; it is 0 when the value is empty or all spaces.
        /// </summary>
        private uint envValueLength;
        /// <summary>
        /// Length of the token rebuilt by 346_22; that many bytes are copied back to 9192 and the
        /// same number is stored at 800-801.
        /// </summary>
        private uint expandedLength;
        /// <summary>
        /// 1 when the variable reference opened with the two-character literal at 388 rather than a
        /// single '$'; it decides which literal-366 characters 346_22 adds and which length formula
        /// it uses.
        /// </summary>
        private byte bracketedName;
        /// <summary>
        /// Output-name length after 346_17 put the Z directory in front; 346_4 and 346_60 treat
        /// nonzero as an output name being present, which changes which options are allowed.
        /// </summary>
        private ushort newNameLength;
        /// <summary>
        /// Output format code. 255 counts as not given, and 346_4 then picks 2 or 1 from the L
        /// letters. The second value of O and O's two-letter forms set it, and 346_4 forces 2 for
        /// output types 15 and 16.
        /// </summary>
        private byte outputFormat;
        /// <summary>
        /// Output file type code from T through 346_55's table. 255 counts as not given, so 346_4
        /// copies the input type instead; an L whose second letter is '9' sets 9.
        /// </summary>
        private byte outputFileType;
        /// <summary>
        /// Becomes 1 when S named a file type rather than a strategy word; 346_4 then compares
        /// inputFileType with the type recorded in the input description.
        /// </summary>
        private byte inputTypeGiven;
        /// <summary>
        /// Input file type code from S through 346_55; 346_4 checks it against ws[977] and may
        /// adopt it for a rebuild.
        /// </summary>
        private byte inputFileType;
        /// <summary>
        /// Set to 1 by a D flag in any key component (346_53); with the L letters at literal 117
        /// this produces message literal 123 in 346_4.
        /// </summary>
        private byte duplicatesAllowed;
        private int spareCount;
        /// <summary>
        /// When 1, 346_43 upper-cases each character as it stores a word. 346_9 sets it to 1 after
        /// reading a file-name token, and to 0 first when ws[10226] is 128.
        /// </summary>
        private byte CONVERTCASE_00028C4A;
        /// <summary>
        /// Flags passed by reference to CBL_FILENAME_CONVERT; 346_9 puts 8 here before every call.
        /// </summary>
        private byte convertFlags;
        /// <summary>
        /// Bytes left in the current source after the read position: 600 minus the command-text
        /// position, or the parameter-file size minus its position.
        /// </summary>
        private uint remainingLength;
        /// <summary>
        /// Number of delimiter characters given to CBL_FILENAME_CONVERT: 3 from the literal at 380
        /// or 5 from the literal at 383.
        /// </summary>
        private uint delimiterLength;
        /// <summary>
        /// Lowest column the wrap scan in 346_66 may stop at. It is 1 for the first printed line
        /// and 0 afterwards, so only later lines can fall through to a hard cut at column 80.
        /// </summary>
        private ushort wrapStart;
        /// <summary>
        /// Number of characters 346_67 writes from the message buffer at 12112.
        /// </summary>
        private ushort printLength;
        /// <summary>
        /// 1 after 346_64 has put message text in the buffer. 0 when 12042 held the literal at 32,
        /// so 346_66 prints nothing.
        /// </summary>
        private byte messageReady;
        /// <summary>
        /// 1 makes 346_67 end its output with a line break. 0 lets the next output continue on the
        /// same line, which 346_61 and 346_8 use to put a prefix or a count after a message.
        /// </summary>
        private byte lineFeed;
        /// <summary>
        /// Message number that 346_61 holds aside while it prints the literal-168 message in front
        /// of it.
        /// </summary>
        private ushort savedMessage;
        /// <summary>
        /// Severity set just before 346_62 is called with 196608: 2 from 346_16 and 1 from 346_12.
        /// </summary>
        private ushort errorLevel;
        /// <summary>
        /// Set to 1 by the K sub-options r and v; while it is 1, 346_4 skips comparing the key end
        /// with the minimum record length.
        /// </summary>
        private byte lengthCheckSkipped;
        /// <summary>
        /// When 1 and the input and output types differ, 346_4 trims the output maximum record
        /// length for input types 15 and 16.
        /// </summary>
        private byte rbaKeyed;
        /// <summary>
        /// Result of the latest runtime call and the value ep returns. 346_8 reads it as the
        /// outcome status, and 346_9 takes CBL_FILENAME_CONVERT's result in it as the name length.
        /// </summary>
        internal int returnCode;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get
            {
                return this._MF_control;
            }

            set
            {
                this._MF_control = value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_60(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if (ws[905] == 1)
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 95, 2);
            }
            else
            {
                if (ws[10357] == 1)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 97, 2);
                }
                else
                {
                    if (255 != this.outputFormat)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 99, 2);
                    }
                    else
                    {
                        // Convert mode without an output name quietly becomes the literal-101
                        // mode, with no message set.
                        if (this.modeConvert())
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 101, 2);
                        }
                        else
                        {
                            if (this.modeNotSet())
                            {
                                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 103, 2);
                            }
                        }
                    }
                }
            }

            // The if-else chain above sets at most one message. If none was set, 12042 still
            // equals the literal at 32 and the result is false without calling 346_16; otherwise
            // the result is whatever 346_16 returns.
            if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12042, _MF_LITBLOCK, 32, 2) == 0) || (this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == false)))
            {
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_63(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 105, 2);
            this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
            // A status whose first character is '9' is written as that character, then the
            // character at 944, then the second byte as a three-digit number instead of as a
            // character; any other status is written as its two characters.
            if (ws[898] == 57)
            {
                QuabeVex.COBOL.Program.ConsoleIO.Write(ws, 898, 1, this);
                QuabeVex.COBOL.Program.ConsoleIO.Write(ws, 944, 1, this);
                QuabeVex.COBOL.Program.ConsoleIO.Write((int)ws[899], 3, 0);
            }
            else
            {
                QuabeVex.COBOL.Program.ConsoleIO.Write(ws, 898, 2, this);
            }

            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 32, 2);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_59(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            // 800-801 and 802-803 hold the segment lengths for the input and output names; both
            // start from the literal at 32, so a name without the leading literal keeps that
            // value.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 800, _MF_LITBLOCK, 32, 2);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 802, _MF_LITBLOCK, 32, 2);
            int length;
            // The input segment length starts from the literal at 107 and grows while the
            // character at that position is not a space, '/' or '\'. It is then cut back by one,
            // so it counts only the characters before the stop.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9448, _MF_LITBLOCK, 3, 2, 2) == 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 800, _MF_LITBLOCK, 107, 2);
                while (ws[9448 + ((ws[800] << 8) + ws[801]) - 1] != 32)
                {
                    if (ws[9448 + ((ws[800] << 8) + ws[801]) - 1] == 47)
                    {
                        break;
                    }

                    if (ws[9448 + ((ws[800] << 8) + ws[801]) - 1] == 92)
                    {
                        break;
                    }

                    length = (ws[800] << 8) + ws[801] + 1;
                    ws[801] = unchecked((byte)length);
                    ws[800] = unchecked((byte)(length >> 8));
                }

                length = (ws[800] << 8) + ws[801] - 1;
                ws[801] = unchecked((byte)length);
                ws[800] = unchecked((byte)(length >> 8));
            }

            // The same measurement for the output name at 9706, stored in 802-803.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9706, _MF_LITBLOCK, 3, 2, 2) == 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 802, _MF_LITBLOCK, 107, 2);
                while (ws[9706 + ((ws[802] << 8) + ws[803]) - 1] != 32)
                {
                    if (ws[9706 + ((ws[802] << 8) + ws[803]) - 1] == 47)
                    {
                        break;
                    }

                    if (ws[9706 + ((ws[802] << 8) + ws[803]) - 1] == 92)
                    {
                        break;
                    }

                    length = (ws[802] << 8) + ws[803] + 1;
                    ws[803] = unchecked((byte)length);
                    ws[802] = unchecked((byte)(length >> 8));
                }

                length = (ws[802] << 8) + ws[803] - 1;
                ws[803] = unchecked((byte)length);
                ws[802] = unchecked((byte)(length >> 8));
            }

            // Both segments are upper-cased in place by CBL_TOUPPER, so the stored names
            // themselves change, before they are compared with their own lengths.
            if ((((ws[800] << 8) + ws[801]) != 0) || (((ws[802] << 8) + ws[803]) != 0))
            {
                this.returnCode = QuabeVex.COBOL.Runtime.CharAPI.CBL_TOUPPER(new QuabeVex.COBOL.Program.Reference(ws, 9448, 256, -1744830464), ((uint)ws[800] << 8) + ws[801]);
                this.returnCode = QuabeVex.COBOL.Runtime.CharAPI.CBL_TOUPPER(new QuabeVex.COBOL.Program.Reference(ws, 9706, 256, -1744830464), ((uint)ws[802] << 8) + ws[803]);
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9448, ws, 9706, ((ws[800] << 8) + ws[801]), ((ws[802] << 8) + ws[803])) != 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 109, 2);
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            // N (ws[903]) needs a mode and no output name. With neither problem and a mode other
            // than check, it selects the mode code at literal 115 (the one modeSkip tests) and
            // clears the byte 10373 that E, P and V raise.
            if ((ws[903] != 0))
            {
                if ((this.modeNotSet() == true))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 111, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else
                {
                    if ((0 != this.newNameLength))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 113, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if ((this.modeCheck() == false))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 115, 2);
                            ws[10373] = 0;
                        }
                    }
                }
            }

            int value;
            // R's first record form goes into the input description when 10429 is not 2 and 10432
            // is 0, when no mode is set, or when the input maximum at 10520 still equals the
            // literal at 34. An R maximum of 0 leaves the description untouched.
            if (((ws[10429] != 2) && (ws[10432] == 0)) || ((this.modeNotSet() == true) || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10520, _MF_LITBLOCK, 34, 4) == 0)))
            {
                if (((ws[913] << 8) + ws[914]) != 0)
                {
                    ws[10432] = ws[912];
                    // The 16-bit R values are widened into 32-bit big-endian fields; a minimum of
                    // 300 becomes the bytes 0,0,1,44 at 10516-10519.
                    value = ((ws[915] << 8) + ws[916]);
                    ws[10519] = unchecked((byte)value);
                    ws[10518] = unchecked((byte)(value >> 8));
                    ws[10517] = unchecked((byte)(value >> 16));
                    ws[10516] = unchecked((byte)(value >> 24));
                    value = ((ws[913] << 8) + ws[914]);
                    ws[10523] = unchecked((byte)value);
                    ws[10522] = unchecked((byte)(value >> 8));
                    ws[10521] = unchecked((byte)(value >> 16));
                    ws[10520] = unchecked((byte)(value >> 24));
                }
            }

            byte[] digits;
            // L's two letters at 922-923 are checked only when they are not all the literal-2
            // character. The first pair of letters (literal 117) and the second (literal 125) each
            // fix 10429 and the output format and switch convert mode to a narrower mode code.
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(ws, 922, _MF_LITBLOCK, 2, 2, 1) != 0))
            {
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 922, _MF_LITBLOCK, 117, 2) == 0))
                {
                    // 346_59 compares the name prefixes before the mode is changed.
                    this.@_MF_PERFORM_346_59(ref _MF_LCDATA);
                    if ((this.modeConvert() == true))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 64, 2);
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 103, 2);
                    }

                    // 255 in 10429 means O gave no value, so it becomes 1 here (2 in the
                    // literal-125 branch); any other value conflicts with the letters and sets
                    // message literal 119.
                    if ((ws[10429] == 255))
                    {
                        ws[10429] = 1;
                    }

                    if ((ws[10429] != 1))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 119, 2);
                    }

                    // The same pattern for the output format: an unset format becomes 2, and any
                    // other value sets message literal 121.
                    if ((255 == this.outputFormat))
                    {
                        this.outputFormat = 2;
                    }

                    if ((2 != this.outputFormat))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 121, 2);
                    }

                    // For the literal-117 letters, a key count at 1198-1199 other than the literal
                    // at 88, or a duplicates flag from 346_53, sets message literal 123.
                    if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 1198, _MF_LITBLOCK, 88, 2) != 0) || (1 == this.duplicatesAllowed)))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 123, 2);
                    }
                }
                else
                {
                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 922, _MF_LITBLOCK, 125, 2) == 0))
                    {
                        this.@_MF_PERFORM_346_59(ref _MF_LCDATA);
                        if ((this.modeConvert() == true))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 127, 2);
                        }
                        else
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 103, 2);
                        }

                        if ((ws[10429] == 255))
                        {
                            ws[10429] = 2;
                        }

                        if ((ws[10429] != 2))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 119, 2);
                        }

                        if ((255 == this.outputFormat))
                        {
                            this.outputFormat = 1;
                        }

                        if ((1 != this.outputFormat))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 121, 2);
                        }

                        if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 1198, _MF_LITBLOCK, 88, 2) != 0))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 123, 2);
                        }
                    }
                }

                // A first letter 'R' conflicts with an S type. A '9' needs the S type, taken mod
                // 100 and written as two display digits, to match the literal at 129 (the same
                // literal 346_55 maps to code 9); if S gave no type, type 9 is set. An S type of
                // 109, for example, is written as "09".
                if ((ws[922] == 82))
                {
                    if ((1 == this.inputTypeGiven))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 119, 2);
                    }
                }
                else
                {
                    if ((ws[922] == 57))
                    {
                        if ((1 == this.inputTypeGiven))
                        {
                            digits = new byte[2];
                            QuabeVex.COBOL.Program.Display.Store32bitUU(((System.UInt32)(this.inputFileType % 100)), digits, 0, 2);
                            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(digits, 0, _MF_LITBLOCK, 129, 2, 3) != 0))
                            {
                                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 119, 2);
                            }
                        }
                        else
                        {
                            this.inputFileType = 9;
                        }
                    }
                }

                // The same rules for the second letter, checked against the T type (905,
                // outputFileType).
                if ((ws[923] == 82))
                {
                    if ((ws[905] == 1))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 121, 2);
                    }
                }
                else
                {
                    if ((ws[923] == 57))
                    {
                        if ((ws[905] == 1))
                        {
                            digits = new byte[2];
                            QuabeVex.COBOL.Program.Display.Store32bitUU(((System.UInt32)(this.outputFileType % 100)), digits, 0, 2);
                            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(digits, 0, _MF_LITBLOCK, 129, 2, 3) != 0))
                            {
                                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 121, 2);
                            }
                        }
                        else
                        {
                            this.outputFileType = 9;
                        }
                    }
                }

                // Only the last message set in the L block reaches 346_16; earlier numbers have
                // been overwritten.
                if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12042, _MF_LITBLOCK, 32, 2) != 0) && (this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true)))
                {
                    return true;
                }
            }

            // Strategy 1 with keys defined (1198-1199 not equal to the literal at 32) becomes
            // strategy 2.
            if (((this.strategyOne() == true) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 1198, _MF_LITBLOCK, 32, 2) != 0)))
            {
                ws[10393] = 2;
            }

            // 346_60 is evaluated only when newNameLength is 0. If it returns true, every
            // remaining check is skipped and the method returns true at its end.
            if (((0 != this.newNameLength) || (this.@_MF_PERFORM_346_60(ref _MF_LCDATA) == false)))
            {
                // Clears any message left by 346_60, so the checks below start with none pending.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 32, 2);
                // Output types 15 and 16 force format 2 without a message; otherwise format 2
                // needs at least one key (message literal 132).
                if (((15 == this.outputFileType) || (16 == this.outputFileType)))
                {
                    this.outputFormat = 2;
                }
                else
                {
                    if (((2 == this.outputFormat) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 1198, _MF_LITBLOCK, 32, 2) == 0)))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 132, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }
                }

                // 10429 still 255 means no O value and nothing else supplied one, which gives
                // message literal 134.
                if ((ws[10429] == 255))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 134, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                // In rebuild mode the input type must not be 5, 10429 must be 2 and keys must
                // exist. An X value produces only a printed warning, and then X is cleared.
                if ((this.modeRebuild() == true))
                {
                    if ((5 == this.inputFileType))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 136, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    if ((ws[10429] != 2))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 138, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 1198, _MF_LITBLOCK, 32, 2) == 0))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 132, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    // 346_61 prints the warning and returns, so checking goes on; clearing 10484
                    // keeps X out of the output-name check further down.
                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10484, _MF_LITBLOCK, 32, 2) != 0))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 140, 2);
                        this.@_MF_PERFORM_346_61(ref _MF_LCDATA);
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10484, _MF_LITBLOCK, 32, 2);
                    }

                    // ws[12394] is 1 when K gave key components without an a, r or v sub-option.
                    // The address of the key block built by 346_52 is stored inside the input
                    // description at 10608.
                    if ((ws[12394] == 1))
                    {
                        QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.keyBlockBytes, _MF_LCDATA.keyBlockIndex, 0, this), ws, 10608);
                    }
                }
                else
                {
                    // Strategy 3 rejects organisation 3 without a maximum length. Keys and an X
                    // value produce only warnings, and X is then cleared.
                    if ((this.strategyThree() == true))
                    {
                        if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10520, _MF_LITBLOCK, 34, 4) == 0) && (ws[10429] == 3)))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 142, 2);
                            if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                            {
                                return true;
                            }
                        }

                        if ((((ws[1198] << 8) + ws[1199]) > 0))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 144, 2);
                            this.@_MF_PERFORM_346_61(ref _MF_LCDATA);
                        }

                        if ((((ws[10484] << 8) + ws[10485]) > 0))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 146, 2);
                            this.@_MF_PERFORM_346_61(ref _MF_LCDATA);
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10484, _MF_LITBLOCK, 32, 2);
                        }
                    }
                    else
                    {
                        // Strategy 4 needs 10429 to be 2 (message literal 148) and at least one
                        // key (message literal 150).
                        if ((this.strategyFour() == true))
                        {
                            if ((ws[10429] != 2))
                            {
                                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 148, 2);
                                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                                {
                                    return true;
                                }
                            }

                            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 1198, _MF_LITBLOCK, 32, 2) == 0))
                            {
                                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 150, 2);
                                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

                // 812 holds the highest offset plus length over all key components. Keys ending at
                // 120 with a minimum record length of 100 give message literal 152, unless a
                // minimum equal to the literal at 34 means none was set.
                if ((1 != this.lengthCheckSkipped))
                {
                    if (((QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 812, 4) > (uint)((((((ws[10516] << 8) + ws[10517]) << 8) + ws[10518]) << 8) + ws[10519])) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10516, _MF_LITBLOCK, 34, 4) != 0)))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 152, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    this.lengthCheckSkipped = 0;
                }

                // With 10391 set, no R option (10363 is 0) and a mode chosen, the message depends
                // on 10429: literal 154 for 0 and literal 156 otherwise.
                if ((((ws[10391] != 0) && (ws[10363] == 0)) && (this.modeNotSet() != true)))
                {
                    if ((ws[10429] == 0))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 154, 2);
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 156, 2);
                    }

                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                // Unlike the minimum check, the maximum check is never skipped by
                // lengthCheckSkipped.
                if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 812, 4) > (uint)((((((ws[10520] << 8) + ws[10521]) << 8) + ws[10522]) << 8) + ws[10523])))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 152, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                // ws[977] sits at offset 9 of the copy 346_7 made at 968, the same offset as the
                // type byte 10433 in the input description.
                if (((1 == this.inputTypeGiven) && (ws[977] != this.inputFileType)))
                {
                    // A rebuild of a file whose recorded type is 0 adopts an S type of 1, 3 or 4
                    // in both the copy and the live description instead of failing.
                    if (((this.modeRebuild() == true) && (ws[977] == 0)) && ((1 == this.inputFileType) || (3 == this.inputFileType) || (4 == this.inputFileType)))
                    {
                        ws[977] = this.inputFileType;
                        ws[10433] = this.inputFileType;
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 158, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }
                }

                // Rebuild or convert of types 1, 2 or 4 with no maximum length is reported through
                // 346_12, at level 1 rather than 2.
                if (((this.modeRebuild() == true) || (this.modeConvert() == true)))
                {
                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10520, _MF_LITBLOCK, 34, 4) == 0))
                    {
                        if (((1 == this.inputFileType) || ((2 == this.inputFileType) || (4 == this.inputFileType))))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 160, 2);
                            if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                            {
                                return true;
                            }
                        }
                    }
                }

                // Check mode needs 10429 to be 2 and otherwise reports message literal 162 at
                // level 1.
                if ((this.modeCheck() == true))
                {
                    if ((ws[10429] != 2))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 162, 2);
                        if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }
                }

                // Puts the literal at 88 into the message parameter at 12040 before the early exit
                // and before the later reports.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12040, _MF_LITBLOCK, 88, 2);
                if ((((ws[10429] == 2) && (this.modeNotSet() == false) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 1198, _MF_LITBLOCK, 32, 2) == 0) && (ws[12394] == 0)) && (ws[10396] == 0)))
                {
                    if (((this.modeCheck() == false) || ((this.modeCheck() == true) && (ws[10362] == 1))))
                    {
                        // 346_62 is tried with 0 and, if that returns false, again with 262144;
                        // the method returns true either way.
                        if ((this.@_MF_PERFORM_346_62(0, ref _MF_LCDATA) == false))
                        {
                            this.@_MF_PERFORM_346_62(262144, ref _MF_LCDATA);
                        }

                        return true;
                    }
                }

                // The output description starts as a full 216-byte copy of the input description,
                // and the lines below overwrite single fields of it.
                System.Buffer.BlockCopy(ws, 10424, ws, 10640, 216);
                // A second R form (917-921) sets the output record form, minimum and maximum,
                // widening the 16-bit values into 32-bit big-endian fields.
                if ((((ws[918] << 8) + ws[919]) != 0))
                {
                    ws[10648] = ws[917];
                    value = ((ws[920] << 8) + ws[921]);
                    ws[10735] = unchecked((byte)value);
                    ws[10734] = unchecked((byte)(value >> 8));
                    ws[10733] = unchecked((byte)(value >> 16));
                    ws[10732] = unchecked((byte)(value >> 24));
                    value = ((ws[918] << 8) + ws[919]);
                    ws[10739] = unchecked((byte)value);
                    ws[10738] = unchecked((byte)(value >> 8));
                    ws[10737] = unchecked((byte)(value >> 16));
                    ws[10736] = unchecked((byte)(value >> 24));
                }

                // The remaining output fields apply only when an output name exists: its length
                // goes to 10694-10695 and its address (the name at 9706) to 10808.
                if ((0 != this.newNameLength))
                {
                    value = this.newNameLength;
                    ws[10695] = unchecked((byte)value);
                    ws[10694] = unchecked((byte)(value >> 8));
                    QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(ws, 9706, 0, this), ws, 10808);
                    if ((255 != this.outputFormat))
                    {
                        ws[10645] = this.outputFormat;
                    }

                    // A format other than 2 clears the output type to 0 before it is copied, so a
                    // T type survives only with format 2 or with no format given.
                    if (((2 != this.outputFormat) && (255 != this.outputFormat)))
                    {
                        this.outputFileType = 0;
                    }

                    // An unset T type (255) leaves the output with the input's type from 10433.
                    if ((255 != this.outputFileType))
                    {
                        ws[10649] = this.outputFileType;
                    }
                    else
                    {
                        ws[10649] = ws[10433];
                    }

                    // A CD value (10358) is copied into the output description when CD was given.
                    if ((ws[10357] == 1))
                    {
                        ws[10652] = ws[10358];
                    }

                    // With a plain K block the same key-block address also goes into the output
                    // description at 10824, which 346_5 reads back.
                    if ((ws[12394] == 1))
                    {
                        QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.keyBlockBytes, _MF_LCDATA.keyBlockIndex, 0, this), ws, 10824);
                    }

                    // With 10429 at 2, X must be below the key count: X 3 with 3 keys is rejected
                    // with message literal 136.
                    if (((ws[10429] == 2) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10484, _MF_LITBLOCK, 32, 2) != 0) && (((ws[10484] << 8) + ws[10485]) >= ((ws[1198] << 8) + ws[1199]))))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 136, 2);
                        if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }
                }

                // When the input and output types differ and rbaKeyed is 1, input types 15 and 16
                // lose 4 or 8 bytes from the output maximum length.
                if ((ws[10433] != ws[10649]) && (1 == this.rbaKeyed))
                {
                    // Without a K block, 1000 zero bytes are allocated through 346_54 and their
                    // address is stored at 10824 as the output key block.
                    if (((ws[10433] == 15) || (ws[10433] == 16)))
                    {
                        if ((ws[12394] == 0))
                        {
                            QuabeVex.COBOL.Program.Comp5.Store32bit(1000, ws, 840);
                            QuabeVex.COBOL.Program.Comp5.Store32bit(1000, ws, 10264);
                            this.@_MF_PERFORM_346_54(ref _MF_LCDATA);
                            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 10256, 8), ws, 10824);
                            QuabeVex.COBOL.Program.Reference block;
                            block = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 10256, 8), 0, this);
                            _MF_LCDATA.keyBlockBytes = block.Bytes;
                            _MF_LCDATA.keyBlockIndex = block.Index;
                            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.keyBlockBytes, _MF_LCDATA.keyBlockIndex, (byte)0, 1000);
                        }
                    }

                    if ((ws[10433] == 15))
                    {
                        // An output maximum of 104 becomes 100 for input type 15 and 96 for type
                        // 16.
                        value = (((((((ws[10736] << 8) + ws[10737]) << 8) + ws[10738]) << 8) + ws[10739]) - 4);
                        ws[10739] = unchecked((byte)value);
                        ws[10738] = unchecked((byte)(value >> 8));
                        ws[10737] = unchecked((byte)(value >> 16));
                        ws[10736] = unchecked((byte)(value >> 24));
                    }

                    if ((ws[10433] == 16))
                    {
                        value = (((((((ws[10736] << 8) + ws[10737]) << 8) + ws[10738]) << 8) + ws[10739]) - 8);
                        ws[10739] = unchecked((byte)value);
                        ws[10738] = unchecked((byte)(value >> 8));
                        ws[10737] = unchecked((byte)(value >> 16));
                        ws[10736] = unchecked((byte)(value >> 24));
                    }
                }

                // When K added or removed keys (10395 above 1), defining more than one key (848
                // above 1) is rejected.
                if (((ws[10395] > 1) && (QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 848, 4) > 1u)))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 164, 2);
                    if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                // Q (10379) cannot be combined with input types 8, 9 or 16.
                if ((ws[10379] == 1))
                {
                    if (((ws[10433] == 8) || ((ws[10433] == 9) || (ws[10433] == 16))))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 166, 2);
                        if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12040, _MF_LITBLOCK, 101, 2);
            this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12040, _MF_LITBLOCK, 88, 2);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_61(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((ws[10362] == 0))
            {
                this.lineFeed = 0;
                // The pending number is held in savedMessage while 12042 carries the prefix
                // message, then written back big-endian for the second print.
                this.savedMessage = ((System.UInt16)(((uint)ws[12042] << 8) + ws[12043]));
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 168, 2);
                this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
                int message;
                message = this.savedMessage;
                ws[12043] = unchecked((byte)message);
                ws[12042] = unchecked((byte)(message >> 8));
                this.lineFeed = 1;
                this.@_MF_PERFORM_346_19(ref _MF_LCDATA);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Reference block;
            block = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 10824, 8), 0, this);
            _MF_LCDATA.keyBlockBytes = block.Bytes;
            _MF_LCDATA.keyBlockIndex = block.Index;
            // The block has the layout 346_52 builds: a 14-byte header followed by the first
            // 16-byte key descriptor at offset 14. Bytes 2-3 of the descriptor (10290-10291) give
            // the offset of that key's first 10-byte component.
            System.Buffer.BlockCopy(_MF_LCDATA.keyBlockBytes, _MF_LCDATA.keyBlockIndex, ws, 10272, 14);
            System.Buffer.BlockCopy(_MF_LCDATA.keyBlockBytes, _MF_LCDATA.keyBlockIndex + 14, ws, 10288, 16);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((ws[10290] << 8) + ws[10291]), ws, 840);
            System.Buffer.BlockCopy(_MF_LCDATA.keyBlockBytes, _MF_LCDATA.keyBlockIndex + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4), ws, 10304, 10);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((ws[10290] << 8) + ws[10291]), ws, 840);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 856, _MF_LITBLOCK, 34, 4);
            System.UInt32 count;
            // The descriptor's first two bytes count its components, as 346_52 keeps them at
            // 10320-10321.
            count = ((((System.UInt32)ws[10288]) << 8) + ws[10289]);
            while (true)
            {
                if ((count == 0u))
                {
                    break;
                }

                System.Buffer.BlockCopy(_MF_LCDATA.keyBlockBytes, _MF_LCDATA.keyBlockIndex + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4), ws, 10304, 10);
                // Bytes 6-9 of each component (10310-10313) hold its length. Components of 10 and
                // 6 bytes add up to 16 at 856.
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 856, 4) + (((((((ws[10310] << 8) + ws[10311]) << 8) + ws[10312]) << 8) + ws[10313]))), ws, 856);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4) + 10), ws, 840);
                count--;
            }

            // A first key longer than 4080 bytes in total is rejected at level 1; components of
            // 4000 and 100 bytes sum to 4100 and fail.
            if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 856, 4) > 4080u))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 170, 2);
                if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            // Output type 9 also limits the maximum record length to 4080, forbids record form 1
            // and forbids a CD value.
            if ((ws[10649] == 9))
            {
                if (((uint)((((((ws[10736] << 8) + ws[10737]) << 8) + ws[10738]) << 8) + ws[10739]) > 4080u))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 172, 2);
                    if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                if ((ws[10648] == 1))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 174, 2);
                    if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                // A key added (10395 2) comes beside the file's own; an ESDS's new file without
                // -K has none (346_4 dropped the RBA, its key).
                if ((((ws[10278] << 8) + ws[10279]) + (ws[10395] == 2 ? 1 : 0) != 1))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 176, 2);
                    if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                // Bit 64 of descriptor byte 4 is the flag 346_53 adds for a D component, so type 9
                // rejects a first key that allows duplicates.
                if ((64 == (ws[10292] & 64)))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 178, 2);
                    if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                if ((ws[10652] != 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 180, 2);
                    if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12048, _MF_LITBLOCK, 88, 2);
            this.@_MF_PERFORM_346_66(ref _MF_LCDATA);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9448, _MF_LITBLOCK, 3, 2, 2) != 0) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9706, _MF_LITBLOCK, 3, 2, 2) != 0))
            {
                // Each length is found by trimming trailing spaces from 256 downward; the
                // directory length goes to 10220, the input length to 9704 and the output length
                // to 9962.
                QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)(256)), ws, 10220);
                while (ws[9964 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2) - 1] == 32)
                {
                    QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)(((System.Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2)) + -1)), ws, 10220);
                }

                QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)(256)), ws, 9704);
                while (ws[9448 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9704, 2) - 1] == 32)
                {
                    QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)(((System.Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9704, 2)) + -1)), ws, 9704);
                }

                QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)(256)), ws, 9962);
                while (ws[9706 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9962, 2) - 1] == 32)
                {
                    QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)(((System.Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9962, 2)) + -1)), ws, 9962);
                }

                // The name is moved through the scratch area at 9192 because its new place
                // overlaps the old one. With a 4-byte directory and a 6-byte name, the directory
                // goes at offsets 2-5, the separator at 6 and the name at 7-12.
                System.Buffer.BlockCopy(ws, 9448, ws, 9192, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9704, 2));
                System.Buffer.BlockCopy(ws, 9192, ws, 9448 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2) + 4 - 1, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9704, 2));
                System.Buffer.BlockCopy(ws, 12584, ws, 9448 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2) + 3 - 1, 1);
                System.Buffer.BlockCopy(ws, 9964, ws, 9448 + 2, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2));
                System.Buffer.BlockCopy(_MF_LITBLOCK, 3, ws, 9448, 2);
                // The new length is name plus directory plus 3, 13 in that example, and it is also
                // stored big-endian at 10478-10479.
                QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)((QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9704, 2) + QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2)))), ws, 9704);
                QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)(((System.Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9704, 2)) + 3)), ws, 9704);
                int length;
                length = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9704, 2);
                ws[10479] = unchecked((byte)length);
                ws[10478] = unchecked((byte)(length >> 8));
                // An empty output name stays empty, and newNameLength then keeps its earlier
                // value.
                if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9962, 2) != 0u))
                {
                    System.Buffer.BlockCopy(ws, 9706, ws, 9192, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9962, 2));
                    System.Buffer.BlockCopy(ws, 9192, ws, 9706 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2) + 4 - 1, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9962, 2));
                    System.Buffer.BlockCopy(ws, 12584, ws, 9706 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2) + 3 - 1, 1);
                    System.Buffer.BlockCopy(ws, 9964, ws, 9706 + 2, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2));
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 3, ws, 9706, 2);
                    QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)((QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9962, 2) + QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10220, 2)))), ws, 9962);
                    QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)(((System.Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9962, 2)) + 3)), ws, 9962);
                    this.newNameLength = ((System.UInt16)(QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 9962, 2)));
                }
            }
            else
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 182, 2);
                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            this.errorLevel = 2;
            if ((this.@_MF_PERFORM_346_62(196608, ref _MF_LCDATA) == false))
            {
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_41(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_43(ref _MF_LCDATA) == false))
            {
                System.Buffer.BlockCopy(ws, 9192, ws, 9964, 256);
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_40(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false))
            {
                // Every handler that starts with 346_42 ends up one character past the first value
                // character; 346_44 steps back so the next advance reads it again.
                this.@_MF_PERFORM_346_44(ref _MF_LCDATA);
                if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == false))
                {
                    System.Buffer.BlockCopy(ws, 800, ws, 10484, 2);
                    return false;
                }
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_39(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false))
            {
                this.@_MF_PERFORM_346_44(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10386, _MF_LITBLOCK, 34, 4);
                if ((ws[908] != 0))
                {
                    if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    int number;
                    // Taken from the full accumulator at 808, so values above 65535 are kept,
                    // unlike the 16-bit copy 346_45 leaves at 800-801.
                    number = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 808, 4);
                    ws[10389] = unchecked((byte)number);
                    ws[10388] = unchecked((byte)(number >> 8));
                    ws[10387] = unchecked((byte)(number >> 16));
                    ws[10386] = unchecked((byte)(number >> 24));
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_38(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_43(ref _MF_LCDATA) == false)) && (this.@_MF_PERFORM_346_55(ref _MF_LCDATA) == false)))
            {
                this.outputFileType = ws[906];
                ws[905] = 1;
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_55(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 184, 8, 6) == 0) || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 190, 8, 5) == 0))
            {
                ws[906] = 1;
            }
            else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 195, 8, 3) == 0) || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 198, 8, 2) == 0))
            {
                ws[906] = 2;
            }
            else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 200, 8, 3) == 0))
            {
                ws[906] = 4;
            }
            else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 203, 8, 2) == 0) || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 205, 8, 3) == 0))
            {
                ws[906] = 3;
            }
            else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 208, 8, 3) == 0))
            {
                ws[906] = 8;
            }
            else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 129, 8, 3) == 0))
            {
                ws[906] = 9;
            }
            else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 211, 8, 4) == 0))
            {
                ws[906] = 5;
            }
            else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 215, 8, 4) == 0))
            {
                ws[906] = 12;
            }
            else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 219, 8, 4) == 0))
            {
                ws[906] = 15;
            }
            else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 223, 8, 5) == 0))
            {
                ws[906] = 16;
            }
            else
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 228, 2);
                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_37(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_43(ref _MF_LCDATA) == false))))
            {
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 230, 8, 3) == 0))
                {
                    ws[10393] = 1;
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 88, 2);
                }
                else
                {
                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 233, 8, 3) == 0))
                    {
                        ws[10393] = 3;
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 88, 2);
                    }
                    else
                    {
                        if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 236, 8, 4) == 0))
                        {
                            ws[10393] = 4;
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 88, 2);
                        }
                    }
                }

                // The word is taken as a file type only while a mode is set. A strategy word has
                // just reset the mode to the literal at 88, so it never reaches 346_55.
                if ((this.modeNotSet() != true))
                {
                    if ((this.@_MF_PERFORM_346_55(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    this.inputTypeGiven = 1;
                    this.inputFileType = ws[906];
                    ws[10433] = ws[906];
                }

                ws[10429] = 2;
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_50(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            while (true)
            {
                if ((this.@_MF_PERFORM_346_24(ref _MF_LCDATA) == true))
                {
                    return true;
                }

                this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
                if ((ws[902] == 80))
                {
                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    ws[12008] = ws[902];
                    // After 'P' comes either 'd' or 'D' and a number, or any single character
                    // stored as its own code. "Pd42" and "P*" both store 42; a number above 255 is
                    // reported at level 1.
                    if (((ws[902] == 100) || (ws[902] == 68)))
                    {
                        if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }

                        ws[12008] = unchecked((System.Byte)(((uint)ws[800] << 8) + ws[801]));
                        if ((((ws[800] << 8) + ws[801]) > 255))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 240, 2);
                            if ((this.@_MF_PERFORM_346_12(ref _MF_LCDATA) == true))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    ws[10354] = ws[12008];
                }
                else
                {
                    break;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_49(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
            if ((ws[902] == 70))
            {
                if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                {
                    return true;
                }

                System.Buffer.BlockCopy(ws, 800, ws, 802, 2);
                ws[900] = 0;
            }
            else if ((ws[902] == 86))
            {
                if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                {
                    return true;
                }

                System.Buffer.BlockCopy(ws, 800, ws, 802, 2);
                if ((this.@_MF_PERFORM_346_24(ref _MF_LCDATA) == true))
                {
                    return true;
                }

                // Spaces are skipped before the '-', and a missing '-' reports message literal
                // 160.
                if ((ws[902] != 45))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 160, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                {
                    return true;
                }

                if ((((ws[800] << 8) + ws[801]) < ((ws[802] << 8) + ws[803])))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 242, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                ws[900] = 1;
            }
            else
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 244, 2);
                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            // Applies to both forms; for F the two lengths are always equal, so only a V range
            // with max below min can fail here.
            if ((((ws[800] << 8) + ws[801]) < ((ws[802] << 8) + ws[803])))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 142, 2);
                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_36(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_49(ref _MF_LCDATA) == false))
            {
                ws[912] = ws[900];
                System.Buffer.BlockCopy(ws, 802, ws, 915, 2);
                System.Buffer.BlockCopy(ws, 800, ws, 913, 2);
                ws[10363] = unchecked((byte)1);
                if ((ws[902] == 44))
                {
                    if (((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true) || (this.@_MF_PERFORM_346_49(ref _MF_LCDATA) == true)))
                    {
                        return true;
                    }

                    ws[917] = ws[900];
                    System.Buffer.BlockCopy(ws, 802, ws, 920, 2);
                    System.Buffer.BlockCopy(ws, 800, ws, 918, 2);
                }
                else
                {
                    ws[917] = ws[912];
                    System.Buffer.BlockCopy(ws, 915, ws, 920, 2);
                    System.Buffer.BlockCopy(ws, 913, ws, 918, 2);
                }

                if ((this.@_MF_PERFORM_346_50(ref _MF_LCDATA) == false))
                {
                    return false;
                }
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_35(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            ws[910] = unchecked((byte)0);
            if ((((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_24(ref _MF_LCDATA) == false))))
            {
                // The || evaluates left to right: without a separator the current character is
                // checked at once, and with one 346_26 first moves past it.
                if ((((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 902, _MF_LITBLOCK, 246, 1, 2) != 0) || (this.@_MF_PERFORM_346_26(ref _MF_LCDATA) == false))))
                {
                    this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
                    if ((ws[902] == 67))
                    {
                        ws[910] = unchecked((byte)1);
                    }
                    else
                    {
                        this.@_MF_PERFORM_346_44(ref _MF_LCDATA);
                    }

                    return false;
                }
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_48(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_46(ref _MF_LCDATA) == false)) && (this.@_MF_PERFORM_346_47(ref _MF_LCDATA) == false)))
            {
                this.outputFormat = ws[900];
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_47(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((ws[900] == 255))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 248, 2);
                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_46(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_43(ref _MF_LCDATA) == false))
            {
                ws[900] = 255;
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 250, 8, 4) == 0))
                {
                    ws[900] = 0;
                }
                else
                {
                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 254, 8, 3) == 0))
                    {
                        ws[900] = 1;
                    }
                    else
                    {
                        if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 257, 8, 3) == 0))
                        {
                            ws[900] = 3;
                        }
                        else
                        {
                            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 260, 8, 3) == 0))
                            {
                                ws[900] = 2;
                            }
                        }
                    }
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_34(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_46(ref _MF_LCDATA) == false))))
            {
                if ((ws[900] == 255))
                {
                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 263, 8, 1) == 0))
                    {
                        ws[900] = 1;
                    }
                    else
                    {
                        if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 264, 8, 1) == 0))
                        {
                            ws[900] = 2;
                        }
                        else
                        {
                            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 265, 8, 1) == 0))
                            {
                                ws[900] = 3;
                            }
                            else
                            {
                                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 266, 8, 2) == 0))
                                {
                                    ws[900] = 1;
                                    this.outputFormat = 2;
                                }
                                else
                                {
                                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 268, 8, 2) == 0))
                                    {
                                        ws[900] = 3;
                                        this.outputFormat = 2;
                                    }
                                }
                            }
                        }
                    }
                }

                if ((this.@_MF_PERFORM_346_47(ref _MF_LCDATA) == false))
                {
                    ws[10429] = ws[900];
                    if (((ws[902] != 44) || (this.@_MF_PERFORM_346_48(ref _MF_LCDATA) == false)))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_33(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false))
            {
                this.@_MF_PERFORM_346_44(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10397, _MF_LITBLOCK, 32, 2);
                if ((ws[908] != 0))
                {
                    if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    int number;
                    number = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 808, 4);
                    ws[10398] = unchecked((byte)number);
                    ws[10397] = unchecked((byte)(number >> 8));
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_32(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_43(ref _MF_LCDATA) == false))))
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 922, (byte)32, 2);
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 117, 2, 2) == 0) || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 125, 2, 2) == 0))
                {
                    System.Buffer.BlockCopy(ws, 9192, ws, 922, 2);
                }
                else
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 270, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_53(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            while (true)
            {
                if ((this.@_MF_PERFORM_346_24(ref _MF_LCDATA) == true))
                {
                    return true;
                }

                this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
                if ((ws[902] == 68))
                {
                    // D adds 64 to the descriptor flags at 10324 and marks duplicates allowed; bit
                    // 64 of this byte is what 346_5 tests.
                    ws[10324] = unchecked((byte)((ws[10324] + 64)));
                    this.duplicatesAllowed = 1;
                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 83))
                {
                    // S adds 2 to the flags and takes a character, or 'd'/'D' with a number up to
                    // 255, and stores it in both bytes 10326 and 10327.
                    ws[10324] = unchecked((byte)((ws[10324] + 2)));
                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    ws[12008] = ws[902];
                    if (((ws[902] == 100) || (ws[902] == 68)))
                    {
                        if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }

                        ws[12008] = unchecked((System.Byte)(((uint)ws[800] << 8) + ws[801]));
                        if ((((ws[800] << 8) + ws[801]) > 255))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 272, 2);
                            if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    System.Buffer.BlockCopy(ws, 12008, ws, 10326, 1);
                    System.Buffer.BlockCopy(ws, 12008, ws, 10326 + 1, 1);
                }
                else if ((ws[902] == 67))
                {
                    if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    // C takes a number below 16 into 10325; 16 or more reports message literal
                    // 274.
                    if ((((ws[800] << 8) + ws[801]) >= 16))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 274, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    ws[10325] = unchecked((System.Byte)(((uint)ws[800] << 8) + ws[801]));
                }
                else if ((ws[902] == 82))
                {
                    // R marks the current component with 64 in its first byte.
                    ws[10336] = unchecked((byte)64);
                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else
                {
                    break;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_52(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 1192, (byte)0, 14);
            // For a plain K or P, room is kept for 16 bytes per key counted in advance by 346_51,
            // so 3 keys put the first component at 16*3+14 = 62; K with a, r or v puts components
            // from offset 1000.
            if ((ws[10395] < 2))
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(16, ws, 840);
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4) * QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 852, 4)), ws, 840);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4) + 14), ws, 840);
            }
            else
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(1000, ws, 840);
            }

            // 844 is where the next descriptor is written, 848 counts keys, and 840 is where the
            // next component is written.
            QuabeVex.COBOL.Program.Comp5.Store32bit(14, ws, 844);
            QuabeVex.COBOL.Program.Comp5.Store32bit(1, ws, 848);
            int value;
            while (true)
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 10320, (byte)0, 16);
                value = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4);
                ws[10323] = unchecked((byte)value);
                ws[10322] = unchecked((byte)(value >> 8));
                // Each descriptor records at 10322-10323 the offset of its first component; its
                // component count starts from the literal at 88 and gains one for each ','.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10320, _MF_LITBLOCK, 88, 2);
                while (true)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 10336, (byte)0, 10);
                    if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    // A component's first number is its position, which must not equal the literal
                    // at 32 (message literal 276).
                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 800, _MF_LITBLOCK, 32, 2) == 0))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 276, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    // One less than the position given is stored, so position 1 becomes offset 0
                    // in 10338-10341.
                    value = ((ws[800] << 8) + ws[801]) - 1;
                    ws[801] = unchecked((byte)value);
                    ws[800] = unchecked((byte)(value >> 8));
                    value = ((ws[800] << 8) + ws[801]);
                    ws[10341] = unchecked((byte)value);
                    ws[10340] = unchecked((byte)(value >> 8));
                    ws[10339] = unchecked((byte)(value >> 16));
                    ws[10338] = unchecked((byte)(value >> 24));
                    if ((this.@_MF_PERFORM_346_24(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    // Position and length are joined by '+' or 'L'; any other character reports
                    // message literal 278.
                    if ((((ws[902] != 43) && (ws[902] != 76))))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 278, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 800, _MF_LITBLOCK, 32, 2) == 0))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 272, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    value = ((ws[800] << 8) + ws[801]);
                    ws[10345] = unchecked((byte)value);
                    ws[10344] = unchecked((byte)(value >> 8));
                    ws[10343] = unchecked((byte)(value >> 16));
                    ws[10342] = unchecked((byte)(value >> 24));
                    // 800-801 becomes offset plus length, the component's end. Offset 0 with
                    // length 10 gives 10, and 812 keeps the largest end seen, for 346_4's
                    // record-length checks.
                    value = ((ws[800] << 8) + ws[801]) + (((((((ws[10338] << 8) + ws[10339]) << 8) + ws[10340]) << 8) + ws[10341]));
                    ws[801] = unchecked((byte)value);
                    ws[800] = unchecked((byte)(value >> 8));
                    if (((uint)((ws[800] << 8) + ws[801]) > QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 812, 4)))
                    {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((ws[800] << 8) + ws[801]), ws, 812);
                    }

                    if ((this.@_MF_PERFORM_346_53(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    // The finished component is written at 1192 plus the component cursor, which
                    // then moves on by 10.
                    System.Buffer.BlockCopy(ws, 10336, ws, 1192 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4), 10);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4) + 10), ws, 840);
                    if ((ws[902] != 44))
                    {
                        break;
                    }

                    value = ((ws[10320] << 8) + ws[10321]) + 1;
                    ws[10321] = unchecked((byte)value);
                    ws[10320] = unchecked((byte)(value >> 8));
                }

                // The finished descriptor is written at 1192 plus the descriptor cursor, which
                // then moves on by 16; a next character other than the literal-246 separator ends
                // the key list.
                System.Buffer.BlockCopy(ws, 10320, ws, 1192 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 844, 4), 16);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 844, 4) + 16), ws, 844);
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 902, _MF_LITBLOCK, 246, 1, 2) != 0))
                {
                    break;
                }

                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 848, 4) + 1), ws, 848);
            }

            // Only a plain K or P records the key count at 1198-1199; for K with a, r or v that
            // header field keeps what was there.
            if ((ws[10395] < 2))
            {
                value = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 848, 4);
                ws[1199] = unchecked((byte)value);
                ws[1198] = unchecked((byte)(value >> 8));
            }

            // The final component cursor is the block's total size; it goes to 1192-1193 and to
            // 10264 so that 346_54 allocates exactly that much.
            value = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4);
            ws[1193] = unchecked((byte)value);
            ws[1192] = unchecked((byte)(value >> 8));
            System.Buffer.BlockCopy(ws, 840, ws, 10264, 4);
            this.@_MF_PERFORM_346_54(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference block;
            block = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 10256, 8), 0, this);
            _MF_LCDATA.keyBlockBytes = block.Bytes;
            _MF_LCDATA.keyBlockIndex = block.Index;
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 10256, 8), ws, 10399);
            System.Buffer.BlockCopy(ws, 1192, _MF_LCDATA.keyBlockBytes, _MF_LCDATA.keyBlockIndex, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 840, 4));
            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_51(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 852, _MF_LITBLOCK, 34, 4);
            if ((ws[901] == 0))
            {
                System.Buffer.BlockCopy(ws, 860, ws, 864, 4);
                // In command text the character right after the K is looked at in the buffer
                // without reading it; anything other than the separator means a key starts at once
                // and counts as one.
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 11392 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4), _MF_LITBLOCK, 246, 1, 2) != 0))
                {
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 852, 4) + 1), ws, 852);
                }

                while (true)
                {
                    // Scans up to the switch character, a space or a zero byte; each separator
                    // followed by a digit counts one more key.
                    if ((((ws[902] == ws[944]) || ((ws[902] == 32) || (ws[902] == 0)))))
                    {
                        break;
                    }

                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 902, _MF_LITBLOCK, 246, 1, 2) == 0))
                    {
                        if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }

                        if ((((ws[902] >= 48) && (ws[902] <= 57))))
                        {
                            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 852, 4) + 1), ws, 852);
                        }
                    }
                }

                // Restores the command-text position; ws[902] keeps the last character scanned,
                // and the next advance reads again from where the scan began.
                System.Buffer.BlockCopy(ws, 864, ws, 860, 4);
            }
            else
            {
                // In a parameter file the scan runs to the switch character or the end of the
                // file. A digit after a separator counts a key, and so does the first digit before
                // any key has been counted.
                System.Buffer.BlockCopy(ws, 816, ws, 820, 4);
                ws[908] = unchecked((byte)0);
                while (true)
                {
                    if ((ws[902] == ws[944]))
                    {
                        break;
                    }

                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 902, _MF_LITBLOCK, 246, 1, 2) == 0))
                    {
                        ws[908] = unchecked((byte)1);
                    }
                    else
                    {
                        if ((ws[908] == 1))
                        {
                            if ((((ws[902] >= 48) && (ws[902] <= 57))))
                            {
                                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 852, 4) + 1), ws, 852);
                                ws[908] = unchecked((byte)0);
                            }
                        }
                        else
                        {
                            if ((((ws[902] >= 48) && (ws[902] <= 57)) && (QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 852, 4) == 0u)))
                            {
                                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 852, 4) + 1), ws, 852);
                            }
                        }

                        if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4) >= (uint)((((((ws[804] << 8) + ws[805]) << 8) + ws[806]) << 8) + ws[807])))
                        {
                            break;
                        }
                    }
                }

                System.Buffer.BlockCopy(ws, 820, ws, 816, 4);
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_31(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            ws[12394] = unchecked((byte)0);
            if ((((this.@_MF_PERFORM_346_51(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false))))
            {
                this.@_MF_PERFORM_346_44(ref _MF_LCDATA);
                // The sub-option letters are compared without upper-casing, so only lower-case a,
                // r and v are recognised.
                if ((ws[902] == 97))
                {
                    ws[924] = unchecked((byte)1);
                    ws[10395] = unchecked((byte)2);
                    if ((((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == true) || (this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true)) || (this.@_MF_PERFORM_346_52(ref _MF_LCDATA) == true)))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 114))
                {
                    ws[924] = unchecked((byte)1);
                    this.lengthCheckSkipped = 1;
                    ws[10395] = unchecked((byte)3);
                    if ((((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == true) || (this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true)) || (this.@_MF_PERFORM_346_52(ref _MF_LCDATA) == true)))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 118))
                {
                    ws[924] = unchecked((byte)1);
                    this.lengthCheckSkipped = 1;
                    ws[10395] = unchecked((byte)2);
                    if ((((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == true) || (this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true)) || (this.@_MF_PERFORM_346_52(ref _MF_LCDATA) == true)))
                    {
                        return true;
                    }
                }
                else
                {
                    // The character stepped back over by 346_44 is the first digit, which 346_45
                    // inside 346_52 reads again.
                    ws[12394] = unchecked((byte)1);
                    if ((this.@_MF_PERFORM_346_52(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_43(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 800, _MF_LITBLOCK, 32, 2);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 9192, (byte)32, 256);
            int length;
            while (true)
            {
                // The word ends at a space, ',', a zero byte or the switch character. When 10226
                // is 128 the switch character does not end it, so it can appear inside a name.
                if ((((ws[902] == 32) || ((ws[902] == 44) || ((ws[902] == 0) || ((ws[902] == ws[944]) && (ws[10226] != 128)))))))
                {
                    break;
                }

                if ((1 == this.CONVERTCASE_00028C4A))
                {
                    this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
                }

                System.Buffer.BlockCopy(ws, 902, ws, 9192 + ((ws[800] << 8) + ws[801]), 1);
                length = ((ws[800] << 8) + ws[801]) + 1;
                ws[801] = unchecked((byte)length);
                ws[800] = unchecked((byte)(length >> 8));
                if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            ws[10396] = unchecked((byte)1);
            if ((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false))
            {
                if ((ws[908] != 0))
                {
                    if ((this.@_MF_PERFORM_346_43(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 280, 8, 7) == 0))
                    {
                        ws[10396] = unchecked((byte)2);
                    }
                    else
                    {
                        if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 287, 8, 6) == 0))
                        {
                            ws[10396] = unchecked((byte)1);
                        }
                        else
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 293, 2);
                            if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_29(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10374, _MF_LITBLOCK, 32, 2);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 295, 2);
            ws[10376] = unchecked((byte)5);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10374, _MF_LITBLOCK, 297, 2);
            ws[10377] = unchecked((byte)0);
            ws[10378] = unchecked((byte)0);
            if ((this.@_MF_PERFORM_346_26(ref _MF_LCDATA) == false))
            {
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 902, _MF_LITBLOCK, 246, 1, 2) == 0))
                {
                    if ((this.@_MF_PERFORM_346_26(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    while (true)
                    {
                        if ((((ws[902] == 32) || ((ws[902] == ws[944]) || (ws[902] == 0)))))
                        {
                            break;
                        }

                        this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
                        if ((ws[902] == 67))
                        {
                            if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                            {
                                return true;
                            }

                            int masked;
                            // C must lie between 2 and 256, and its value masked with 266 must not
                            // equal the literal at 32.
                            masked = ((ws[800] << 8) + ws[801]) & 266;
                            ws[10375] = unchecked((byte)masked);
                            ws[10374] = unchecked((byte)(masked >> 8));
                            if ((((((ws[800] << 8) + ws[801]) > 256) || (((ws[800] << 8) + ws[801]) < 2)) || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10374, _MF_LITBLOCK, 32, 2) == 0)))
                            {
                                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 293, 2);
                                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            if ((ws[902] == 68))
                            {
                                if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == true))
                                {
                                    return true;
                                }

                                // D takes a number up to 5 into 10376.
                                if ((((ws[800] << 8) + ws[801]) > 5))
                                {
                                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 293, 2);
                                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                                    {
                                        return true;
                                    }
                                }

                                ws[10376] = unchecked((System.Byte)(((uint)ws[800] << 8) + ws[801]));
                            }
                            else
                            {
                                if ((ws[902] == 77))
                                {
                                    ws[10377] = unchecked((byte)1);
                                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    if ((ws[902] == 88))
                                    {
                                        ws[10378] = unchecked((byte)1);
                                        if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                                        {
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 293, 2);
                                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // When 10362 is 1, the D setting is dropped after parsing.
                if ((ws[10362] == 1))
                {
                    ws[10376] = 0;
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if ((((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_24(ref _MF_LCDATA) == false))))
            {
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_44(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((ws[901] != 0))
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4) - 1), ws, 816);
            }
            else
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4) - 1), ws, 860);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_28(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_24(ref _MF_LCDATA) == false))))
            {
                if ((((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 902, _MF_LITBLOCK, 246, 1, 2) != 0) || (this.@_MF_PERFORM_346_26(ref _MF_LCDATA) == false))))
                {
                    this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
                    if ((ws[902] == 67))
                    {
                        ws[10455] = unchecked((byte)((ws[10455] | 8)));
                    }
                    else
                    {
                        this.@_MF_PERFORM_346_44(ref _MF_LCDATA);
                    }

                    return false;
                }
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_57(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((ws[10359] == 1))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 299, 2);
                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == false))
            {
                if (((((ws[800] << 8) + ws[801]) < 0) || (((ws[800] << 8) + ws[801]) > 15)))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 274, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                ws[10359] = unchecked((byte)1);
                ws[10360] = unchecked((System.Byte)(((uint)ws[800] << 8) + ws[801]));
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_45(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_26(ref _MF_LCDATA) == false))
            {
                if ((((ws[902] < 48) || (ws[902] > 57))))
                {
                    if ((((ws[902] != 0) && ((ws[902] != 32) && (ws[902] != 47)))))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 301, 2);
                        if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }
                }

                ws[900] = unchecked((byte)0);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 808, _MF_LITBLOCK, 34, 4);
                while (true)
                {
                    if ((((ws[902] < 48) || (ws[902] > 57))))
                    {
                        break;
                    }

                    // Each digit is also copied into 9192 at the digit count kept in 900, so the
                    // digits as typed remain available.
                    System.Buffer.BlockCopy(ws, 902, ws, 9192 + ws[900], 1);
                    ws[902] = unchecked((byte)(((ws[902] - 48))));
                    // "123" builds 1, 12, 123 in 808.
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 808, 4) * 10), ws, 808);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 808, 4) + ws[902]), ws, 808);
                    ws[900] = unchecked((byte)(((ws[900] + 1))));
                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                int number;
                // Only the low 16 bits are kept here, so 70000 leaves 4464 at 800-801 while 808
                // keeps 70000.
                number = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 808, 4);
                ws[801] = unchecked((byte)number);
                ws[800] = unchecked((byte)(number >> 8));
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_56(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((ws[10357] == 1))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 303, 2);
                if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            if ((this.@_MF_PERFORM_346_45(ref _MF_LCDATA) == false))
            {
                if (((((ws[800] << 8) + ws[801]) < 0) || (((ws[800] << 8) + ws[801]) > 255)))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 305, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                ws[10357] = unchecked((byte)1);
                ws[10358] = unchecked((System.Byte)(((uint)ws[800] << 8) + ws[801]));
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_42(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_26(ref _MF_LCDATA) == false))
            {
                ws[908] = unchecked((byte)0);
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 902, _MF_LITBLOCK, 246, 1, 2) == 0))
                {
                    if ((this.@_MF_PERFORM_346_26(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    ws[908] = unchecked((byte)1);
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_27(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_42(ref _MF_LCDATA) == false))
            {
                this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
                if ((((ws[902] != 68) && (ws[902] != 73))))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 307, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                while (true)
                {
                    if ((ws[902] == 68))
                    {
                        if ((this.@_MF_PERFORM_346_56(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if ((ws[902] == 73))
                        {
                            if ((this.@_MF_PERFORM_346_57(ref _MF_LCDATA) == true))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    // The character left after each number is upper-cased before the loop tests
                    // it, so lower-case d and i also work.
                    this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_23(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((((ws[902] >= 97) && (ws[902] <= 122))))
            {
                ws[902] = unchecked((byte)(((ws[902] - 32))));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_25(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_26(ref _MF_LCDATA) == false))
            {
                this.@_MF_PERFORM_346_23(ref _MF_LCDATA);
                if ((ws[902] == 67))
                {
                    if ((this.@_MF_PERFORM_346_27(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 68))
                {
                    ws[10394] = unchecked((byte)1);
                    if (((this.@_MF_PERFORM_346_28(ref _MF_LCDATA) == true) || (this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true)))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 69))
                {
                    // E raises 10373 by 2 only from 0 or 1, so repeating E has no further effect;
                    // P raises it in the same way.
                    if ((ws[10373] < 2))
                    {
                        ws[10373] = unchecked((byte)((ws[10373] + 2)));
                    }

                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 70))
                {
                    if ((this.@_MF_PERFORM_346_29(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 73))
                {
                    if ((this.@_MF_PERFORM_346_30(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 75))
                {
                    if ((this.@_MF_PERFORM_346_31(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 76))
                {
                    if (((this.@_MF_PERFORM_346_32(ref _MF_LCDATA) == true) || (this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true)))
                    {
                        return true;
                    }

                    // L, and N below, mark 924 after their values are read.
                    ws[924] = unchecked((byte)1);
                }
                else if ((ws[902] == 77))
                {
                    if (((this.@_MF_PERFORM_346_33(ref _MF_LCDATA) == true) || (this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true)))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 78))
                {
                    ws[903] = unchecked((byte)1);
                    if ((this.@_MF_PERFORM_346_30(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    ws[924] = unchecked((byte)1);
                }
                else if ((ws[902] == 79))
                {
                    if ((this.@_MF_PERFORM_346_34(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 80))
                {
                    // P marks key action 1 before reading its optional suffix, then sets 10394 and
                    // raises 10373 the same way E does.
                    ws[10395] = unchecked((byte)1);
                    if ((this.@_MF_PERFORM_346_35(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }

                    ws[10394] = unchecked((byte)1);
                    if ((ws[10373] < 2))
                    {
                        ws[10373] = unchecked((byte)((ws[10373] + 2)));
                    }

                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 81))
                {
                    ws[10379] = unchecked((byte)1);
                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 82))
                {
                    if ((this.@_MF_PERFORM_346_36(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 83))
                {
                    if ((this.@_MF_PERFORM_346_37(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 84))
                {
                    if ((this.@_MF_PERFORM_346_38(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 85))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 309, 2);
                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 86))
                {
                    // V's value is read only once: 10373 must be 0 or 2 and becomes 1 or 3. A
                    // repeated V is skipped without reading its value.
                    if (((ws[10373] == 0) || (ws[10373] == 2)))
                    {
                        ws[10373] = unchecked((byte)((ws[10373] + 1)));
                        if ((this.@_MF_PERFORM_346_39(ref _MF_LCDATA) == true))
                        {
                            return true;
                        }
                    }

                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 88))
                {
                    if ((this.@_MF_PERFORM_346_40(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 89))
                {
                    ws[909] = unchecked((byte)1);
                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == 90))
                {
                    if ((this.@_MF_PERFORM_346_41(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else if ((ws[902] == ws[952]))
                {
                    ws[952] = ws[944];
                    ws[944] = ws[902];
                    if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }
                else
                {
                    // An unknown letter reports message literal 293.
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 293, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            while (ws[902] == 32)
            {
                if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            while (true)
            {
                if ((this.@_MF_PERFORM_346_24(ref _MF_LCDATA) == true))
                {
                    return true;
                }

                if ((ws[902] != ws[944]))
                {
                    break;
                }

                if ((this.@_MF_PERFORM_346_25(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            // The last-page byte starts at '5', which is not a page key, so page 1 is drawn on the
            // first pass.
            ws[12392] = 49;
            ws[12393] = 53;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12040, _MF_LITBLOCK, 101, 2);
            while (true)
            {
                if ((ws[12392] == 49))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 311, 2);
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 800, _MF_LITBLOCK, 313, 2);
                }
                else
                {
                    if ((ws[12392] == 50))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 315, 2);
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 800, _MF_LITBLOCK, 317, 2);
                    }
                    else
                    {
                        if ((ws[12392] == 51))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 319, 2);
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 800, _MF_LITBLOCK, 321, 2);
                        }
                        else
                        {
                            if ((ws[12392] == 52))
                            {
                                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 323, 2);
                                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 800, _MF_LITBLOCK, 325, 2);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }

                if ((ws[12392] != ws[12393]))
                {
                    try
                    {
                        // Failures of Console.Clear, such as output not going to a console, are
                        // ignored and the page is simply written after the old text.
                        System.Console.Clear();
                    }
                    catch (System.Exception)
                    {
                    }

                    int value;
                    while (true)
                    {
                        // Prints each message in the range in turn by adding one to the big-endian
                        // number at 12042 after each print.
                        if ((((ws[12042] << 8) + ws[12043]) > ((ws[800] << 8) + ws[801])))
                        {
                            break;
                        }

                        this.@_MF_PERFORM_346_64(ref _MF_LCDATA);
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 836, _MF_LITBLOCK, 34, 4);
                        while (true)
                        {
                            if (((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 836, 4) == ((ws[12046] << 8) + ws[12047])))
                            {
                                break;
                            }

                            // Each '$' in the text is replaced by the fill character at 960 before
                            // printing.
                            if ((ws[12112 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 836, 4)] == 36))
                            {
                                System.Buffer.BlockCopy(ws, 960, ws, 12112 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 836, 4), 1);
                            }

                            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 836, 4) + 1), ws, 836);
                        }

                        QuabeVex.COBOL.Program.ConsoleIO.WriteLine(ws, 12112, ((ws[12046] << 8) + ws[12047]), this);
                        value = ((ws[12042] << 8) + ws[12043]) + 1;
                        ws[12043] = unchecked((byte)value);
                        ws[12042] = unchecked((byte)(value >> 8));
                    }

                    ws[12393] = ws[12392];
                }

                try
                {
                    // CBL_READ_KBD_CHAR puts one keystroke into 12392, which chooses the next page
                    // or ends the pager.
                    this.returnCode = QuabeVex.COBOL.Runtime.KeyboardAPI.CBL_READ_KBD_CHAR(new QuabeVex.COBOL.Program.Reference(ws, 12392, 1, -1744830464));
                }
                catch (System.NotImplementedException)
                {
                    // No screen window in this run unit: the key is the first character of a line
                    // (none at the end of the input).
                    string line = QuabeVex.COBOL.Program.ConsoleIO.ReadLine();
                    ws[12392] = ((line == null) || (line.Length == 0)) ? (byte)32 : unchecked((byte)line[0]);
                }
            }

            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12040, _MF_LITBLOCK, 88, 2);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_67(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.lineFeed == 1))
            {
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine(ws, 12112, this.printLength, this);
            }
            else
            {
                QuabeVex.COBOL.Program.ConsoleIO.Write(ws, 12112, this.printLength, this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_64(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 12112, (byte)32, 280);
            this.returnCode = QuabeVex.COBOL.Runtime.NLSMessageAPI.CBL_NLS_GET_MSG(new QuabeVex.COBOL.Program.Reference(ws, 12016, 1, -1744830464), new QuabeVex.COBOL.Program.Reference(ws, 12024, 8, -1744830464), new QuabeVex.COBOL.Program.Reference(ws, 12032, 4, -1744830464), new QuabeVex.COBOL.Program.Reference(ws, 12040, 10, -1744830464), new QuabeVex.COBOL.Program.Reference(ws, 12112, 280, -1744830464), new QuabeVex.COBOL.Program.Reference(ws, 12056, 50, -1744830464));
            if ((0 != this.returnCode))
            {
                // If the fetch fails, the fixed text at literal 327 is used with the length taken
                // from the literal at 105.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 327, ws, 12112, 35, 280);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12046, _MF_LITBLOCK, 105, 2);
            }

            this.messageReady = 1;
            // Unless the length equals the literal at 32, the text's first character is dropped
            // and the length lowered by one: 40 characters become 39.
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12046, _MF_LITBLOCK, 32, 2) != 0))
            {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(ws, 12112 + 1, ws, 12112, 279, 280);
                int length;
                length = ((ws[12046] << 8) + ws[12047]) - 1;
                ws[12047] = unchecked((byte)length);
                ws[12046] = unchecked((byte)(length >> 8));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_66(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((ws[10362] == 0))
            {
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12042, _MF_LITBLOCK, 32, 2) == 0))
                {
                    this.messageReady = 0;
                }
                else
                {
                    this.@_MF_PERFORM_346_64(ref _MF_LCDATA);
                }

                if ((this.messageReady == 1))
                {
                    this.wrapStart = 1;
                    int length;
                    while (true)
                    {
                        if ((((ws[12046] << 8) + ws[12047]) <= 80))
                        {
                            break;
                        }

                        // Each line breaks at the last space at or before column 80. A
                        // 100-character message with a space at column 75 prints 75 characters,
                        // and the remaining 25 become the next line.
                        ws[907] = 80;
                        while (true)
                        {
                            if ((ws[12112 + ws[907] - 1] == 32) || (ws[907] == this.wrapStart))
                            {
                                break;
                            }

                            ws[907] = unchecked((byte)(ws[907] - 1));
                        }

                        // Only on later lines, where wrapStart is 0, can the scan reach 0; such a
                        // line has no space and is cut at column 80.
                        if ((ws[907] == 0))
                        {
                            ws[907] = 80;
                        }

                        this.printLength = ((System.UInt16)(ws[907]));
                        this.@_MF_PERFORM_346_67(ref _MF_LCDATA);
                        this.wrapStart = 0;
                        // The move's target begins one byte before the buffer (wrapStart is 0), so
                        // the break character lands at 12111 and the first remaining character at
                        // 12112.
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(ws, 12112 + ws[907] - 1, ws, 12112 + this.wrapStart - 1, 280 - (ws[907] - 1), 280 - (this.wrapStart - 1));
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 12112, (byte)32, (System.Int32)this.wrapStart);
                        // The length drops by the printed count and wrapStart adds nothing; 100 -
                        // 75 leaves 25.
                        length = ((ws[12046] << 8) + ws[12047]) - ws[907];
                        ws[12047] = unchecked((byte)length);
                        ws[12046] = unchecked((byte)(length >> 8));
                        length = ((ws[12046] << 8) + ws[12047]) + this.wrapStart;
                        ws[12047] = unchecked((byte)length);
                        ws[12046] = unchecked((byte)(length >> 8));
                    }

                    this.printLength = ((System.UInt16)(((uint)ws[12046] << 8) + ws[12047]));
                    this.@_MF_PERFORM_346_67(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 12112, (byte)32, 280);
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12056, _MF_LITBLOCK, 32, 2);
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12048, _MF_LITBLOCK, 32, 2);
            this.@_MF_PERFORM_346_66(ref _MF_LCDATA);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(ws, 12400, 0, this), ws, 1128);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 12400, (byte)0, 176);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 362, ws, 11992, 2);
            this.@_MF_PERFORM_346_18(ref _MF_LCDATA);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 107, ws, 11992, 2);
            this.@_MF_PERFORM_346_18(ref _MF_LCDATA);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 364, ws, 11992, 2);
            this.@_MF_PERFORM_346_18(ref _MF_LCDATA);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            this.errorLevel = 1;
            if ((this.@_MF_PERFORM_346_62(196608, ref _MF_LCDATA) == false))
            {
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            System.Buffer.BlockCopy(ws, 9192, ws, 10860, (System.Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10856, 4));
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10856, 4) + 1), ws, 10856);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 53, ws, 10860 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10856, 4) - 1, 1);
            object[] arguments;
            if ((ws[877] == 1))
            {
                arguments = new object[1];
                arguments[0] = new QuabeVex.COBOL.Program.Reference(ws, 10856, 516, -1744830464);
                this.returnCode = (System.Int32)QuabeVex.COBOL.Program.Control.Call(0u, "XFH_TLOGRESTF", arguments, this);
            }
            else
            {
                arguments = new object[1];
                arguments[0] = new QuabeVex.COBOL.Program.Reference(ws, 10856, 516, -1744830464);
                this.returnCode = (System.Int32)QuabeVex.COBOL.Program.Control.Call(0u, "XFH_TLOGREST", arguments, this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            this.returnCode = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new QuabeVex.COBOL.Program.Reference(ws, 10860, 512, -1744830464), new QuabeVex.COBOL.Program.Reference(ws, 11376, 16, -1744830464));
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 280, (byte)32, 256);
            int position;
            int count;
            int valueLength;
            // The tail runs from scanPosition to pathEnd inclusive; for "$HOME/x" it is "/x", 2
            // characters.
            int pathLength = (int)((long)this.pathEnd - (long)this.scanPosition + 1L);
            int pathStart = 9192 + (int)this.scanPosition - 1;
            // A value that does not start with '"' is copied as it is, preceded by the literal-366
            // character when the reference was bracketed. Each copy is limited to the space left
            // in the 256 bytes.
            if ((ws[24] != 34))
            {
                position = 0;
                if ((1 == this.bracketedName))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 280, _MF_LITBLOCK, 366, 1);
                    position = 1;
                }

                valueLength = (int)this.envValueLength;
                count = System.Math.Min(valueLength, 256 - position);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 280 + position, ws, 24, count);
                position = position + count;
                count = System.Math.Min(pathLength, 256 - position);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 280 + position, ws, pathStart, count);
                // "$HOME/x" (pathEnd 7, name length 4) with the value "/u" (2) gives 7-4+2-1 = 4,
                // the length of "/u/x".
                this.expandedLength = this.pathEnd - this.envNameLength + this.envValueLength - 1u;
            }
            else
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 280, _MF_LITBLOCK, 366, 1);
                position = 1;
                // A value starting with '"' loses its first and last characters, both taken as
                // quotes, and the literal-366 character is put in front.
                valueLength = (int)(this.envValueLength - 2L);
                count = System.Math.Min(valueLength, 256 - position);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 280 + position, ws, 25, count);
                position = position + count;
                count = System.Math.Min(pathLength, 256 - position);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 280 + position, ws, pathStart, count);
                position = position + count;
                if ((1 == this.bracketedName))
                {
                    // For a bracketed reference the length formula subtracts 3 instead of 1.
                    this.expandedLength = this.pathEnd - this.envNameLength + this.envValueLength - 3u;
                }
                else
                {
                    // Unbracketed, the literal-366 character is also added after the tail when it
                    // fits, so a quoted value is wrapped at both ends.
                    if ((256 > position))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 280 + position, _MF_LITBLOCK, 366, 1);
                    }

                    this.expandedLength = this.pathEnd - this.envNameLength + this.envValueLength - 1u;
                }
            }

            // The token area is blanked before the rebuilt token is copied in, so no stale
            // characters remain beyond the new length.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 9192, (byte)32, 256);
            System.Buffer.BlockCopy(ws, 280, ws, 9192, (int)this.expandedLength);
            int length;
            length = (int)this.expandedLength;
            ws[801] = unchecked((byte)length);
            ws[800] = unchecked((byte)(length >> 8));
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            this.scanPosition = this.envNameStart;
            this.pathEnd = ((((System.UInt32)ws[800]) << 8) + ws[801]);
            this.scanPosition = this.envNameStart;
            while (true)
            {
                // The name ends at the directory separator at 12584, at a space or at the token
                // end; in "$HOME/x" with '/' as separator it ends at position 6.
                if ((ws[9192 + (int)this.scanPosition - 1] == ws[12584]))
                {
                    break;
                }

                if (((ws[9192 + (int)this.scanPosition - 1] == 32) || (this.scanPosition == this.pathEnd)))
                {
                    break;
                }

                this.scanPosition++;
            }

            // 6 - 2 gives a name length of 4, "HOME".
            this.envNameLength = this.scanPosition - this.envNameStart;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 536, (byte)32, 256);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 24, (byte)32, 256);
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(ws, 9192 + (int)this.envNameStart - 1, ws, 536, (int)this.envNameLength, 256);
            QuabeVex.COBOL.Program.EnvVar.SetName(QuabeVex.COBOL.Program.Helper.MoveAlphaToString(ws, 536, 256, this), this);
            string envValue;
            envValue = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
            // When the lookup raises the exception condition, the value area stays all spaces and
            // its trimmed length is 0.
            if ((false == QuabeVex.COBOL.Program.EnvVar.IsOnException(this)))
            {
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(ws, 24, 256, envValue, this);
            }

            // Trims trailing spaces by counting down from 256, stopping at 0 for an empty value.
            this.envValueLength = 256u;
            while (true)
            {
                if ((0u == this.envValueLength))
                {
                    break;
                }

                if ((ws[24 + (int)this.envValueLength - 1] != 32))
                {
                    break;
                }

                this.envValueLength--;
            }

            if ((((this.envValueLength >= 2u) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 24, _MF_LITBLOCK, 3, 2, 2) == 0)) || ((this.envValueLength >= 3u) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 24, _MF_LITBLOCK, 367, 3, 3) == 0))))
            {
                this.@_MF_PERFORM_346_22(ref _MF_LCDATA);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_54(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            this.returnCode = QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new QuabeVex.COBOL.Program.Reference(ws, 10256, 8, -1627389952), QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10264, 4), 0u);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_58(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this.@_MF_PERFORM_346_9(ref _MF_LCDATA) == false))
            {
                // Passes the name at 9192 with the three bytes 1187, 1186 and 1184 from the
                // literal put at 1184 by _MF_INITDAT, and receives the file handle at 832.
                this.returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_OPEN_FILE(new QuabeVex.COBOL.Program.Reference(ws, 9192, 256, -1744830464), ref ws[1187], ref ws[1186], ref ws[1184], new QuabeVex.COBOL.Program.Reference(ws, 832, 4, -1744830464));
                if ((0 != this.returnCode))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 370, 2);
                    if ((this.@_MF_PERFORM_346_16(ref _MF_LCDATA) == true))
                    {
                        return true;
                    }
                }

                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 792, _MF_LITBLOCK, 372, 8);
                // The first read uses the flag byte at 1185 with the offset field 792-799 set from
                // the literal at 372, and afterwards that field is read as the file size.
                this.returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_READ_FILE(new QuabeVex.COBOL.Program.Reference(ws, 832, 4, -1744830464), new QuabeVex.COBOL.Program.Reference(ws, 792, 8, 169000967), new QuabeVex.COBOL.Program.Reference(ws, 804, 4, 168345603), ref ws[1185], new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.paramFileBytes, _MF_LCDATA.paramFileIndex, 1, -1744830464));
                long fileSize;
                // The 8-byte offset field is assembled big-endian into fileSize and kept as a
                // 32-bit big-endian value at 804-807, the limit 346_20 and 346_51 test.
                fileSize = ws[792];
                for (int index = 793; index <= 799; index++)
                {
                    fileSize = (fileSize << 8) + ws[index];
                }

                int size;
                size = (int)fileSize;
                ws[807] = unchecked((byte)size);
                ws[806] = unchecked((byte)(size >> 8));
                ws[805] = unchecked((byte)(size >> 16));
                ws[804] = unchecked((byte)(size >> 24));
                QuabeVex.COBOL.Program.Comp5.Store64bitS(fileSize, ws, 10264, 4);
                // The buffer is exactly fileSize bytes, and the parameter-file reference is
                // pointed at it for 346_20.
                this.@_MF_PERFORM_346_54(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Reference buffer;
                buffer = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 10256, 8), 0, this);
                _MF_LCDATA.paramFileBytes = buffer.Bytes;
                _MF_LCDATA.paramFileIndex = buffer.Index;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 792, _MF_LITBLOCK, 372, 8);
                // The second read, with the flag byte at 1184 and the offset reset, fills the
                // buffer with 804-807 bytes; the file is then closed.
                this.returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_READ_FILE(new QuabeVex.COBOL.Program.Reference(ws, 832, 4, -1744830464), new QuabeVex.COBOL.Program.Reference(ws, 792, 8, 169000967), new QuabeVex.COBOL.Program.Reference(ws, 804, 4, 168345603), ref ws[1184], new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.paramFileBytes, _MF_LCDATA.paramFileIndex, 1, -1744830464));
                this.returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new QuabeVex.COBOL.Program.Reference(ws, 832, 4, -1744830464));
                ws[901] = unchecked((byte)1);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 816, _MF_LITBLOCK, 34, 4);
                // Steps the command-text position back one, so that the character after the file
                // name, already read by 346_9's last 346_20, is read again once the file is used
                // up.
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4) - 1), ws, 860);
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            while (true)
            {
                if (((ws[901] != 0) && (QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4) < (uint)((((((ws[804] << 8) + ws[805]) << 8) + ws[806]) << 8) + ws[807]))))
                {
                    System.Buffer.BlockCopy(_MF_LCDATA.paramFileBytes, _MF_LCDATA.paramFileIndex + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4), ws, 902, 1);
                    // In a parameter file, '*' starts a comment: bytes are skipped up to the next
                    // control character, which is then taken as the character read.
                    if ((ws[902] == 42))
                    {
                        do
                        {
                            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4) + 1), ws, 816);
                            System.Buffer.BlockCopy(_MF_LCDATA.paramFileBytes, _MF_LCDATA.paramFileIndex + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4), ws, 902, 1);
                        }
                        while (ws[902] >= 32);
                    }

                    // Control characters from the file, line breaks included, become spaces, so
                    // they separate values like blanks do.
                    if ((ws[902] < 32))
                    {
                        ws[902] = unchecked((byte)32);
                    }

                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4) + 1), ws, 816);
                    break;
                }

                // Reached when no file is active or the file is used up; file mode is turned off
                // and stays off until another '@'.
                ws[901] = unchecked((byte)0);
                System.Buffer.BlockCopy(ws, 11392 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4), ws, 902, 1);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4) + 1), ws, 860);
                // An '@' in the command text loads a parameter file, and the loop then reads its
                // first character; any other character is returned.
                if ((ws[902] != 64))
                {
                    break;
                }

                if ((this.@_MF_PERFORM_346_58(ref _MF_LCDATA) == true))
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == false) && (this.@_MF_PERFORM_346_15(ref _MF_LCDATA) == false))))
            {
                // When 10226 is 128, case conversion is off while the name is read.
                if ((ws[10226] == 128))
                {
                    this.CONVERTCASE_00028C4A = 0;
                }

                // The name starts at the character already in ws[902], one byte before the read
                // position, in whichever source is active.
                if ((ws[901] == 0))
                {
                    _MF_LCDATA.convertBytes = ws;
                    _MF_LCDATA.convertIndex = 11392 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4) - 1;
                    this.remainingLength = 600u;
                    this.remainingLength = this.remainingLength - QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4);
                }
                else
                {
                    _MF_LCDATA.convertBytes = _MF_LCDATA.paramFileBytes;
                    _MF_LCDATA.convertIndex = _MF_LCDATA.paramFileIndex + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4) - 1;
                    this.remainingLength = ((((((System.UInt32)ws[804] << 8) + ws[805]) << 8) + ws[806]) << 8) + ws[807];
                    this.remainingLength = this.remainingLength - QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4);
                }

                // When 10226 is 128 the short delimiter literal (3 of 5 bytes at 12000) is used,
                // otherwise the long one.
                if ((ws[10226] == 128))
                {
                    this.delimiterLength = 3u;
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 380, ws, 12000, 3, 5);
                }
                else
                {
                    this.delimiterLength = 5u;
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 383, ws, 12000, 5);
                }

                this.convertFlags = 8;
                // CBL_FILENAME_CONVERT's result, kept in returnCode, is used below as the length
                // of the name found.
                this.returnCode = QuabeVex.COBOL.Runtime.FileNameAPI.CBL_FILENAME_CONVERT(ref this.convertFlags, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.convertBytes, _MF_LCDATA.convertIndex, 1, -1744830464), new QuabeVex.COBOL.Program.Reference(ws, 12000, 5, -1744830464), this.remainingLength, this.delimiterLength);
                if ((ws[901] == 0))
                {
                    // The name is copied space-padded to 256, and the read position moves by
                    // length - 1, so the next read takes the byte just after the name.
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(ws, 11392 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4) - 1, ws, 9192, this.returnCode, 256);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4) + this.returnCode), ws, 860);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4) - 1), ws, 860);
                }
                else
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.paramFileBytes, _MF_LCDATA.paramFileIndex + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4) - 1, ws, 9192, this.returnCode, 256);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4) + this.returnCode), ws, 816);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 816, 4) - 1), ws, 816);
                }

                ws[801] = unchecked((byte)this.returnCode);
                ws[800] = unchecked((byte)(this.returnCode >> 8));
                // A token beginning with the two-character literal at 388 and not followed by '$'
                // has its name at position 3. A token beginning with '$' not followed by another
                // '$' has it at position 2. "$$" is left as typed.
                if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 9192, _MF_LITBLOCK, 388, 2, 2) == 0) && (ws[9192 + 2] != 36)))
                {
                    this.bracketedName = 1;
                    this.envNameStart = 3u;
                    this.@_MF_PERFORM_346_21(ref _MF_LCDATA);
                }
                else
                {
                    if ((ws[9192] == 36) && (ws[9192 + 1] != 36))
                    {
                        this.bracketedName = 0;
                        this.envNameStart = 2u;
                        this.@_MF_PERFORM_346_21(ref _MF_LCDATA);
                    }
                }

                // Case conversion is turned on for the words read after the name.
                if ((this.@_MF_PERFORM_346_20(ref _MF_LCDATA) == false))
                {
                    this.CONVERTCASE_00028C4A = 1;
                    return false;
                }
            }

            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            System.Buffer.BlockCopy(ws, 10424, ws, 968, 216);
            QuabeVex.COBOL.Program.Comp5.Store64bit(0L, ws, 1128);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 390, ws, 11992, 2);
            this.@_MF_PERFORM_346_18(ref _MF_LCDATA);
            if ((ws[968] == 48))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 58, 2);
            }
            else
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 56, 2);
            }

            System.Buffer.BlockCopy(_MF_LITBLOCK, 364, ws, 11992, 2);
            this.@_MF_PERFORM_346_18(ref _MF_LCDATA);
            // The command text is printed up to the read position, 860 - 1 bytes.
            QuabeVex.COBOL.Program.ConsoleIO.WriteLine(ws, 11392, ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4) - 1L)), this);
            this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            this.lineFeed = 0;
            if ((false == this.modeCheck()) && (ws[10396] != 2))
            {
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine(ws, 11392, ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 860, 4) - 1L)), this);
            }

            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 32, 2);
            int status;
            status = this.returnCode;
            // Status 0 prints a completion message only when N was not given and the mode is not
            // check; rebuild or convert with key action 2 or 3 uses literal 392 instead of 297.
            if ((0 == status))
            {
                if ((0 == ws[903]) && (false == this.modeCheck()))
                {
                    if ((this.modeRebuild() || this.modeConvert()))
                    {
                        if ((ws[10395] < 2))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 297, 2);
                        }
                        else
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 392, 2);
                        }
                    }
                    else
                    {
                        if ((this.modeCheck()))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 394, 2);
                        }
                        else
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 392, 2);
                        }
                    }
                }
            }
            else if (((1 == status) || (21 == status)) || (31 == status))
            {
                // Statuses 1, 21 and 31 first print a message matching the status unless the input
                // status at 10424 equals the literal at 396. Known input status pairs then map to
                // fixed messages, and an unknown one is shown raw through 346_63.
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 396, 2) != 0))
                {
                    if ((1 == this.returnCode))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 62, 2);
                    }
                    else
                    {
                        if ((21 == this.returnCode))
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 64, 2);
                        }
                        else
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 398, 2);
                        }
                    }

                    this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
                }

                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 400, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 293, 2);
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 402, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 404, 2);
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 72, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 54, 2);
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 406, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 150, 2);
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 84, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 86, 2);
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 408, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 410, 2);
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 412, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 136, 2);
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 414, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 270, 2);
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 416, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 160, 2);
                }
                else if (((ws[10433] == 5) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10424, _MF_LITBLOCK, 82, 2) == 0)))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 278, 2);
                }
                else
                {
                    System.Buffer.BlockCopy(ws, 10424, ws, 898, 2);
                    this.@_MF_PERFORM_346_63(ref _MF_LCDATA);
                }
            }
            else if (((2 == status) || (22 == status)) || (32 == status))
            {
                // Statuses 2, 22 and 32 print a matching message, then judge the output status at
                // 10640 in the same way, with one pair depending on output type 5.
                if ((2 == this.returnCode))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 111, 2);
                }
                else
                {
                    if ((22 == this.returnCode))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 418, 2);
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 420, 2);
                    }
                }

                this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10640, _MF_LITBLOCK, 422, 2) == 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 244, 2);
                }
                else
                {
                    if (((5 == this.outputFileType) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 10640, _MF_LITBLOCK, 424, 2) == 0)))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 278, 2);
                    }
                    else
                    {
                        System.Buffer.BlockCopy(ws, 10640, ws, 898, 2);
                        this.@_MF_PERFORM_346_63(ref _MF_LCDATA);
                    }
                }
            }
            else if ((3 == status))
            {
                // Status 3 prints its message and then shows the input status raw.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 60, 2);
                this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
                System.Buffer.BlockCopy(ws, 10424, ws, 898, 2);
                this.@_MF_PERFORM_346_63(ref _MF_LCDATA);
            }
            else if ((5 == status))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 426, 2);
            }
            else if ((6 == status))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 428, 2);
            }
            else if ((7 == status))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 93, 2);
            }
            else if ((8 == status))
            {
                // Status 8 prints two messages and then a number whose low half comes from
                // 10700-10701 and whose high half comes from the literal at 32, before setting
                // message literal 228.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 111, 2);
                this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 311, 2);
                this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
                System.Buffer.BlockCopy(ws, 10700, ws, 802, 2);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 800, _MF_LITBLOCK, 32, 2);
                // The four bytes at 800-803 form a big-endian number, reduced mod 1,000,000,000 to
                // fit the 9 edited positions using the picture at literal 430.
                QuabeVex.COBOL.Program.Edited.Store32bitNumericEdited((((((((ws[800] << 8) + ws[801]) << 8) + ws[802]) << 8) + ws[803]) % 1000000000), ws, 928, 9, _MF_LITBLOCK, 430, 2, _MF_LITBLOCK, 432);
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine(ws, 928, 9, this);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 228, 2);
            }
            else if ((4 != status))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 103, 2);
            }

            // Prints whatever message the status branch left pending.
            this.@_MF_PERFORM_346_1(ref _MF_LCDATA);
            // Counts follow only without N, outside check mode and without K's a, r or v.
            if (((0 == ws[903]) && (false == this.modeCheck())) && (ws[10395] < 2))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 435, 2);
                this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
                // The halves are swapped: 10367-10368 becomes the high half. Bytes 00 05 00 01 at
                // 10365-10368 print as 65541.
                System.Buffer.BlockCopy(ws, 10365, ws, 802, 2);
                System.Buffer.BlockCopy(ws, 10367, ws, 800, 2);
                QuabeVex.COBOL.Program.Edited.Store32bitNumericEdited((((((((ws[800] << 8) + ws[801]) << 8) + ws[802]) << 8) + ws[803]) % 1000000000), ws, 928, 9, _MF_LITBLOCK, 430, 2, _MF_LITBLOCK, 432);
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine(ws, 928, 9, this);
                if ((ws[10394] != 0))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 437, 2);
                    this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
                    // The second count is only the two bytes at 10369-10370.
                    System.Buffer.BlockCopy(ws, 10369, ws, 800, 2);
                    QuabeVex.COBOL.Program.Edited.Store32bitNumericEdited((ws[800] << 8) + ws[801], ws, 928, 9, _MF_LITBLOCK, 430, 2, _MF_LITBLOCK, 432);
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine(ws, 928, 9, this);
                }
            }
            else if (ws[10395] > 1)
            {
                // A key added or removed (-K:a, -K:v, -K:r) has no count after its message: the
                // message's line ends here.
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine("");
            }

            // Later messages end with line breaks again.
            this.lineFeed = 1;
        }

        [QuabeVex.COBOL.Info.CallableAttribute]
        public int ep(QuabeVex.COBOL.Program.Reference _MF_P0, QuabeVex.COBOL.Program.Reference _MF_P1)
        {
            _MF_LCTYPE_1 local_LINKAGE = default(_MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread run_unit_thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                run_unit_thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                this.@_MF_INITDAT_0000015A(ref local_LINKAGE);
                QuabeVex.COBOL.Program.Reference _MF_ref0 = _MF_P0;
                local_LINKAGE.param1Bytes = _MF_ref0.Bytes;
                local_LINKAGE.param1Index = _MF_ref0.Index;
                _MF_ref0 = _MF_P1;
                local_LINKAGE.param2Bytes = _MF_ref0.Bytes;
                local_LINKAGE.param2Index = _MF_ref0.Index;
                // The conversion, key-block and parameter-file references are set by 346_9, 346_52
                // and 346_58 during this call, so none carries over from a previous call.
                local_LINKAGE.convertBytes = null;
                local_LINKAGE.convertIndex = 0;
                local_LINKAGE.keyBlockBytes = null;
                local_LINKAGE.keyBlockIndex = 0;
                local_LINKAGE.paramFileBytes = null;
                local_LINKAGE.paramFileIndex = 0;
                this.@_MF_PERFORM_346_62(65537, ref local_LINKAGE);
            }
            finally
            {
                // ProgramExit runs even when 346_62 throws, so the run unit is always left.
                QuabeVex.COBOL.Program.Control.ProgramExit(run_unit_thread);
            }

            return this.returnCode;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool switchIsDash()
        {
            // True when the switch character at 944, which 346_15 and 346_43 test, is '-' (45).
            return (_MF_WSBLOCK[944] == 45);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool switchIsSlash()
        {
            // True when the switch character is '/' (47).
            return (_MF_WSBLOCK[944] == 47);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool altSwitchIsSlash()
        {
            // ws[952] holds the alternate switch character, which 346_25 swaps with ws[944] when
            // it is typed as an option letter.
            return (_MF_WSBLOCK[952] == 47);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool altSwitchIsDash()
        {
            // True when the alternate switch character is '-'.
            return (_MF_WSBLOCK[952] == 45);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool fillIsDash()
        {
            // ws[960] is the character 346_14 puts in place of each '$' in help text.
            return (_MF_WSBLOCK[960] == 45);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool fillIsSlash()
        {
            // True when that fill character is '/'.
            return (_MF_WSBLOCK[960] == 47);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool modeNotSet()
        {
            // The mode is a two-character code at 10352, written by U, F, S, 346_4 and 346_60;
            // each mode test compares it with its own literal, and this one with the literal at
            // 88.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10352, _MF_LITBLOCK, 88, 2) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool modeRebuild()
        {
            // Tests the literal at 101, which 346_60 selects when convert mode has no output name.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10352, _MF_LITBLOCK, 101, 2) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool modeConvert()
        {
            // Tests the literal at 42.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10352, _MF_LITBLOCK, 42, 2) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool modeSkip()
        {
            // Tests the literal at 115, which N selects outside check mode in 346_4.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10352, _MF_LITBLOCK, 115, 2) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool modeCheck()
        {
            // Tests the literal at 295, which F selects in 346_29.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10352, _MF_LITBLOCK, 295, 2) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool modeUpgrade()
        {
            // Tests the literal at 309, which U selects in 346_25.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10352, _MF_LITBLOCK, 309, 2) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool modeConvertIndexed()
        {
            // Tests the literal at 64, which 346_4 selects from convert mode for the literal-117 L
            // letters.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10352, _MF_LITBLOCK, 64, 2) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool modeConvertRelative()
        {
            // Tests the literal at 127, which 346_4 selects from convert mode for the literal-125
            // L letters.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10352, _MF_LITBLOCK, 127, 2) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool QUIET_00024503()
        {
            // True when E, P and V have left 10373 at 0; N outside check mode also resets it to 0.
            return (_MF_WSBLOCK[10373] == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool strategyOne()
        {
            // ws[10393] is set to 1, 3 or 4 by S in 346_37, and to 2 by 346_4 when strategy 1
            // comes with keys.
            return (_MF_WSBLOCK[10393] == 1);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool strategyTwo()
        {
            return (_MF_WSBLOCK[10393] == 2);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool strategyThree()
        {
            return (_MF_WSBLOCK[10393] == 3);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool strategyFour()
        {
            return (_MF_WSBLOCK[10393] == 4);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool longDelimiter()
        {
            // True when 346_9 last chose the five-character delimiter set.
            return (this.delimiterLength == 5u);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool shortDelimiter()
        {
            // True when 346_9 last chose the three-character delimiter set.
            return (this.delimiterLength == 3u);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool delimiterIsLong()
        {
            // Compares the delimiter bytes at 12000 with the long literal itself rather than
            // testing delimiterLength.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 12000, _MF_LITBLOCK, 383, 5) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool delimiterIsShort()
        {
            // Compares all five bytes at 12000 with the three-character literal, so under COBOL
            // comparison rules the last two must be spaces.
            return (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 12000, _MF_LITBLOCK, 380, 5, 3) == 0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool pathSeparatorIsColon()
        {
            // ws[12576] holds the path-list separator character; ':' here.
            return (_MF_WSBLOCK[12576] == 58);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool pathSeparatorIsSemicolon()
        {
            // ';' as the path-list separator.
            return (_MF_WSBLOCK[12576] == 59);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool dirSeparatorIsSlash()
        {
            // ws[12584] is the directory separator that 346_17 inserts and that ends the variable
            // name in 346_21; '/' here.
            return (_MF_WSBLOCK[12584] == 47);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool dirSeparatorIsBackslash()
        {
            // '\' (92) as the directory separator.
            return (_MF_WSBLOCK[12584] == 92);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool altDirSeparatorIsBackslash()
        {
            // ws[12592] holds an alternate directory separator; '\' here.
            return (_MF_WSBLOCK[12592] == 92);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool altDirSeparatorIsSlash()
        {
            // '/' as the alternate directory separator.
            return (_MF_WSBLOCK[12592] == 47);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws;
            ws = this._MF_WSBLOCK;
            if ((this._MF_FIRST_TIME_1 == 0))
            {
                this._MF_FIRST_TIME_1 = 1;
                // Blanking comes first, so any field not set below starts as spaces rather than
                // zeros.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 0, (byte)32, 12600);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 0, _MF_LITBLOCK, 439, 17);
                this.lineLimit = 81;
                this.spareFlag = 0;
                this.envNameLength = 0u;
                this.pathEnd = 0u;
                this.scanPosition = 0u;
                this.envNameStart = 0u;
                this.envValueLength = 0u;
                this.expandedLength = 0u;
                this.bracketedName = 0;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 856, (byte)0, 4);
                ws[911] = 0;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 917, (byte)0, 5);
                this.newNameLength = 0;
                this.outputFormat = 0;
                this.outputFileType = 0;
                this.inputTypeGiven = 0;
                this.inputFileType = 0;
                this.duplicatesAllowed = 0;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 1184, _MF_LITBLOCK, 456, 4);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 10354, (byte)0, 4);
                ws[10359] = 0;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 10361, (byte)0, 4);
                ws[10379] = 0;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10384, _MF_LITBLOCK, 460, 9);
                this.spareCount = 0;
                this.CONVERTCASE_00028C4A = 0;
                this.convertFlags = 0;
                this.remainingLength = 0u;
                this.delimiterLength = 0u;
                this.wrapStart = 0;
                this.printLength = 0;
                ws[12016] = 32;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12024, _MF_LITBLOCK, 469, 8);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12032, _MF_LITBLOCK, 477, 4);
                this.messageReady = 0;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12040, _MF_LITBLOCK, 88, 2);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 12044, _MF_LITBLOCK, 481, 2);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 12048, (byte)0, 2);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 12056, (byte)0, 2);
                this.lineFeed = 0;
                this.savedMessage = 0;
                this.errorLevel = 0;
                this.lengthCheckSkipped = 0;
                this.returnCode = 0;
            }

            // External data is shared by name across the run unit, so this reference sees values
            // other programs left there.
            QuabeVex.COBOL.Program.Reference _MF_ref0 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("STATISTICS-AREA", 12, this);
            _MF_LCDATA.statsBytes = _MF_ref0.Bytes;
            _MF_LCDATA.statsIndex = _MF_ref0.Index;
        }

        public void @_MF_CANCEL()
        {
            if ((this._MF_FIRST_TIME_1 != 0))
            {
                this._MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Starts with the first-time flag clear, so the first ep call runs the full
        /// initialisation.
        /// </summary>
        public rbldmain()
        {
            this._MF_FIRST_TIME_1 = 0;
            // 12600 bytes of working storage and room after them for the 256-byte file header
            // that 346_6's request (x"0003") returns into the 176-byte record area at 12400; it
            // runs over the separators at 12576-12599, which MAIN sets again on every call.
            this._MF_WSBLOCK = new byte[12656];
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// The external STATISTICS-AREA bound by _MF_INITDAT.
            /// </summary>
            public byte[] statsBytes;
            public int statsIndex;
            /// <summary>
            /// The two caller references from ep.
            /// </summary>
            public byte[] param1Bytes;
            public int param1Index;
            public byte[] param2Bytes;
            public int param2Index;
            /// <summary>
            /// Start of the name 346_9 gives to CBL_FILENAME_CONVERT, in either the command text or
            /// the parameter file.
            /// </summary>
            public byte[] convertBytes;
            public int convertIndex;
            /// <summary>
            /// The key block: memory from 346_52 or 346_4, or the block 346_5 loads from the
            /// address at 10824.
            /// </summary>
            public byte[] keyBlockBytes;
            public int keyBlockIndex;
            /// <summary>
            /// The in-memory parameter file loaded by 346_58 and read byte by byte by 346_20.
            /// </summary>
            public byte[] paramFileBytes;
            public int paramFileIndex;
        }
    }
}
