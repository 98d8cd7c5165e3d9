/*
 * Reads one 20-byte token at a time at ws offset 2544 and stops when that token equals the 1-byte
 * literal at offset 49 repeated across all 20 bytes. Otherwise it matches the token against groups
 * of literal spellings. A match either calls _MF_PERFORM_169_31, issues message 1225, or sets a
 * one-byte flag and checks argument fields spaced 40 bytes apart from 2583, storing accepted
 * values in _MF_LCDATA.awa at offsets from awb. Every message takes one path: an 8-byte code from
 * _MF_LITBLOCK is placed at 2872, optional text goes to 3208 and 3232, then _MF_PERFORM_169_29
 * runs. The helpers share the token length in dn and the quoted length in dl, so dn must be set
 * before any report in an iteration.
 */
using QuabeVex.COBOL.Program;
using System;

public partial class a : IObjectControl
{
    /// <summary>
    /// Each pass lets fq() and fu() raise messages, runs _MF_PERFORM_169_30, then classifies the
    /// token. The stop test is the only exit, so every other path returns to the top for the next
    /// token.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_28(ref a._MF_LCTYPE_1 _MF_LCDATA)
    {
        // ws holds a reference to _MF_WSBLOCK, not a copy, so every write through ws, such as the
        // message code at 2872, changes _MF_WSBLOCK itself.
        byte[] ws = _MF_WSBLOCK;
        while (true)
        {
            if (this.fq())
            {
                // The 8-byte message code must be at 2872 before _MF_PERFORM_169_29 runs, the same
                // order every Report helper below keeps.
                Buffer.BlockCopy(_MF_LITBLOCK, 719, ws, 2872, 8);
                this._MF_PERFORM_169_29(ref _MF_LCDATA);
            }
            // The stop test and all keyword matching that follow read the 20 bytes at 2544 as they
            // stand after this call returns.
            this._MF_PERFORM_169_30(ref _MF_LCDATA);
            // A result of 0 means every token byte equals the 1-byte literal at 49; leaving the
            // loop here is the method's only return.
            if (Alphanumeric.CompareAlphaToAllAlpha(ws, 2544, _MF_LITBLOCK, 49, 20, 1) == 0)
                break;
            // This check sits after the stop test, so fu() is never consulted for the stop token,
            // unlike fq() above.
            if (this.fu())
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 560, ws, 2872, 8);
                this._MF_PERFORM_169_29(ref _MF_LCDATA);
            }
            // dn becomes the count of token bytes before the first 64 within 20. Three bytes then
            // 64 give 3, and a token with no 64 gives 20. ReportKeyword, ReportValue and
            // ReportTrailing copy exactly dn token bytes.
            this.dn = 0;
            this.dn = AddLength(this.dn, CountUntil(ws, 2544, 20, 64));

            // Groups are tried in order and the first match wins. Each group lists (literal
            // offset, length) pairs, so several spellings of different lengths lead to the same
            // action.
            if (this.IsKeyword(ws, 1804, 3, 1807, 4, 1811, 5, 1816, 6))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 1822, 3, 1825, 4, 1829, 5, 1834, 6, 1840, 7, 1847, 8, 1855, 9))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 1864, 3, 1867, 5, 1872, 6, 1878, 8))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 1886, 2, 1888, 3, 1891, 4, 112, 5))
            {
                // da is set before the dq test, so the keyword is recorded even with no argument.
                // With dq at 0, continue skips the switch parse and the count check and moves to
                // the next token.
                this.da = 1;
                if (0 == this.dq)
                    continue;
                // ParseSwitch writes 241 or 240 at awb+714 for its two accepted literals, or
                // reports message 1044.
                if (this.fs(0))
                    this.ParseSwitch(ws, 714, ref _MF_LCDATA);
                // Only field 0 is read here, so dq above 1 gets message 873. Each argument-taking
                // branch repeats this test with the limit set to the number of fields it reads.
                if (this.dq > 1)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 1900, 2, 1902, 3, 1905, 4, 1909, 5, 1914, 6, 1920, 7))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 1927, 8))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 1935, 10))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 1945, 4, 1949, 5, 1954, 6, 1960, 7, 1967, 8))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 1975, 6, 1981, 7, 1988, 8, 1996, 9, 2005, 10))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2015, 2, 2017, 3, 2020, 4, 162, 5, 2024, 6, 2030, 7, 2037, 8, 2045, 9))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2054, 4, 2058, 5, 2063, 6, 2069, 7))
            {
                // Message 1225 is issued only when CompareAddressToAddress returns false for the
                // address at ws 1504 against awe and awf; otherwise the keyword has no effect.
                if (!Reference.CompareAddressToAddress(ws, 1504, _MF_LCDATA.awe, _MF_LCDATA.awf))
                    this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 2076, 4, 2080, 5, 2085, 6, 2091, 7, 2098, 8, 2106, 9))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2115, 4, 2119, 5, 2124, 6))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2130, 2, 2132, 3, 2135, 4, 2139, 5))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2144, 6, 2150, 7))
            {
                // db marks this keyword. Field 0 is uppercased and must equal one of 13 two-byte
                // literals; on a match its first two bytes are stored at awb+138.
                this.db = 1;
                if (this.fs(0))
                {
                    this.ToUpper(ws, 2583);
                    if (this.MatchesAny(ws, 2583, 2157, 2, 2159, 2, 2161, 2, 2163, 2, 2165, 2, 2167, 2, 2169, 2, 2171, 2, 2173, 2, 2175, 2, 2177, 2, 2179, 2, 2181, 2))
                        Buffer.BlockCopy(ws, 2583, _MF_LCDATA.awa, _MF_LCDATA.awb + 138, 2);
                    else
                        this.ReportValue(ws, 1044, 2583, ref _MF_LCDATA);
                }
                if (this.dq > 1)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 137, 5))
            {
                // The keywords at literals 137 and 142 share dc but store opposite values, 1 and
                // 0, at ws 2856. They take no argument, so any dq above 0 is reported.
                this.dc = 1;
                ws[2856] = 1;
                if (this.dq > 0)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 142, 7))
            {
                this.dc = 1;
                ws[2856] = 0;
                if (this.dq > 0)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 2183, 3, 2186, 4, 2190, 5, 2195, 6, 2201, 7, 2208, 8, 2216, 9, 2225, 10, 2235, 11, 2246, 12))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2258, 3))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2261, 5))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2266, 2, 2268, 3, 2271, 4, 2275, 5, 2280, 6, 2286, 7, 2293, 8))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2301, 4, 2305, 5, 2310, 6, 2316, 7))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2323, 7))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2330, 9))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2165, 2, 2339, 3, 2342, 4, 2346, 5, 2351, 6, 2357, 7, 2364, 8))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2372, 4, 2376, 5, 2381, 6, 2387, 7, 2394, 8, 2402, 9, 2411, 10))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2421, 4))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2425, 6))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2431, 1, 2432, 2, 2434, 3, 2437, 4))
            {
                // dd marks this keyword, which reads six fields, hence the limit of 6. Fields 0,
                // 1, 4 and 5 go through ParseNumber. Only when it returns true is cr stored modulo
                // 100000000 as 8 digits at awb+670, 678, 694 and 702.
                this.dd = 1;
                // For example, cr 123456789 is stored as 23456789, since the 8-byte target holds
                // only the low eight digits. A rejected field leaves its target unwritten.
                if (this.fs(0) && this.ParseNumber(ws, 2583, ref _MF_LCDATA))
                    Display.Store64bitUE((long)this.cr % 100000000L, _MF_LCDATA.awa, _MF_LCDATA.awb + 670, 8);
                if (this.fs(1) && this.ParseNumber(ws, 2583 + 40, ref _MF_LCDATA))
                    Display.Store64bitUE((long)this.cr % 100000000L, _MF_LCDATA.awa, _MF_LCDATA.awb + 678, 8);
                if (this.fs(2))
                {
                    // Field 2 maps literal 154 (8 bytes) or 1902 (3 bytes) to 240 and literal 162
                    // to 241 in the byte at awb+686. Anything else gets message 1044 and no store.
                    this.ToUpper(ws, 2583 + 80);
                    if (this.MatchesAny(ws, 2583 + 80, 154, 8, 1902, 3))
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 686] = 240;
                    else if (this.MatchesAny(ws, 2583 + 80, 162, 5))
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 686] = 241;
                    else
                        this.ReportValue(ws, 1044, 2583 + 80, ref _MF_LCDATA);
                }
                if (this.fs(3))
                {
                    // Field 3 follows the same pattern, with literals 167 and 171 and target byte
                    // awb+687.
                    this.ToUpper(ws, 2583 + 120);
                    if (this.MatchesAny(ws, 2583 + 120, 167, 4))
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 687] = 240;
                    else if (this.MatchesAny(ws, 2583 + 120, 171, 4))
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 687] = 241;
                    else
                        this.ReportValue(ws, 1044, 2583 + 120, ref _MF_LCDATA);
                }
                if (this.fs(4) && this.ParseNumber(ws, 2583 + 160, ref _MF_LCDATA))
                    Display.Store64bitUE((long)this.cr % 100000000L, _MF_LCDATA.awa, _MF_LCDATA.awb + 694, 8);
                if (this.fs(5) && this.ParseNumber(ws, 2583 + 200, ref _MF_LCDATA))
                    Display.Store64bitUE((long)this.cr % 100000000L, _MF_LCDATA.awa, _MF_LCDATA.awb + 702, 8);
                if (this.dq > 6)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 2441, 7))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2448, 5, 2453, 6, 2459, 7, 2466, 8, 2474, 9))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2483, 13))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2496, 3, 2499, 4, 2503, 5, 2508, 6, 2514, 7, 2521, 8))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2529, 5, 2534, 6, 2540, 7, 2547, 8, 2555, 9, 2564, 10))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2574, 3, 2577, 4, 2581, 5, 2586, 6, 2592, 7, 2599, 8, 2607, 9))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2616, 4, 2620, 5, 2625, 6, 2631, 7))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2638, 4, 2642, 5, 2647, 6, 2653, 7, 2660, 8))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2668, 4, 2672, 5, 2677, 6, 2683, 7))
            {
                // de marks this keyword. Of its five fields only field 0 stores a value; the other
                // four are only checked.
                this.de = 1;
                if (this.fs(0))
                {
                    // Field 0 may use only its first 8 bytes: bytes 8 to 19 must all equal the
                    // literal-49 byte, or message 659 is issued. An accepted value is uppercased
                    // and its 8 bytes are copied to awb+718.
                    if (Alphanumeric.CompareAlphaToAllAlpha(ws, 2583 + 8, _MF_LITBLOCK, 49, 12, 1) != 0)
                        this.ReportText(ws, 659, 2583, ref _MF_LCDATA);
                    else
                    {
                        this.ToUpper(ws, 2583);
                        Buffer.BlockCopy(ws, 2583, _MF_LCDATA.awa, _MF_LCDATA.awb + 718, 8);
                    }
                }
                if (this.fs(1))
                {
                    this.ToUpper(ws, 2583 + 40);
                    // Field 1 is checked against twelve literals; a match stores nothing, and a
                    // miss gives message 1469.
                    if (!this.MatchesAny(ws, 2583 + 40, 2690, 1, 2691, 2, 2693, 2, 2695, 3, 2698, 3, 2701, 4, 2705, 1, 2706, 2, 2708, 1, 2709, 2, 2711, 2, 2713, 3))
                        this.ReportValue(ws, 1469, 2583 + 40, ref _MF_LCDATA);
                }
                if (this.fs(2))
                {
                    // Fields 2 and 3 must pass fr with their slot number, else message 949. Then
                    // the 18-byte number at 2564 plus the slot's 40-byte offset must not exceed
                    // 32760: 32760 passes, while 32761 gets message 1564 with the text field.
                    if (!this.fr(2))
                        this.ReportValue(ws, 949, 2583 + 80, ref _MF_LCDATA);
                    else if (Display.Load64bitTI(ws, 2564 + 80, 18) > 32760L)
                        this.ReportText(ws, 1564, 2583 + 80, ref _MF_LCDATA);
                }
                if (this.fs(3))
                {
                    if (!this.fr(3))
                        this.ReportValue(ws, 949, 2583 + 120, ref _MF_LCDATA);
                    else if (Display.Load64bitTI(ws, 2564 + 120, 18) > 32760L)
                        this.ReportText(ws, 1564, 2583 + 120, ref _MF_LCDATA);
                }
                if (this.fs(4))
                {
                    this.ToUpper(ws, 2583 + 160);
                    // Field 4 must match one of two literals after uppercasing. Nothing is stored
                    // either way.
                    if (!this.MatchesAny(ws, 2583 + 160, 2716, 3, 2719, 5))
                        this.ReportValue(ws, 1044, 2583 + 160, ref _MF_LCDATA);
                }
                if (this.dq > 5)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 2724, 4))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2728, 3, 2731, 4, 2735, 5, 2740, 6, 2746, 7))
            {
                // df marks this keyword. Field 0, uppercased, must be one of three 3-byte
                // literals, and is then copied to awb+338.
                this.df = 1;
                if (this.fs(0))
                {
                    this.ToUpper(ws, 2583);
                    if (this.MatchesAny(ws, 2583, 2753, 3, 2756, 3, 2759, 3))
                        Buffer.BlockCopy(ws, 2583, _MF_LCDATA.awa, _MF_LCDATA.awb + 338, 3);
                    else
                        this.ReportValue(ws, 1044, 2583, ref _MF_LCDATA);
                }
                if (this.dq > 1)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 2762, 4, 2766, 5, 2771, 6, 2777, 7, 2784, 8, 2792, 9, 2801, 10, 2811, 11))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2822, 4, 2826, 5, 2831, 6, 2837, 7, 2844, 8, 2852, 9, 2861, 10, 2871, 11, 2882, 12, 2894, 13))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2907, 2, 2909, 3, 2912, 4, 2916, 5, 2921, 6, 2927, 7, 2934, 8))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2942, 4, 2946, 5, 2951, 6, 2957, 7, 2964, 8, 2972, 9, 2981, 10))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2991, 2))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2993, 4))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2997, 5))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3002, 4, 3006, 5, 3011, 6, 3017, 7, 3024, 8, 3032, 9, 3041, 10, 3051, 11, 3062, 12))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3074, 3, 3077, 4, 3081, 5))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3086, 4, 3090, 5, 3095, 6, 3101, 7))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3108, 3, 3111, 4, 3115, 5, 3120, 6, 3126, 7))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3133, 3, 3136, 4, 3140, 5, 3145, 6, 3151, 7))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3158, 3, 3161, 4, 3165, 5, 3170, 6, 3176, 7))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3183, 3, 3186, 4, 3190, 5, 3195, 6))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3201, 5, 3206, 6, 3212, 7, 3219, 8))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3227, 5))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3232, 7))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3239, 4, 3243, 5, 3248, 6, 197, 7))
            {
                // The dg branch and the dh branch below reuse ParseSwitch with flag offsets 716
                // and 715, so the same two literals pick 241 or 240 as in the da branch.
                this.dg = 1;
                if (this.fs(0))
                    this.ParseSwitch(ws, 716, ref _MF_LCDATA);
                if (this.dq > 1)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 3254, 4, 3258, 5, 204, 6))
            {
                this.dh = 1;
                if (this.fs(0))
                    this.ParseSwitch(ws, 715, ref _MF_LCDATA);
                if (this.dq > 1)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 3263, 7))
                this.ReportKeyword(ws, 1225, ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3270, 9))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3279, 4))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3283, 6))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3289, 8))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3297, 4, 3301, 5))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3306, 3, 3309, 4, 3313, 5, 3318, 6, 3324, 7))
            {
                // di marks this keyword. Fields 0 and 1 go through ParseCharacter, which writes a
                // flag at awb+710 or 711 and a value byte at awb+712 or 713.
                this.di = 1;
                if (this.fs(0))
                    this.ParseCharacter(ws, 2583, 710, 712, ref _MF_LCDATA);
                if (this.fs(1))
                    this.ParseCharacter(ws, 2583 + 40, 711, 713, ref _MF_LCDATA);
                // Field 2 repeats ParseCharacter's checks, including MeasureQuoted, literal 218,
                // _MF_PERFORM_169_32 with ft() and the trailing bytes. It stores nothing, so only
                // messages can result.
                if (this.fs(2))
                {
                    this.MeasureQuoted(ws, 2583 + 80);
                    byte quotedLength = this.dl;
                    if (quotedLength == 0)
                    {
                        this.ToUpper(ws, 2583 + 80);
                        if (!this.MatchesAny(ws, 2583 + 80, 218, 4))
                        {
                            Buffer.BlockCopy(ws, 2583 + 80, ws, 2808, 2);
                            this._MF_PERFORM_169_32(ref _MF_LCDATA);
                            if (!this.ft())
                                this.ReportValue(ws, 1044, 2583 + 80, ref _MF_LCDATA);
                        }
                    }
                    else if (quotedLength == 1)
                    {
                        if (Alphanumeric.CompareAlphaToAllAlpha(ws, 2583 + 80 + 3, _MF_LITBLOCK, 49, 17, 1) != 0)
                            this.ReportTrailing(ws, 2583 + 80, ref _MF_LCDATA);
                    }
                    else
                        this.ReportValue(ws, 1305, 2583 + 80, ref _MF_LCDATA);
                }
                // The ParseNumber result is discarded; the call is made only for the 949 or 1124
                // message it may issue.
                if (this.fs(3))
                    this.ParseNumber(ws, 2583 + 120, ref _MF_LCDATA);
                if (this.dq > 4)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 3331, 3, 3334, 4, 3338, 5, 3343, 6, 3349, 7, 3356, 8, 3364, 9, 3373, 10))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3383, 4))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3387, 3, 3390, 4, 3394, 5, 3399, 6))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3405, 7, 3412, 8, 3420, 9, 3429, 10))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3439, 11))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3450, 4, 3454, 5))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3459, 4))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3463, 4))
            {
                // dj marks this keyword. Field 0 must fill exactly eight bytes: byte 7 not 64, and
                // bytes 8 to 19 all the literal-49 byte. When fr(0) also holds, each byte is
                // converted to 0 or 1 at ws 2848 onward.
                this.dj = 1;
                // If this combined test fails, a bad tail gives message 659 first; only a correct
                // tail with byte 7 equal to 64 gives message 1386.
                if (this.fr(0) && Alphanumeric.CompareAlphaToAllAlpha(ws, 2583 + 8, _MF_LITBLOCK, 49, 12, 1) == 0 && ws[2583 + 7] != 64)
                {
                    this.j_000144A6 = 1;
                    // The counter runs 1 to 8, and index maps it to byte positions 0 to 7.
                    while (this.j_000144A6 <= 8)
                    {
                        int index = this.j_000144A6 - 1;
                        byte digit = ws[2583 + index];
                        // Only bytes 240 and 241 are accepted, giving 0 and 1, so 241,240,240,241
                        // yields 1,0,0,1. Any other byte zeroes all eight target bytes and stops,
                        // so no partial result is left.
                        if (digit != 240 && digit != 241)
                        {
                            Alphanumeric.InitBlock(ws, 2848, (byte)0, 8);
                            break;
                        }
                        ws[2848 + index] = (byte)(digit - 240u);
                        // The wrap at 1000 has no effect here because the loop ends once the
                        // counter passes 8.
                        this.j_000144A6 = (ushort)((this.j_000144A6 + 1) % 1000);
                    }
                }
                else if (Alphanumeric.CompareAlphaToAllAlpha(ws, 2583 + 8, _MF_LITBLOCK, 49, 12, 1) != 0)
                    this.ReportText(ws, 659, 2583, ref _MF_LCDATA);
                else if (ws[2583 + 7] == 64)
                    this.ReportText(ws, 1386, 2583, ref _MF_LCDATA);
                if (this.dq > 1)
                    this.ReportKeyword(ws, 873, ref _MF_LCDATA);
            }
            else if (this.IsKeyword(ws, 2157, 2, 3467, 3, 3470, 4, 3474, 5, 3479, 6, 3485, 7))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3492, 3, 3495, 4, 3499, 5, 3504, 6, 3510, 7, 3517, 8, 3525, 9))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 2708, 1, 3534, 2, 3536, 3, 3539, 4, 3543, 5, 3548, 6, 3554, 7, 3561, 8))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3569, 4, 3573, 5, 3578, 6, 3584, 7))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3591, 6))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else if (this.IsKeyword(ws, 3597, 1, 3598, 2, 3600, 3, 3603, 4, 3607, 5, 3612, 6))
                this._MF_PERFORM_169_31(ref _MF_LCDATA);
            else
                this.ReportKeyword(ws, 804, ref _MF_LCDATA);
        }
    }

    /// <summary>
    /// IsKeyword fixes the compared field to the token at 2544, so every group tests the current
    /// token.
    /// </summary>
    private bool IsKeyword(byte[] ws, params int[] literals)
    {
        return this.MatchesAny(ws, 2544, literals);
    }

    /// <summary>
    /// Pairs are read as (literal offset, length), and each is compared with the 20-byte field. An
    /// odd trailing element is ignored because i+1 must exist, and an empty list returns false.
    /// </summary>
    private bool MatchesAny(byte[] ws, int offset, params int[] literals)
    {
        for (int i = 0; i + 1 < literals.Length; i += 2)
        {
            if (Alphanumeric.CompareAlphaToAlphaE(ws, offset, _MF_LITBLOCK, literals[i], 20, literals[i + 1]) == 0)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the number of bytes before the first delimiter, capped at limit. A delimiter in the
    /// first byte gives 0.
    /// </summary>
    private static int CountUntil(byte[] data, int offset, int limit, byte delimiter)
    {
        int count = 0;
        while (count < limit && data[offset + count] != delimiter)
            count++;
        return count;
    }

    /// <summary>
    /// A non-positive total is negated, then reduced modulo 100: 0 plus 20 gives 20, while 0 plus
    /// 105 would give 5. Callers here pass counts of at most 20, so the modulo never changes their
    /// results.
    /// </summary>
    private static byte AddLength(int current, int count)
    {
        int total = current + count;
        if (total <= 0)
            total = -total;
        return (byte)(total % 100);
    }

    /// <summary>
    /// Exactly 20 bytes at offset are uppercased and written back in place, before the literal
    /// comparisons that follow each call.
    /// </summary>
    private void ToUpper(byte[] ws, int offset)
    {
        byte[] upper = Intrinsic.ToUpperE(ws, offset, 20);
        Alphanumeric.MoveAlphaToAlphaE(upper, 0, ws, offset, upper.Length, 20);
    }

    /// <summary>
    /// Every Report helper places an 8-byte code from _MF_LITBLOCK at 2872 and then performs
    /// _MF_PERFORM_169_29. ReportKeyword copies the first dn token bytes to 3208, so dn must
    /// already be set for this iteration.
    /// </summary>
    private void ReportKeyword(byte[] ws, int message, ref a._MF_LCTYPE_1 lc)
    {
        Buffer.BlockCopy(_MF_LITBLOCK, message, ws, 2872, 8);
        Alphanumeric.MoveAlphaToAlphaE(ws, 2544, ws, 3208, this.dn, 20);
        this._MF_PERFORM_169_29(ref lc);
    }

    /// <summary>
    /// The 20-byte field goes to 3208 and the token to 3232; the two areas do not overlap, since
    /// 3208 plus 20 is 3228.
    /// </summary>
    private void ReportValue(byte[] ws, int message, int field, ref a._MF_LCTYPE_1 lc)
    {
        Buffer.BlockCopy(_MF_LITBLOCK, message, ws, 2872, 8);
        Buffer.BlockCopy(ws, field, ws, 3208, 20);
        Alphanumeric.MoveAlphaToAlphaE(ws, 2544, ws, 3232, this.dn, 20);
        this._MF_PERFORM_169_29(ref lc);
    }

    /// <summary>
    /// Only the field is placed, at 3208; the area at 3232 keeps whatever it held before.
    /// </summary>
    private void ReportText(byte[] ws, int message, int field, ref a._MF_LCTYPE_1 lc)
    {
        Buffer.BlockCopy(_MF_LITBLOCK, message, ws, 2872, 8);
        Buffer.BlockCopy(ws, field, ws, 3208, 20);
        this._MF_PERFORM_169_29(ref lc);
    }

    /// <summary>
    /// Always uses message 434. The 17 bytes from field+3, after the opening delimiter, the single
    /// character and the closing delimiter, go to 3208, and the token goes to 3232.
    /// </summary>
    private void ReportTrailing(byte[] ws, int field, ref a._MF_LCTYPE_1 lc)
    {
        Buffer.BlockCopy(_MF_LITBLOCK, 434, ws, 2872, 8);
        Alphanumeric.MoveAlphaToAlphaE(ws, field + 3, ws, 3208, 17, 20);
        Alphanumeric.MoveAlphaToAlphaE(ws, 2544, ws, 3232, this.dn, 20);
        this._MF_PERFORM_169_29(ref lc);
    }

    /// <summary>
    /// Always reads field 0 at 2583. Literal 1895 (2 bytes) sets the flag byte to 241 and literal
    /// 1897 (3 bytes) sets it to 240; anything else leaves the flag untouched and reports message
    /// 1044.
    /// </summary>
    private void ParseSwitch(byte[] ws, int flagOffset, ref a._MF_LCTYPE_1 lc)
    {
        this.ToUpper(ws, 2583);
        if (this.MatchesAny(ws, 2583, 1895, 2))
            lc.awa[lc.awb + flagOffset] = 241;
        else if (this.MatchesAny(ws, 2583, 1897, 3))
            lc.awa[lc.awb + flagOffset] = 240;
        else
            this.ReportValue(ws, 1044, 2583, ref lc);
    }

    /// <summary>
    /// The field is moved into the 80-byte area at 2056 and ct is set to 1 before
    /// _MF_PERFORM_169_23 runs. Afterwards, fp() true gives message 949, and cr above 2147483647
    /// gives message 1124. Returns true only when neither message was issued.
    /// </summary>
    private bool ParseNumber(byte[] ws, int field, ref a._MF_LCTYPE_1 lc)
    {
        Alphanumeric.MoveAlphaToAlphaE(ws, field, ws, 2056, 20, 80);
        this.ct = 1;
        this._MF_PERFORM_169_23(ref lc);
        if (this.fp())
        {
            this.ReportValue(ws, 949, field, ref lc);
            return false;
        }
        // For example, cr 2147483648 is rejected while 2147483647 passes.
        if ((long)this.cr > 2147483647L)
        {
            this.ReportValue(ws, 1124, field, ref lc);
            return false;
        }
        return true;
    }

    /// <summary>
    /// dl becomes the count of bytes between a leading 127 or 125 and the next equal byte within
    /// the following 19: 127, one byte, 127 gives 1. An empty pair, or a first byte that is
    /// neither, gives 0, and a missing closing byte gives 19.
    /// </summary>
    private void MeasureQuoted(byte[] ws, int field)
    {
        this.dl = 0;
        if (ws[field] == 127)
            this.dl = AddLength(this.dl, CountUntil(ws, field + 1, 19, 127));
        if (ws[field] == 125)
            this.dl = AddLength(this.dl, CountUntil(ws, field + 1, 19, 125));
    }

    /// <summary>
    /// With dl at 0, the field is uppercased. Literal 218 sets the flag to 240; otherwise the first
    /// two bytes go to 2808 for _MF_PERFORM_169_32, and if ft() then holds, ws 2816 becomes the
    /// value with flag 241.
    /// </summary>
    private void ParseCharacter(byte[] ws, int field, int flagOffset, int valueOffset, ref a._MF_LCTYPE_1 lc)
    {
        this.MeasureQuoted(ws, field);
        // A quoted length of 2 or more is rejected with message 1305 and writes neither flag nor
        // value.
        byte quotedLength = this.dl;
        if (quotedLength == 0)
        {
            this.ToUpper(ws, field);
            if (!this.MatchesAny(ws, field, 218, 4))
            {
                Buffer.BlockCopy(ws, field, ws, 2808, 2);
                this._MF_PERFORM_169_32(ref lc);
                if (this.ft())
                {
                    lc.awa[lc.awb + valueOffset] = ws[2816];
                    lc.awa[lc.awb + flagOffset] = 241;
                }
                else
                    this.ReportValue(ws, 1044, field, ref lc);
            }
            else
                lc.awa[lc.awb + flagOffset] = 240;
        }
        else if (quotedLength == 1)
        {
            // A one-byte quoted value is stored before the tail check, so the value and flag 241
            // stay set even when ReportTrailing then runs.
            Buffer.BlockCopy(ws, field + 1, lc.awa, lc.awb + valueOffset, 1);
            lc.awa[lc.awb + flagOffset] = 241;
            if (Alphanumeric.CompareAlphaToAllAlpha(ws, field + 3, _MF_LITBLOCK, 49, 17, 1) != 0)
                this.ReportTrailing(ws, field, ref lc);
        }
        else
            this.ReportValue(ws, 1305, field, ref lc);
    }
}
