/*
 * Parses command-line arguments into a 255-byte working field and sorts each one by its text after
 * the last dot. Every PERFORM routine works on the shared _MF_WSBLOCK and on a local record passed
 * by ref. _5 reads arguments one at a time, trims trailing spaces, strips one pair of surrounding
 * quotes with _11, and lowercases a copy at offset 256 for comparison; _26 then matches that
 * copy's extension against literals and writes flag bytes into the bpu record. _9 and _30 find
 * colon, slash, backslash and dot positions in a name. The two callable entry points, mx and
 * quadaro_processcmd, set up local storage and hand off to other PERFORM routines.
 */
using System;

using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.QUADARO.@internal
{
#region  class : quadaro_cmdline
    public partial class quadaro_cmdline : IObjectControl
    {
        /// <summary>
        /// Walks the leading run of non-space bytes (32) in the 255-byte field at offset 0 and
        /// replaces each '=' (61) with the one-byte literal at offset 546. The walk stops at the
        /// first space or after position 255, so with "a=b c=d" only the first '=' is replaced. bqz
        /// is set to 0 here and is part of the replace condition.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_31(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSVARS = _MF_WSBLOCK;
            _MF_LCDATA.bqz = 0;
            _MF_LCDATA.bra = 1;
            while (true) 
            {
                if (_MF_LCDATA.bra > 255)
                {
                    break;
                }

                if (((_MF_WSVARS[0 + _MF_LCDATA.bra - 1] != 32)))
                {
                    if (((_MF_WSVARS[0 + _MF_LCDATA.bra - 1] == 61) && (_MF_LCDATA.bqz == 0)))
                    {
                        Buffer.BlockCopy(_MF_LITBLOCK, 546, _MF_WSVARS, 0 + _MF_LCDATA.bra - 1, 1);
                    }

                    ++_MF_LCDATA.bra;
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Sorts the current argument by its extension and records the result as flag bytes. It
        /// relies on mm, ml and mo being set beforehand, and on the lowercased copy at offset 256
        /// that _5 prepares. When no dot was recorded (mm is 0) it returns at once.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSVARS = _MF_WSBLOCK;
            if ((mm == 0))
            {
                return;
            }

            // mm is the 1-based position of the dot, so the comparison starts at the dot itself.
            // For example mm = 6 gives offset 5 and compares 250 bytes starting at working offset
            // 261.
            int extensionOffset = mm - 1;
            if ((255 - extensionOffset < 0))
            {
                throw new COBOLRefModOverflowException();
            }
            int extensionLength = 255 - extensionOffset;

            // The branches are tested in order and only the first match runs. A branch that
            // matches sets byte 1288 to 121, which _5 reset to 110 for this argument, and most
            // branches also write a code into bpu+6409. Several branches act only while the
            // 255-byte field at bpu+5609 still equals ALL of the one-byte literal at offset 4.
            if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256 + extensionOffset, _MF_LITBLOCK, 367, extensionLength, 7)) == 0))
            {
                _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6409] = 114;
                _MF_WSVARS[1288] = 121;
                // Byte 6409 is provisionally set to 114; if pk accepts the record it becomes 108
                // and byte 8464 is set to 121.
                if ((pk(_MF_LCDATA.bpu, _MF_LCDATA.bpv)))
                {
                    _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6409] = 108;
                    _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 8464] = 121;
                }
            }
            else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256 + extensionOffset, _MF_LITBLOCK, 3062, extensionLength, 5)) == 0))
            {
                if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1)) == 0))
                {
                    _MF_WSVARS[1288] = 121;
                    _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6409] = 102;
                }
            }
            else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256 + extensionOffset, _MF_LITBLOCK, 525, extensionLength, 4)) == 0))
            {
                if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1)) == 0))
                {
                    _MF_WSVARS[1288] = 121;
                    _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6409] = 100;
                }
            }
            else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256 + extensionOffset, _MF_LITBLOCK, 3067, extensionLength, 4)) == 0))
            {
                _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 8179] = 121;
                if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1)) == 0))
                {
                    _MF_WSVARS[1288] = 121;
                    _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6409] = 100;
                }
            }
            else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256 + extensionOffset, _MF_LITBLOCK, 3071, extensionLength, 4)) == 0))
            {
                _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 8179] = 121;
                if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1)) == 0))
                {
                    _MF_WSVARS[1288] = 121;
                    _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6409] = 100;
                }
            }
            else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256 + extensionOffset, _MF_LITBLOCK, 76, extensionLength, 4)) == 0))
            {
                if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1)) == 0))
                {
                    _MF_WSVARS[1288] = 121;
                    _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6409] = 109;
                }
            }
            else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256 + extensionOffset, _MF_LITBLOCK, 3075, extensionLength, 4)) == 0))
            {
                if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1)) == 0))
                {
                    _MF_WSVARS[1288] = 121;
                    _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6409] = 106;
                    // This branch stores the argument itself as the current name: the original,
                    // not lowercased, text goes to 5609, mo to its length at 5864, and 4 literal
                    // bytes to 5868. Then _4 runs, and the 64-bit value at 7071 is raised to at
                    // least 10000.
                    Buffer.BlockCopy(_MF_WSVARS, 0, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, 255);
                    Comp5.Store32bit(mo, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864);
                    Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5868, _MF_LITBLOCK, 0, 4);
                    _MF_PERFORM_1261562_4(ref _MF_LCDATA);
                    if (((Comp5.Load64bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7071, (8))) < (10000u)))
                    {
                        Comp5.Store64bit(10000L, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 7071);
                    }
                }
            }
            else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256 + extensionOffset, _MF_LITBLOCK, 3079, extensionLength, 4)) == 0))
            {
                _MF_WSVARS[1288] = 121;
            }
            else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256 + extensionOffset, _MF_LITBLOCK, 3083, extensionLength, 9)) == 0))
            {
                _MF_WSVARS[1288] = 121;
            }

            // Also runs after the chain above. If no name was stored, the first 5 or 4 bytes of
            // the lowercased argument are compared with two literals and a match flags byte 6409
            // with 109.
            if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LITBLOCK, 4, 255, 1)) == 0))
            {
                if ((((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256, _MF_LITBLOCK, 3092, 5, 5)) == 0) ||
 ((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 256, _MF_LITBLOCK, 3097, 4, 4)) == 0)))
                {
                    _MF_WSVARS[1288] = 121;
                    _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6409] = 109;
                }
            }

            // The argument length is saved at 5864 first, so the else branch can copy exactly that
            // many bytes.
            if ((sz()))
            {
                Comp5.Store32bit(mo, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864);
                // ml is the position of the last slash or backslash. The argument is split there:
                // bytes 1..ml go to 5872 with ml at 6127, and the remaining mo-ml bytes go to 5609
                // with that count at 5864. Example: "dir/a.cbl" (mo 9, ml 4) gives "dir/" of
                // length 4 and "a.cbl" of length 5.
                if ((ml != 0))
                {
                    if ((nc(_MF_LCDATA.bpu, _MF_LCDATA.bpv)))
                    {
                        ConsoleIO.WriteLine("TRACE: warning fixture contains path!");
                    }

                    Alphanumeric.MoveAlphaToAlpha(_MF_WSVARS, 0, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5872, (ml), 255);
                    Comp5.Store32bit(ml, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6127);
                    Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, (byte)32, 255);
                    Alphanumeric.MoveAlphaToAlpha(_MF_WSVARS, 0 + (1 + ml - 1), _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, (int)((long)(mo) - (long)ml), 255);
                    Comp5.Store32bit(mo - ml, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864);
                    if ((nc(_MF_LCDATA.bpu, _MF_LCDATA.bpv)))
                    {
                        ConsoleIO.Write("TRACE: fixture-path : [");
                        ConsoleIO.Write(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5872, (int)Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 6127, (4)), this);
                        ConsoleIO.WriteLine("]");
                        ConsoleIO.Write("TRACE: new fixture  : [");
                        ConsoleIO.Write(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, (int)Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, (4)), this);
                        ConsoleIO.WriteLine("]");
                    }

                    // Byte 6131 records the result of sy() as 121 or 110.
                    if ((sy()))
                    {
                        _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6131] = 121;
                    }
                    else
                    {
                        _MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 6131] = 110;
                    }
                }
                else
                {
                    Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, (byte)32, 255);
                    Alphanumeric.MoveAlphaToAlpha(_MF_WSVARS, 0, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, (int)Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, (4)), 255);
                }

                // Loads a 1024-byte prefix from bpu+462, with its length from bpu+1486, into local
                // scratch at 26392. If that prefix begins with a quote (34), it is shifted left
                // one byte through the scratch at 27416 and the length drops by 2 to drop both
                // quotes.
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 26392, (byte)32, 1024);
                Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 462, _MF_LCDATA._MF_LCBLOCK, 26392, 1024);
                _MF_LCDATA.bqx = Comp5.Load32bitS(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 1486, (4));
                if (((_MF_LCDATA._MF_LCBLOCK[26392] == 34)))
                {
                    Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 27416, (byte)32, 1024);
                    _MF_LCDATA.bqx = _MF_LCDATA.bqx - 2;
                    Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 26392 + 1, _MF_LCDATA._MF_LCBLOCK, 27416, _MF_LCDATA.bqx, 1024);
                    Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 26392, (byte)32, 1024);
                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 27416, _MF_LCDATA._MF_LCBLOCK, 26392, 1024);
                }

                // When the stored name starts with that prefix, the prefix is removed through the
                // scratch at 25368. One '/' (47) or '\' (92) right after the prefix is removed
                // with it, and the length at 5864 is reduced by bqx.
                if (((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LCDATA._MF_LCBLOCK, 26392, _MF_LCDATA.bqx)) == 0))
                {
                    if (((_MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 5609 + 1 + _MF_LCDATA.bqx - 1] == 47) || (_MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 5609 + 1 + _MF_LCDATA.bqx - 1] == 92)))
                    {
                        // The remaining length must not be negative, so a prefix longer than the
                        // 255-byte field raises COBOLRefModOverflowException before the move.
                        if (((255 - (2 + _MF_LCDATA.bqx - 1)) < 0))
                        {
                            throw new COBOLRefModOverflowException();
                        }
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609 + 2 + _MF_LCDATA.bqx - 1, _MF_LCDATA._MF_LCBLOCK, 25368, 255 - (2 + _MF_LCDATA.bqx - 1), 1024);
                    }
                    else
                    {
                        if (((255 - (1 + _MF_LCDATA.bqx - 1)) < 0))
                        {
                            throw new COBOLRefModOverflowException();
                        }
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609 + 1 + _MF_LCDATA.bqx - 1, _MF_LCDATA._MF_LCBLOCK, 25368, 255 - (1 + _MF_LCDATA.bqx - 1), 1024);
                    }

                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 25368, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, 255);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, (4)) - _MF_LCDATA.bqx, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864);
                }

                // _4 runs after the name and its length have been settled, whether or not a prefix
                // was removed.
                _MF_PERFORM_1261562_4(ref _MF_LCDATA);
            }

            // Runs only while the 32-bit count at 6387 is still zero. It compares the
            // original-case text at offset 0, not the lowercased copy, against the same extension
            // literals as above.
            if ((Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 6387, (4)) == 0u))
            {
                extensionOffset = mm - 1;
                if ((255 - extensionOffset < 0))
                {
                    throw new COBOLRefModOverflowException();
                }
                extensionLength = 255 - extensionOffset;

                if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 0 + extensionOffset, _MF_LITBLOCK, 3062, extensionLength, 5)) == 0))
                {
                    // One literal byte is placed in front of the whole argument at 6132, which
                    // leaves 254 bytes for the text. The count stored at 6387 is mo+1 to include
                    // that byte.
                    Buffer.BlockCopy(_MF_LITBLOCK, 3101, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6132, 1);
                    Alphanumeric.MoveAlphaToAlpha(_MF_WSVARS, 0, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6132 + 1, (int)(mo), 254);
                    Comp5.Store32bit(mo, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6387);
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 6387, (4)) + 1), _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6387);
                }
                else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 0 + extensionOffset, _MF_LITBLOCK, 3067, extensionLength, 4)) == 0))
                {
                    // For these extensions the name already stored at 5609 and its 4-byte length
                    // are copied as they are into 6132 and 6387.
                    Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6132, 255);
                    Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6387, 4);
                }
                else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 0 + extensionOffset, _MF_LITBLOCK, 3071, extensionLength, 4)) == 0))
                {
                    Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6132, 255);
                    Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6387, 4);
                }
                else if (((Alphanumeric.CompareAlphaToAlpha(_MF_WSVARS, 0 + extensionOffset, _MF_LITBLOCK, 525, extensionLength, 4)) == 0))
                {
                    Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6132, 255);
                    Buffer.BlockCopy(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 6387, 4);
                }
            }

            return;
        }

        /// <summary>
        /// Loops over the command-line arguments starting with the first and returns true as soon
        /// as one argument is handled completely. The fields at 0 and 1816 are cleared and the
        /// counters mq and mh reset before the first fetch.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSVARS = _MF_WSBLOCK;
            Alphanumeric.InitBlock(_MF_WSVARS, 0, (byte)32, 255);
            Alphanumeric.InitBlock(_MF_WSVARS, 1816, (byte)32, 255);
            mq = 0;
            mh = 1;
            CommandLine.SetCurrentArgument(1, this);
            string argument = CommandLine.GetCurrentArgument(this);
            // If fetching fails, the field stays cleared, and the loop condition then decides
            // whether to stop.
            if ((!CommandLine.IsOnException(this)))
            {
                Helper.MoveStringToAlpha(_MF_WSVARS, 0, 255, argument, this);
            }
            while (true) 
            {
                // The loop ends when the field equals ALL of the one-byte literal at offset 4.
                if (((Alphanumeric.CompareAlphaToAllAlpha(_MF_WSVARS, 0, _MF_LITBLOCK, 4, 255, 1)) == 0))
                {
                    break;
                }

                // Trailing-space trim: mo becomes the position of the last non-space byte. For "ab
                // " it ends at 2.
                for (mo = 255; ((_MF_WSVARS[0 + mo - 1] == 32)); --mo)
                {
                }

                _MF_PERFORM_1261562_11(ref _MF_LCDATA);
                // Comparisons use a lowercased copy at 256, while offset 0 keeps the original case
                // for the branches that copy or compare the real text. Byte 1288 is reset to 110
                // so each argument starts unmatched.
                Buffer.BlockCopy(_MF_WSVARS, 0, _MF_WSVARS, 256, 255);
                mw = global::QuabeVex.COBOL.Runtime.CharAPI.CBL_TOLOWER(new Reference(_MF_WSVARS, 256, 255, -1744830464), 255u);
                _MF_WSVARS[1288] = 110;
                if ((_MF_PERFORM_1261562_24(ref _MF_LCDATA) || _MF_PERFORM_1261562_25(ref _MF_LCDATA)))
                {
                    return true;
                }

                // If sz() is still false after _26, the argument is handed to _1 and the method
                // returns true.
                if ((!sz()))
                {
                    _MF_PERFORM_1261562_26(ref _MF_LCDATA);
                }

                if ((!sz()))
                {
                    _MF_PERFORM_1261562_1(ref _MF_LCDATA);
                    return true;
                }

                ++mh;
                CommandLine.SetCurrentArgument(mh, this);
                // The field is cleared before the next fetch so that no tail of a longer earlier
                // argument remains.
                Alphanumeric.InitBlock(_MF_WSVARS, 0, (byte)32, 255);
                argument = CommandLine.GetCurrentArgument(this);
                if ((!CommandLine.IsOnException(this)))
                {
                    Helper.MoveStringToAlpha(_MF_WSVARS, 0, 255, argument, this);
                }
            }

            // After the loop, true is returned only when _15 reports true. Otherwise the four
            // routines run in the order 27, 3, 28, 29 and false is returned.
            if (((_MF_PERFORM_1261562_15(ref _MF_LCDATA) == false)))
            {
                _MF_PERFORM_1261562_27(ref _MF_LCDATA);
                _MF_PERFORM_1261562_3(ref _MF_LCDATA);
                _MF_PERFORM_1261562_28(ref _MF_LCDATA);
                _MF_PERFORM_1261562_29(ref _MF_LCDATA);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets bql to the length of the name at 5609 without its last extension. The scan goes
        /// backwards from the stored length until it finds a dot (46) or reaches position 1.
        /// Example: "a.cbl" (length 5) stops at 2, and the final decrement gives bql = 1 ("a").
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSVARS = _MF_WSBLOCK;
            _MF_LCDATA.bql = Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, (4));
            while (true) 
            {
                if (((_MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 5609 + _MF_LCDATA.bql - 1] == 46) || (_MF_LCDATA.bql == 1u)))
                {
                    break;
                }
                else
                {
                    --_MF_LCDATA.bql;
                }
            }

            // If the scan reached position 1, bql goes back to the full length, so "abc" keeps
            // length 3. A lone dot at position 1 is handled the same way.
            if (((_MF_LCDATA.bql == 1u)))
            {
                _MF_LCDATA.bql = Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, (4));
            }

            if (((_MF_LCDATA.bpu[0 + _MF_LCDATA.bpv + 5609 + _MF_LCDATA.bql - 1] == 46)))
            {
                --_MF_LCDATA.bql;
            }
        }

        /// <summary>
        /// Strips one surrounding quote pair. When the first byte is '"' (34), mo drops by 2 and
        /// bytes 2..mo+1 are copied through the scratch at 25368 back into a space-filled field, so
        /// "\"a b\"" (mo 5) becomes "a b" with mo 3. Byte 1024 records the outcome as 121 (quoted)
        /// or 110 (not quoted).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSVARS = _MF_WSBLOCK;
            if (((_MF_WSVARS[0] == 34)))
            {
                mo -= 2;
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 25368, (byte)32, 1024);
                Alphanumeric.MoveAlphaToAlpha(_MF_WSVARS, 0 + 1, _MF_LCDATA._MF_LCBLOCK, 25368, mo, 1024);
                Alphanumeric.InitBlock(_MF_WSVARS, 0, (byte)32, 255);
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 25368, _MF_WSVARS, 0, 255);
                _MF_WSVARS[1024] = 121;
            }
            else
            {
                _MF_WSVARS[1024] = 110;
            }
        }

        /// <summary>
        /// Trims and unquotes the argument in the working field, then records positions in it. mk
        /// becomes one less than the last colon's position (mo if there is none), ml the last '/'
        /// or '\' position, and mm the last dot position. Positions 1 through mo-1 are examined.
        /// Example: "c:\x\a.cbl" (mo 10) gives mk 1, ml 5, mm 7.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSVARS = _MF_WSBLOCK;
            for (mo = 255; ((_MF_WSVARS[0 + mo - 1] == 32)); --mo)
            {
            }

            // ml and mm start at 0, so 0 means the character was not found. _26 returns early on
            // mm 0, and the split step skips splitting on ml 0.
            ml = 0;
            _MF_PERFORM_1261562_11(ref _MF_LCDATA);
            mk = mo;
            mm = 0;
            for (_MF_LCDATA.bqy = 1; (_MF_LCDATA.bqy != mo); ++_MF_LCDATA.bqy)
            {
                if (((_MF_WSVARS[0 + _MF_LCDATA.bqy - 1] == 58)))
                {
                    mk = _MF_LCDATA.bqy;
                    --mk;
                }

                if (((_MF_WSVARS[0 + _MF_LCDATA.bqy - 1] == 47) || (_MF_WSVARS[0 + _MF_LCDATA.bqy - 1] == 92)))
                {
                    ml = _MF_LCDATA.bqy;
                }

                if (((_MF_WSVARS[0 + _MF_LCDATA.bqy - 1] == 46)))
                {
                    mm = _MF_LCDATA.bqy;
                }
            }
        }

        /// <summary>
        /// Callable entry point. It enters the run unit, allocates 37952 bytes of local storage,
        /// and initializes the local record. It points bqb/bqc at the caller's argument bytes,
        /// leaves the command pointers null, stores the count and size, and runs _45. ProgramExit
        /// in finally runs even when _45 throws, and the result comes from _MF_RETTEMP.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public long mx(Reference arguments, int argumentCount, int argumentSize)
        {
            _MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                localData._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 37952);
                _MF_INITDAT_00133FFA(ref localData);
                localData.bpy = null;
                localData.bpz = 0;
                Reference argumentsReference = arguments;
                localData.bqb = argumentsReference.Bytes;
                localData.bqc = argumentsReference.Index;
                localData.bqg = null;
                localData.bqh = 0;
                localData.bqj = null;
                localData.bqk = 0;
                localData.bqd = argumentCount;
                localData.bqe = argumentSize;
                _MF_PERFORM_1261562_45(ref localData);
            }
            finally
            {
                Control.ProgramExit(thread);
            }

            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// Callable entry point set up the same way as mx, except that the caller's command bytes
        /// and length go into bpy/bpz/bqa, the argument pointers stay null, and _44 runs.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public long quadaro_processcmd(Reference command, int commandLength)
        {
            _MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                localData._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 37952);
                _MF_INITDAT_00133FFA(ref localData);
                Reference commandReference = command;
                localData.bpy = commandReference.Bytes;
                localData.bpz = commandReference.Index;
                localData.bqb = null;
                localData.bqc = 0;
                localData.bqg = null;
                localData.bqh = 0;
                localData.bqj = null;
                localData.bqk = 0;
                localData.bqa = commandLength;
                _MF_PERFORM_1261562_44(ref localData);
            }
            finally
            {
                Control.ProgramExit(thread);
            }

            return localData._MF_RETTEMP;
        }
    }
#endregion
}
