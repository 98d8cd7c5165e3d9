/*
 * Fills one shared local record with settings, writing defaults first so that any source that
 * fails or is skipped leaves a known value. _MF_PERFORM_169_10 writes default blocks and two flag
 * bytes at offsets 670 through 709 and 726 through 733. It then overrides them through six
 * Control.Call requests when MVSIDE_000022A9 holds, or else by splitting an environment value held
 * in the 80-byte work field at 2056. _MF_PERFORM_169_9 and _MF_PERFORM_169_8 mainly fill the
 * fields at +24 and +128 from environment variables, with fallbacks. UnstringNextToken moves ct
 * across the work field to cut out tokens, and StoreBinary writes integers big-endian; all three
 * perform methods work on the same _MF_LCDATA record by reference.
 */
#pragma warning disable 1591

    using global::System;

    public partial class a : QuabeVex.COBOL.Program.IObjectControl
    {
        #line 169 "OO-Helper.cbl"
        /// <summary>
        /// When MVSIDE_000022A9 is false and ef or ei is true, only the defaults are written and
        /// nothing overrides them.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA) { {
            #line 170 "OO-Helper.cbl"
            // The two branches differ only in their literals: when fd() is true the 8-byte fields
            // come from literal 4017 and the 4-byte fields from 4025, otherwise from 4029 and
            // 4037, with 694 taking 4041. In both branches 702 gets literal 4017 and both flag
            // bytes start as 240.
            if (fd())
            {
                #line 172 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 670, _MF_LITBLOCK, 4017, 8);
                #line 175 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 726, _MF_LITBLOCK, 4025, 4);
                #line 176 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 678, _MF_LITBLOCK, 4017, 8);
                #line 176 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 730, _MF_LITBLOCK, 4025, 4);
                #line 177 "OO-Helper.cbl"
                _MF_LCDATA.awa[_MF_LCDATA.awb + 686] = (byte)240;
                #line 177 "OO-Helper.cbl"
                _MF_LCDATA.awa[_MF_LCDATA.awb + 687] = (byte)240;
                #line 178 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 694, _MF_LITBLOCK, 4017, 8);
                #line 178 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 702, _MF_LITBLOCK, 4017, 8);
            }
            else
            {
                #line 182 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 670, _MF_LITBLOCK, 4029, 8);
                #line 185 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 726, _MF_LITBLOCK, 4037, 4);
                #line 186 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 678, _MF_LITBLOCK, 4029, 8);
                #line 186 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 730, _MF_LITBLOCK, 4037, 4);
                #line 187 "OO-Helper.cbl"
                _MF_LCDATA.awa[_MF_LCDATA.awb + 686] = (byte)240;
                #line 187 "OO-Helper.cbl"
                _MF_LCDATA.awa[_MF_LCDATA.awb + 687] = (byte)240;
                #line 188 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 694, _MF_LITBLOCK, 4041, 8);
                #line 188 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 702, _MF_LITBLOCK, 4017, 8);
            }

            #line 192 "OO-Helper.cbl"
            // Each of the six calls below uses project 0x00040000 and one relation id from 0x20BC
            // through 0x20C1. Each call is checked on its own, so a failing call leaves only its
            // own field at the default and does not stop the later calls.
            if (MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
            {
                #line 194 "OO-Helper.cbl"
                uidProject_00014D8B = 0x00040000;
                #line 195 "OO-Helper.cbl"
                uidRelation_00014DF4 = 0x000020BC;
                #line 196 "OO-Helper.cbl"
                nWidth_00014D26 = 12;
                #line 196 "OO-Helper.cbl"
                // The callee name comes from literal 3719, moved as 18 bytes into the 30-byte
                // field at 2512 and passed as a string. The reply comes back through a Reference
                // over the 260-byte area at 2248.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3719, _MF_WSBLOCK, 2512, 18, 30);
                #line 197 "OO-Helper.cbl"
                ISIGNAL_00014CC0 = (int)QuabeVex.COBOL.Program.Control.Call((uint)0, QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(this._MF_WSBLOCK, 2512, 30, this), new object[] { uidProject_00014D8B, uidRelation_00014DF4, new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 2248, 260, -1207959552), nWidth_00014D26 }, this);
                #line 201 "OO-Helper.cbl"
                // A zero return is taken as success; any other value leaves the defaults at 670
                // and 726 untouched.
                if (0 == ISIGNAL_00014CC0)
                {
                    #line 203 "OO-Helper.cbl"
                    _MF_PERFORM_169_21(ref _MF_LCDATA);
                    #line 203 "OO-Helper.cbl"
                    // Only nWidth bytes of the 260-byte reply are moved into the 80-byte work
                    // field, with padding after them. nWidth is not read back from the inline
                    // argument array, so the move uses the field's current value.
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 2248, _MF_WSBLOCK, 2056, (int)(nWidth_00014D26), 80);
                    #line 204 "OO-Helper.cbl"
                    // ct is set to 1 before the conversion and _MF_PERFORM_169_23, the same as on
                    // the parse path further down.
                    ct = (byte)1;
                    #line 204 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Helper.InspectConverting(_MF_WSBLOCK, 2056, 80, _MF_LITBLOCK, 3737);
                    #line 205 "OO-Helper.cbl"
                    _MF_PERFORM_169_23(ref _MF_LCDATA);
                    #line 206 "OO-Helper.cbl"
                    // The low eight decimal digits of cr go into the 8-byte field, and the full
                    // value goes into the 4-byte big-endian field at 726. For example, cr =
                    // 123456789 stores 23456789 at 670 and bytes 07 5B CD 15 at 726.
                    QuabeVex.COBOL.Program.Display.Store64bitUE((long)((((ulong)(this.cr)) % 100000000L)), _MF_LCDATA.awa, _MF_LCDATA.awb + 670, 8);
                    #line 207 "OO-Helper.cbl"
                    StoreBinary(_MF_LCDATA.awa, _MF_LCDATA.awb + 726, 4, (long)cr);
                }

                #line 210 "OO-Helper.cbl"
                // The second call runs the same sequence for relation 0x20BD and writes its result
                // to the pair at 678 and 730.
                uidProject_00014D8B = 0x00040000;
                #line 211 "OO-Helper.cbl"
                uidRelation_00014DF4 = 0x000020BD;
                #line 212 "OO-Helper.cbl"
                nWidth_00014D26 = 12;
                #line 212 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3719, _MF_WSBLOCK, 2512, 18, 30);
                #line 213 "OO-Helper.cbl"
                ISIGNAL_00014CC0 = (int)QuabeVex.COBOL.Program.Control.Call((uint)0, QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(this._MF_WSBLOCK, 2512, 30, this), new object[] { uidProject_00014D8B, uidRelation_00014DF4, new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 2248, 260, -1207959552), nWidth_00014D26 }, this);
                #line 217 "OO-Helper.cbl"
                if (0 == ISIGNAL_00014CC0)
                {
                    #line 219 "OO-Helper.cbl"
                    _MF_PERFORM_169_21(ref _MF_LCDATA);
                    #line 219 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 2248, _MF_WSBLOCK, 2056, (int)(nWidth_00014D26), 80);
                    #line 220 "OO-Helper.cbl"
                    ct = (byte)1;
                    #line 220 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Helper.InspectConverting(_MF_WSBLOCK, 2056, 80, _MF_LITBLOCK, 3737);
                    #line 221 "OO-Helper.cbl"
                    _MF_PERFORM_169_23(ref _MF_LCDATA);
                    #line 222 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Display.Store64bitUE((long)((((ulong)(this.cr)) % 100000000L)), _MF_LCDATA.awa, _MF_LCDATA.awb + 678, 8);
                    #line 223 "OO-Helper.cbl"
                    StoreBinary(_MF_LCDATA.awa, _MF_LCDATA.awb + 730, 4, (long)cr);
                }

                #line 227 "OO-Helper.cbl"
                uidProject_00014D8B = 0x00040000;
                #line 228 "OO-Helper.cbl"
                uidRelation_00014DF4 = 0x000020BE;
                #line 229 "OO-Helper.cbl"
                // Both option calls use the callee name at literal 3993 and pass
                // nValueOption_00014E5E directly in the array. nWidth is not reassigned here and
                // still holds 12 from the block above.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3993, _MF_WSBLOCK, 2512, 18, 30);
                #line 230 "OO-Helper.cbl"
                // The array is kept in a variable so that slot 2 can be read back after the call.
                // Whatever the callee leaves there becomes the new nValueOption_00014E5E.
                object[] parameters = new object[] { uidProject_00014D8B, uidRelation_00014DF4, nValueOption_00014E5E, nWidth_00014D26 };
                #line 230 "OO-Helper.cbl"
                ISIGNAL_00014CC0 = (int)QuabeVex.COBOL.Program.Control.Call((uint)0, QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(this._MF_WSBLOCK, 2512, 30, this), parameters, this);
                #line 230 "OO-Helper.cbl"
                nValueOption_00014E5E = (uint)parameters[2];
                #line 234 "OO-Helper.cbl"
                if (0 == ISIGNAL_00014CC0)
                {
                    #line 236 "OO-Helper.cbl"
                    // Option 1 maps to byte 240 and any other option to 241. A failed call also
                    // gives 240, the same as the default.
                    if (1 == nValueOption_00014E5E)
                    {
                        #line 237 "OO-Helper.cbl"
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 686] = (byte)240;
                    }
                    else
                    {
                        #line 240 "OO-Helper.cbl"
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 686] = (byte)241;
                    }
                }
                else
                {
                    #line 242 "OO-Helper.cbl"
                    _MF_LCDATA.awa[_MF_LCDATA.awb + 686] = (byte)240;
                }

                #line 245 "OO-Helper.cbl"
                // Relation 0x20BF returns the option for byte 687 in the same way.
                uidProject_00014D8B = 0x00040000;
                #line 246 "OO-Helper.cbl"
                uidRelation_00014DF4 = 0x000020BF;
                #line 247 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3993, _MF_WSBLOCK, 2512, 18, 30);
                #line 248 "OO-Helper.cbl"
                parameters = new object[] { uidProject_00014D8B, uidRelation_00014DF4, nValueOption_00014E5E, nWidth_00014D26 };
                #line 248 "OO-Helper.cbl"
                ISIGNAL_00014CC0 = (int)QuabeVex.COBOL.Program.Control.Call((uint)0, QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(this._MF_WSBLOCK, 2512, 30, this), parameters, this);
                #line 248 "OO-Helper.cbl"
                nValueOption_00014E5E = (uint)parameters[2];
                #line 252 "OO-Helper.cbl"
                if (0 == ISIGNAL_00014CC0)
                {
                    #line 254 "OO-Helper.cbl"
                    // This mapping is the reverse of the one for 686: option 1 gives 241, any
                    // other option gives 240, and a failed call gives 240.
                    if (1 == nValueOption_00014E5E)
                    {
                        #line 255 "OO-Helper.cbl"
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 687] = (byte)241;
                    }
                    else
                    {
                        #line 258 "OO-Helper.cbl"
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 687] = (byte)240;
                    }
                }
                else
                {
                    #line 260 "OO-Helper.cbl"
                    _MF_LCDATA.awa[_MF_LCDATA.awb + 687] = (byte)240;
                }

                #line 263 "OO-Helper.cbl"
                // The last two calls, relations 0x20C0 and 0x20C1, fill the 8-byte fields at 694
                // and 702 in the same way but write no 4-byte binary copy.
                uidProject_00014D8B = 0x00040000;
                #line 264 "OO-Helper.cbl"
                uidRelation_00014DF4 = 0x000020C0;
                #line 265 "OO-Helper.cbl"
                nWidth_00014D26 = 12;
                #line 265 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3719, _MF_WSBLOCK, 2512, 18, 30);
                #line 266 "OO-Helper.cbl"
                ISIGNAL_00014CC0 = (int)QuabeVex.COBOL.Program.Control.Call((uint)0, QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(this._MF_WSBLOCK, 2512, 30, this), new object[] { uidProject_00014D8B, uidRelation_00014DF4, new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 2248, 260, -1207959552), nWidth_00014D26 }, this);
                #line 270 "OO-Helper.cbl"
                if (0 == ISIGNAL_00014CC0)
                {
                    #line 272 "OO-Helper.cbl"
                    _MF_PERFORM_169_21(ref _MF_LCDATA);
                    #line 272 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 2248, _MF_WSBLOCK, 2056, (int)(nWidth_00014D26), 80);
                    #line 273 "OO-Helper.cbl"
                    ct = (byte)1;
                    #line 273 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Helper.InspectConverting(_MF_WSBLOCK, 2056, 80, _MF_LITBLOCK, 3737);
                    #line 274 "OO-Helper.cbl"
                    _MF_PERFORM_169_23(ref _MF_LCDATA);
                    #line 275 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Display.Store64bitUE((long)((((ulong)(this.cr)) % 100000000L)), _MF_LCDATA.awa, _MF_LCDATA.awb + 694, 8);
                }

                #line 280 "OO-Helper.cbl"
                uidProject_00014D8B = 0x00040000;
                #line 281 "OO-Helper.cbl"
                uidRelation_00014DF4 = 0x000020C1;
                #line 282 "OO-Helper.cbl"
                nWidth_00014D26 = 12;
                #line 282 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3719, _MF_WSBLOCK, 2512, 18, 30);
                #line 283 "OO-Helper.cbl"
                ISIGNAL_00014CC0 = (int)QuabeVex.COBOL.Program.Control.Call((uint)0, QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(this._MF_WSBLOCK, 2512, 30, this), new object[] { uidProject_00014D8B, uidRelation_00014DF4, new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 2248, 260, -1207959552), nWidth_00014D26 }, this);
                #line 286 "OO-Helper.cbl"
                if (0 == ISIGNAL_00014CC0)
                {
                    #line 288 "OO-Helper.cbl"
                    _MF_PERFORM_169_21(ref _MF_LCDATA);
                    #line 288 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 2248, _MF_WSBLOCK, 2056, (int)(nWidth_00014D26), 80);
                    #line 289 "OO-Helper.cbl"
                    ct = (byte)1;
                    #line 289 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Helper.InspectConverting(_MF_WSBLOCK, 2056, 80, _MF_LITBLOCK, 3737);
                    #line 290 "OO-Helper.cbl"
                    _MF_PERFORM_169_23(ref _MF_LCDATA);
                    #line 291 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Display.Store64bitUE((long)((((ulong)(this.cr)) % 100000000L)), _MF_LCDATA.awa, _MF_LCDATA.awb + 702, 8);
                }
            }
            else 
            #line 296 "OO-Helper.cbl"
            if (!ef(_MF_LCDATA.awa, _MF_LCDATA.awb) && !ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
            {
                #line 311 "OO-Helper.cbl"
                // On this path the same fields are filled by splitting one environment value whose
                // variable name is the 4 bytes at 1650.
                QuabeVex.COBOL.Program.EnvVar.SetName(QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(_MF_WSBLOCK, 1650, 4, this), this);
                #line 312 "OO-Helper.cbl"
                string environmentValue = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
                #line 312 "OO-Helper.cbl"
                // If the variable cannot be read, the work field keeps whatever it already held,
                // and the checks below run on that.
                if (!QuabeVex.COBOL.Program.EnvVar.IsOnException(this))
                {
                    #line 313 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlphaE(_MF_WSBLOCK, 2056, 80, environmentValue, this);
                }

                #line 317 "OO-Helper.cbl"
                // Anything comparing below the repeated literal at 49 is cleared to the fill byte
                // 64 before parsing.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 2056, _MF_LITBLOCK, 49, 80, 1) < 0)
                {
                    #line 319 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 2056, (byte)64, 80);
                }

                #line 324 "OO-Helper.cbl"
                // The whole 80-byte value is upper-cased before any token comparison, so the
                // literals below match whatever case the variable was set in.
                byte[] upperValue = QuabeVex.COBOL.Program.Intrinsic.ToUpperE(_MF_WSBLOCK, 2056, 80);
                #line 324 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(upperValue, 0, _MF_WSBLOCK, 2056, upperValue.Length, 80);
                #line 329 "OO-Helper.cbl"
                // Parsing is skipped entirely, keeping every default, when the first 4 bytes equal
                // literal 2437.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlphaE(_MF_WSBLOCK, 2056, _MF_LITBLOCK, 2437, 4, 4) != 0)
                {
                    #line 334 "OO-Helper.cbl"
                    ct = (byte)1;
                    #line 335 "OO-Helper.cbl"
                    _MF_PERFORM_169_23(ref _MF_LCDATA);
                    #line 337 "OO-Helper.cbl"
                    // Unlike the call path, a zero cr is not stored here, so a zero result keeps
                    // the defaults at both 670 and 726.
                    if (0 != cr)
                    {
                        #line 338 "OO-Helper.cbl"
                        QuabeVex.COBOL.Program.Display.Store64bitUE((long)((((ulong)(this.cr)) % 100000000L)), _MF_LCDATA.awa, _MF_LCDATA.awb + 670, 8);
                        #line 339 "OO-Helper.cbl"
                        StoreBinary(_MF_LCDATA.awa, _MF_LCDATA.awb + 726, 4, (long)cr);
                    }

                    #line 340 "OO-Helper.cbl"
                    // Each later field is read only while ct is at most 80. Once ct passes 80, the
                    // remaining fields keep their defaults.
                    if (ct <= 80)
                    {
                        #line 343 "OO-Helper.cbl"
                        _MF_PERFORM_169_23(ref _MF_LCDATA);
                        #line 345 "OO-Helper.cbl"
                        if (0 != cr)
                        {
                            #line 347 "OO-Helper.cbl"
                            QuabeVex.COBOL.Program.Display.Store64bitUE((long)((((ulong)(this.cr)) % 100000000L)), _MF_LCDATA.awa, _MF_LCDATA.awb + 678, 8);
                            #line 348 "OO-Helper.cbl"
                            StoreBinary(_MF_LCDATA.awa, _MF_LCDATA.awb + 730, 4, (long)cr);
                        }

                        #line 349 "OO-Helper.cbl"
                        if (ct <= 80)
                        {
                            #line 351 "OO-Helper.cbl"
                            // The next token is cut into the 80-byte field at 2136, and ct is
                            // moved past its delimiter.
                            UnstringNextToken();

                            #line 357 "OO-Helper.cbl"
                            // The first token sets byte 686: literal 154 (8 bytes) or literal 1902
                            // (3 bytes) gives 240, and literal 162 (5 bytes) gives 241. Any other
                            // token leaves the current value.
                            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlphaE(_MF_WSBLOCK, 2136, _MF_LITBLOCK, 154, 80, 8) == 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlphaE(_MF_WSBLOCK, 2136, _MF_LITBLOCK, 1902, 80, 3) == 0)
                            {
                                #line 359 "OO-Helper.cbl"
                                _MF_LCDATA.awa[_MF_LCDATA.awb + 686] = (byte)240;
                            }
                            else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlphaE(_MF_WSBLOCK, 2136, _MF_LITBLOCK, 162, 80, 5) == 0)
                            {
                                #line 361 "OO-Helper.cbl"
                                _MF_LCDATA.awa[_MF_LCDATA.awb + 686] = (byte)241;
                            }

                            #line 364 "OO-Helper.cbl"
                            if (ct <= 80)
                            {
                                #line 367 "OO-Helper.cbl"
                                UnstringNextToken();

                                #line 372 "OO-Helper.cbl"
                                // The second token sets byte 687: literal 167 gives 240 and
                                // literal 171 gives 241, and any other token leaves it unchanged.
                                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlphaE(_MF_WSBLOCK, 2136, _MF_LITBLOCK, 167, 80, 4) == 0)
                                {
                                    #line 374 "OO-Helper.cbl"
                                    _MF_LCDATA.awa[_MF_LCDATA.awb + 687] = (byte)240;
                                }
                                else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlphaE(_MF_WSBLOCK, 2136, _MF_LITBLOCK, 171, 80, 4) == 0)
                                {
                                    #line 376 "OO-Helper.cbl"
                                    _MF_LCDATA.awa[_MF_LCDATA.awb + 687] = (byte)241;
                                }

                                #line 380 "OO-Helper.cbl"
                                if (ct <= 80)
                                {
                                    #line 383 "OO-Helper.cbl"
                                    // The last two numbers fill 694 and 702, again only when cr is
                                    // nonzero and with no binary copy.
                                    _MF_PERFORM_169_23(ref _MF_LCDATA);
                                    #line 385 "OO-Helper.cbl"
                                    if (0 != cr)
                                    {
                                        #line 386 "OO-Helper.cbl"
                                        QuabeVex.COBOL.Program.Display.Store64bitUE((long)((((ulong)(this.cr)) % 100000000L)), _MF_LCDATA.awa, _MF_LCDATA.awb + 694, 8);
                                    }

                                    #line 389 "OO-Helper.cbl"
                                    if (ct <= 80)
                                    {
                                        #line 392 "OO-Helper.cbl"
                                        _MF_PERFORM_169_23(ref _MF_LCDATA);
                                        #line 394 "OO-Helper.cbl"
                                        if (0 != cr)
                                        {
                                            #line 395 "OO-Helper.cbl"
                                            QuabeVex.COBOL.Program.Display.Store64bitUE((long)((((ulong)(this.cr)) % 100000000L)), _MF_LCDATA.awa, _MF_LCDATA.awb + 702, 8);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        }

        #line 404 "OO-Helper.cbl"
        #pragma warning disable 162
        /// <summary>
        /// Fills the 100-byte field at +24, but only when MVSIDE_000022A9 is false. It tries an
        /// environment variable named by the 4 bytes at 1637, then the length-prefixed data in awg,
        /// then the command line. The environment step is skipped when ef or ei is true, but the
        /// fallback step still runs on whatever the field already holds.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA) { {
        #pragma warning restore 162

            #line 406 "OO-Helper.cbl"
            if (!MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
            {
                #line 409 "OO-Helper.cbl"
                if (null != _MF_LCDATA.awm)
                {
                    #line 409 "OO-Helper.cbl"
                    // Two bytes of literal 1744 are written to awm only when awm is not null.
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awm, _MF_LCDATA.awn, _MF_LITBLOCK, 1744, 2);
                }
                #line 412 "OO-Helper.cbl"
                if (!ef(_MF_LCDATA.awa, _MF_LCDATA.awb) && !ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
                {
                    #line 416 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.EnvVar.SetName(QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(_MF_WSBLOCK, 1637, 4, this), this);
                    #line 417 "OO-Helper.cbl"
                    string environmentValue = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
                    #line 417 "OO-Helper.cbl"
                    if (!QuabeVex.COBOL.Program.EnvVar.IsOnException(this))
                    {
                        #line 418 "OO-Helper.cbl"
                        QuabeVex.COBOL.Program.Helper.MoveStringToAlphaE(_MF_LCDATA.awa, _MF_LCDATA.awb + 24, 100, environmentValue, this);
                    }

                    #line 422 "OO-Helper.cbl"
                    // Only the first byte is tested, with a strict comparison against 64, so a
                    // value that starts with byte 64 is kept.
                    if (64 > _MF_LCDATA.awa[_MF_LCDATA.awb + 24])
                    {
                        #line 424 "OO-Helper.cbl"
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 24, (byte)64, 100);
                    }

                    #line 426 "OO-Helper.cbl"
                    // A value whose first 4 bytes equal literal 4049 is blanked as well, so it
                    // goes to the fallback test below.
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlphaE(_MF_LCDATA.awa, _MF_LCDATA.awb + 24, _MF_LITBLOCK, 4049, 4, 4) == 0)
                    {
                        #line 428 "OO-Helper.cbl"
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 24, (byte)64, 100);
                    }
                }

                #line 434 "OO-Helper.cbl"
                // A fallback is used only when the whole 100-byte field compares equal to the
                // repeated literal at 49.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.awa, _MF_LCDATA.awb + 24, _MF_LITBLOCK, 49, 100, 1) == 0)
                {
                    #line 436 "OO-Helper.cbl"
                    if (null != _MF_LCDATA.awg)
                    {
                        #line 442 "OO-Helper.cbl"
                        // When the first two bytes of awg equal literal 1744, the field is left as
                        // it is.
                        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.awg, _MF_LCDATA.awh, _MF_LITBLOCK, 1744, 2) != 0)
                        {
                            #line 444 "OO-Helper.cbl"
                            // The first two bytes of awg are read as a big-endian length, and the
                            // data follows them. For bytes 00 0C, 12 bytes from awg+2 go into the
                            // field (destination length 100), and 12 is also stored at +124 as a
                            // 4-byte big-endian number.
                            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA.awg, _MF_LCDATA.awh + 2, _MF_LCDATA.awa, _MF_LCDATA.awb + 24, (((int) _MF_LCDATA.awg[_MF_LCDATA.awh+0]) <<  8) +  (int) _MF_LCDATA.awg[_MF_LCDATA.awh+1], 100);
                            #line 446 "OO-Helper.cbl"
                            StoreBinary(_MF_LCDATA.awa, _MF_LCDATA.awb + 124, 4, (((int) _MF_LCDATA.awg[_MF_LCDATA.awh+0]) <<  8) +  (int) _MF_LCDATA.awg[_MF_LCDATA.awh+1]);
                        }
                    }
                    else
                    {
                        #line 450 "OO-Helper.cbl"
                        // With no awg, the command line is copied into the field and then set back
                        // from the field's 100-byte contents.
                        QuabeVex.COBOL.Program.Helper.MoveStringToAlphaE(_MF_LCDATA.awa, _MF_LCDATA.awb + 24, 100, QuabeVex.COBOL.Program.CommandLine.GetCommandLine(this), this);
                        #line 451 "OO-Helper.cbl"
                        QuabeVex.COBOL.Program.CommandLine.SetCommandLine(QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(_MF_LCDATA.awa, _MF_LCDATA.awb + 24, 100, this), this);
                    }
                }
            }
        }
        }

        #line 458 "OO-Helper.cbl"
        #pragma warning disable 162
        /// <summary>
        /// Fills the 5-byte field at +128. When MVSIDE_000022A9, ef or ei is true, it copies the 5
        /// bytes at +18. Otherwise it reads the environment variable named by the 4 bytes at 1633,
        /// falls back to the +18 bytes when needed, and checks the result's format. The check only
        /// writes a message to the console; the field keeps the value it failed on.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA) { {
        #pragma warning restore 162

            #line 460 "OO-Helper.cbl"
            if (MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb) || ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
            {
                #line 462 "OO-Helper.cbl"
                System.Buffer.BlockCopy(_MF_LCDATA.awa, _MF_LCDATA.awb + 18, _MF_LCDATA.awa, _MF_LCDATA.awb + 128, 5);
            }
            else
            {
                #line 465 "OO-Helper.cbl"
                QuabeVex.COBOL.Program.EnvVar.SetName(QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(_MF_WSBLOCK, 1633, 4, this), this);
                #line 467 "OO-Helper.cbl"
                string environmentValue = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
                #line 467 "OO-Helper.cbl"
                // If the variable cannot be read, +128 keeps its previous contents and goes
                // through the same checks.
                if (!QuabeVex.COBOL.Program.EnvVar.IsOnException(this))
                {
                    #line 468 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlphaE(_MF_LCDATA.awa, _MF_LCDATA.awb + 128, 5, environmentValue, this);
                }

                #line 472 "OO-Helper.cbl"
                // The test here is at most 64, so a value starting with byte 64 is also replaced
                // by the +18 default, unlike the +24 field. A value whose first 4 bytes equal
                // literal 4053 is replaced the same way.
                if (64 >= _MF_LCDATA.awa[_MF_LCDATA.awb + 128])
                {
                    #line 474 "OO-Helper.cbl"
                    System.Buffer.BlockCopy(_MF_LCDATA.awa, _MF_LCDATA.awb + 18, _MF_LCDATA.awa, _MF_LCDATA.awb + 128, 5);
                }
                else
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlphaE(_MF_LCDATA.awa, _MF_LCDATA.awb + 128, _MF_LITBLOCK, 4053, 4, 4) == 0)
                {
                    #line 476 "OO-Helper.cbl"
                    System.Buffer.BlockCopy(_MF_LCDATA.awa, _MF_LCDATA.awb + 18, _MF_LCDATA.awa, _MF_LCDATA.awb + 128, 5);
                }

                #line 484 "OO-Helper.cbl"
                // The value passes when its first byte is 0xF0, 'N' or '`' and the next four bytes
                // pass IsNumericAlphaE. The check also applies to a default copied from +18, so a
                // default that fails it prints the message too.
                if 
                   (!(
                        (_MF_LCDATA.awa[_MF_LCDATA.awb + 128] == 0xF0 ||
                         _MF_LCDATA.awa[_MF_LCDATA.awb + 128] == (byte)'N' ||
                         _MF_LCDATA.awa[_MF_LCDATA.awb + 128] == (byte)'`')
                    &&
                        QuabeVex.COBOL.Program.Display.IsNumericAlphaE(_MF_LCDATA.awa, _MF_LCDATA.awb + 128 + 1, 4)
                    ))
                {
                    #line 494 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.ConsoleIO.Write("Invalid Environment Variable");
                    #line 495 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine(" Set for GMT offset");
                    #line 496 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine("    First Character must be 0, +, or -");
                    #line 497 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine("    and 2nd thru 5th characters must be numeric");
                    #line 500 "OO-Helper.cbl"
                    QuabeVex.COBOL.Program.ConsoleIO.Write("  Application value set was:");
                    #line 501 "OO-Helper.cbl"
                    // The five bytes actually held at +128 are echoed so the rejected setting can
                    // be seen.
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine(QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(_MF_LCDATA.awa, _MF_LCDATA.awb + 128, 5, this));
                }
            }
        }
        }

        #line default
        /// <summary>
        /// Copies the next token of the 80-byte work field at 2056 into the field at 2136, starting
        /// at the 1-based position ct. It skips bytes equal to 64 first and stops at byte 107 or at
        /// the end of the field. Example: with ct = 1 and two token bytes followed by 107, the
        /// token is 2 bytes long and ct becomes 4. With no delimiter, ct ends at 81, which stops
        /// the ct &lt;= 80 chain in the caller.
        /// </summary>
        private void UnstringNextToken()
        {
            // The target is blanked first, so when no token is taken it is left filled with byte
            // 64.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 2136, (byte)64, 80);
            int start = ct - 1;
            int remaining = 80 - start;
            // A ct above 81 puts the start past the end of the field, and the method throws
            // instead of reading.
            if (remaining < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
            }

            // Leading 64 bytes are counted but not copied, and the count stops at the end of the
            // field.
            int leadingSpaces = 0;
            while (leadingSpaces < remaining && 64 == _MF_WSBLOCK[2056 + start + leadingSpaces])
            {
                leadingSpaces++;
            }

            // ct is moved past the skipped bytes, made non-negative and reduced modulo 100 so it
            // fits in a byte. For ct = 4 with two leading 64 bytes, ct becomes 6. If every
            // remaining byte is 64, ct becomes 81.
            int pointer = ct + leadingSpaces;
            if (pointer <= 0)
            {
                pointer = -pointer;
            }
            ct = (byte)(pointer % 100);

            int position = ct - 1;
            // With ct at 81, position is 80, so no token is taken and ct stays past the field.
            if (position < 80 && position >= 0)
            {
                int first = position;
                int length = 0;
                while (position < 80)
                {
                    // The delimiter byte 107 ends the token and is stepped over, but it is neither
                    // copied nor counted in length.
                    if (107 == _MF_WSBLOCK[2056 + position])
                    {
                        position++;
                        break;
                    }
                    position++;
                    length++;
                }
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 2056 + first, _MF_WSBLOCK, 2136, length, 80);
                // position is 0-based and already past the delimiter, so adding 1 makes ct the
                // 1-based index of the next unread byte.
                ct = (byte)(position + 1);
            }
        }

        /// <summary>
        /// Writes value big-endian into length bytes, filling from the last byte backwards and
        /// shifting right by 8 each time. Bits beyond length bytes are dropped, so 0x0102030405 in
        /// 4 bytes gives 02 03 04 05, and a negative value keeps its two's-complement low bytes.
        /// </summary>
        private static void StoreBinary(byte[] buffer, int offset, int length, long value)
        {
            for (int index = offset + length - 1; index >= offset; index--)
            {
                buffer[index] = (byte)value;
                value >>= 8;
            }
        }
    }

#pragma warning restore 1591
