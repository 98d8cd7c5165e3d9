/*
 * Maps an ADIS attribute word to a byte index in a 256-entry table of attribute words, and lets
 * callers read or replace single entries. Each instance refers to the static colour table, and the
 * shared PCAttributes instance is built the same way. LocateAttribute makes one pass over the
 * table. It prefers an exact match, then an entry equal to a reverse-swapped, underline-free or
 * overline-free form of the attribute, then the last entry equal to the attribute with reverse,
 * underline, blink and overline all cleared, and finally index 7.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.ScreenIO
{
    /// <summary>
    /// The mapping between ADIS attributes and CUI attribute numbers. 
    /// The default palette is the PC palette under OS/2.
    /// </summary>
    internal class AttributePalette
    {
        /// <summary>
        /// Refers to the array given by the constructor, not a copy, so the indexer's setter
        /// changes the static table itself and every instance built on it, PCAttributes included.
        /// </summary>
        private uint[] attrs;

        #region ADIS Attribute Flags

        /// <summary>
        /// Single-bit flags within an ADIS attribute word; LocateAttribute tests and masks these
        /// bits to build its fallback candidates.
        /// </summary>
        private const UInt32 ADIS_BOLD = 0x00000001;
        private const UInt32 ADIS_UNDERLINE = 0x00000002;
        private const UInt32 ADIS_REVERSE = 0x00000004;
        private const UInt32 ADIS_BLINK = 0x00000008;
        private const UInt32 ADIS_OVERLINE = 0x00000010;

        #endregion

        #region Colour Palettes

        /// <summary>
        /// 256 entries, the count that LocateAttribute's loop assumes when it scans attrs.
        /// </summary>
        static readonly UInt32[] PC_Colour_Palette =  
        {
            0x80080000, 0x80780000, 0x83880000, 0x83F80000, 0x9C080000, 0x9C780000, 0x9F880000, 0x9FF80000,
            0x80080001, 0x80780001, 0x83880001, 0x83F80001, 0x9C080001, 0x9C780001, 0x9F880001, 0x9FF80001,
            0x80080700, 0x80780700, 0x83880700, 0x83F80700, 0x9C080700, 0x9C780700, 0x9F880700, 0x9FF80700,
            0x80080701, 0x80780701, 0x83880701, 0x83F80701, 0x9C080701, 0x9C780701, 0x9F880701, 0x9FF80701,
            0x80083800, 0x80783800, 0x83883800, 0x83F83800, 0x9C083800, 0x9C783800, 0x9F883800, 0x9FF83800,
            0x80083801, 0x80783801, 0x83883801, 0x83F83801, 0x9C083801, 0x9C783801, 0x9F883801, 0x9FF83801,
            0x80083F00, 0x80783F00, 0x83883F00, 0x83F83F00, 0x9C083F00, 0x9C783F00, 0x9F883F00, 0x9FF83F00,
            0x80083F01, 0x80783F01, 0x83883F01, 0x83F83F01, 0x9C083F01, 0x9C783F01, 0x9F883F01, 0x9FF83F01,
            0x8009C000, 0x8079C000, 0x8389C000, 0x83F9C000, 0x9C09C000, 0x9C79C000, 0x9F89C000, 0x9FF9C000,
            0x8009C001, 0x8079C001, 0x8389C001, 0x83F9C001, 0x9C09C001, 0x9C79C001, 0x9F89C001, 0x9FF9C001,
            0x8009C700, 0x8079C700, 0x8389C700, 0x83F9C700, 0x9C09C700, 0x9C79C700, 0x9F89C700, 0x9FF9C700,
            0x8009C701, 0x8079C701, 0x8389C701, 0x83F9C701, 0x9C09C701, 0x9C79C701, 0x9F89C701, 0x9FF9C701,
            0x8009F800, 0x8079F800, 0x8389F800, 0x83F9F800, 0x9C09F800, 0x9C79F800, 0x9F89F800, 0x9FF9F800,
            0x8009F801, 0x8079F801, 0x8389F801, 0x83F9F801, 0x9C09F801, 0x9C79F801, 0x9F89F801, 0x9FF9F801,
            0x8009FF00, 0x8079FF00, 0x8389FF00, 0x83F9FF00, 0x9C09FF00, 0x9C79FF00, 0x9F89FF00, 0x9FF9FF00,
            0x8009FF01, 0x8079FF01, 0x8389FF01, 0x83F9FF01, 0x9C09FF01, 0x9C79FF01, 0x9F89FF01, 0x9FF9FF01,
            0x80080008, 0x80780008, 0x83880008, 0x83F80008, 0x9C080008, 0x9C780008, 0x9F880008, 0x9FF80008,
            0x80080009, 0x80780009, 0x83880009, 0x83F80009, 0x9C080009, 0x9C780009, 0x9F880009, 0x9FF80009,
            0x80080708, 0x80780708, 0x83880708, 0x83F80708, 0x9C080708, 0x9C780708, 0x9F880708, 0x9FF80708,
            0x80080709, 0x80780709, 0x83880709, 0x83F80709, 0x9C080709, 0x9C780709, 0x9F880709, 0x9FF80709,
            0x80083808, 0x80783808, 0x83883808, 0x83F83808, 0x9C083808, 0x9C783808, 0x9F883808, 0x9FF83808,
            0x80083809, 0x80783809, 0x83883809, 0x83F83809, 0x9C083809, 0x9C783809, 0x9F883809, 0x9FF83809,
            0x80083F08, 0x80783F08, 0x83883F08, 0x83F83F08, 0x9C083F08, 0x9C783F08, 0x9F883F08, 0x9FF83F08,
            0x80083F09, 0x80783F09, 0x83883F09, 0x83F83F09, 0x9C083F09, 0x9C783F09, 0x9F883F09, 0x9FF83F09,
            0x8009C008, 0x8079C008, 0x8389C008, 0x83F9C008, 0x9C09C008, 0x9C79C008, 0x9F89C008, 0x9FF9C008,
            0x8009C009, 0x8079C009, 0x8389C009, 0x83F9C009, 0x9C09C009, 0x9C79C009, 0x9F89C009, 0x9FF9C009,
            0x8009C708, 0x8079C708, 0x8389C708, 0x83F9C708, 0x9C09C708, 0x9C79C708, 0x9F89C708, 0x9FF9C708,
            0x8009C709, 0x8079C709, 0x8389C709, 0x83F9C709, 0x9C09C709, 0x9C79C709, 0x9F89C709, 0x9FF9C709,
            0x8009F808, 0x8079F808, 0x8389F808, 0x83F9F808, 0x9C09F808, 0x9C79F808, 0x9F89F808, 0x9FF9F808,
            0x8009F809, 0x8079F809, 0x8389F809, 0x83F9F809, 0x9C09F809, 0x9C79F809, 0x9F89F809, 0x9FF9F809,
            0x8009FF08, 0x8079FF08, 0x8389FF08, 0x83F9FF08, 0x9C09FF08, 0x9C79FF08, 0x9F89FF08, 0x9FF9FF08,
            0x8009FF09, 0x8079FF09, 0x8389FF09, 0x83F9FF09, 0x9C09FF09, 0x9C79FF09, 0x9F89FF09, 0x9FF9FF09,
        };

        static readonly UInt32[] Unix_Mono_Palette =
        {
            0x9FF80000, 0x9FF80001, 0x9FF80002, 0x9FF80003, 0x9FF80004, 0x9FF80005, 0x9FF80006, 0x9FF80007,
            0x9FF80008, 0x9FF80009, 0x9FF8000A, 0x9FF8000B, 0x9FF8000C, 0x9FF8000D, 0x9FF8000E, 0x9FF8000F,
            0x9FF80010, 0x9FF80011, 0x9FF80012, 0x9FF80013, 0x9FF80014, 0x9FF80015, 0x9FF80016, 0x9FF80017,
            0x9FF80018, 0x9FF80019, 0x9FF8001A, 0x9FF8001B, 0x9FF8001C, 0x9FF8001D, 0x9FF8001E, 0x9FF8001F,
            0x9FF80020, 0x9FF80021, 0x9FF80022, 0x9FF80023, 0x9FF80024, 0x9FF80025, 0x9FF80026, 0x9FF80027,
            0x9FF80028, 0x9FF80029, 0x9FF8002A, 0x9FF8002B, 0x9FF8002C, 0x9FF8002D, 0x9FF8002E, 0x9FF8002F,
            0x9FF80030, 0x9FF80031, 0x9FF80032, 0x9FF80033, 0x9FF80034, 0x9FF80035, 0x9FF80036, 0x9FF80037,
            0x9FF80038, 0x9FF80039, 0x9FF8003A, 0x9FF8003B, 0x9FF8003C, 0x9FF8003D, 0x9FF8003E, 0x9FF8003F,
            0x9FF80040, 0x9FF80041, 0x9FF80042, 0x9FF80043, 0x9FF80044, 0x9FF80045, 0x9FF80046, 0x9FF80047,
            0x9FF80048, 0x9FF80049, 0x9FF8004A, 0x9FF8004B, 0x9FF8004C, 0x9FF8004D, 0x9FF8004E, 0x9FF8004F,
            0x9FF80050, 0x9FF80051, 0x9FF80052, 0x9FF80053, 0x9FF80054, 0x9FF80055, 0x9FF80056, 0x9FF80057,
            0x9FF80058, 0x9FF80059, 0x9FF8005A, 0x9FF8005B, 0x9FF8005C, 0x9FF8005D, 0x9FF8005E, 0x9FF8005F,
            0x9FF80060, 0x9FF80061, 0x9FF80062, 0x9FF80063, 0x9FF80064, 0x9FF80065, 0x9FF80066, 0x9FF80067,
            0x9FF80068, 0x9FF80069, 0x9FF8006A, 0x9FF8006B, 0x9FF8006C, 0x9FF8006D, 0x9FF8006E, 0x9FF8006F,
            0x9FF80070, 0x9FF80071, 0x9FF80072, 0x9FF80073, 0x9FF80074, 0x9FF80075, 0x9FF80076, 0x9FF80077,
            0x9FF80078, 0x9FF80079, 0x9FF8007A, 0x9FF8007B, 0x9FF8007C, 0x9FF8007D, 0x9FF8007E, 0x9FF8007F,
            0x9FF80080, 0x9FF80081, 0x9FF80082, 0x9FF80083, 0x9FF80084, 0x9FF80085, 0x9FF80086, 0x9FF80087,
            0x9FF80088, 0x9FF80089, 0x9FF8008A, 0x9FF8008B, 0x9FF8008C, 0x9FF8008D, 0x9FF8008E, 0x9FF8008F,
            0x9FF80090, 0x9FF80091, 0x9FF80092, 0x9FF80093, 0x9FF80094, 0x9FF80095, 0x9FF80096, 0x9FF80097,
            0x9FF80098, 0x9FF80099, 0x9FF8009A, 0x9FF8009B, 0x9FF8009C, 0x9FF8009D, 0x9FF8009E, 0x9FF8009F,
            0x9FF800A0, 0x9FF800A1, 0x9FF800A2, 0x9FF800A3, 0x9FF800A4, 0x9FF800A5, 0x9FF800A6, 0x9FF800A7,
            0x9FF800A8, 0x9FF800A9, 0x9FF800AA, 0x9FF800AB, 0x9FF800AC, 0x9FF800AD, 0x9FF800AE, 0x9FF800AF,
            0x9FF800B0, 0x9FF800B1, 0x9FF800B2, 0x9FF800B3, 0x9FF800B4, 0x9FF800B5, 0x9FF800B6, 0x9FF800B7,
            0x9FF800B8, 0x9FF800B9, 0x9FF800BA, 0x9FF800BB, 0x9FF800BC, 0x9FF800BD, 0x9FF800BE, 0x9FF800BF,
            0x9FF800C0, 0x9FF800C1, 0x9FF800C2, 0x9FF800C3, 0x9FF800C4, 0x9FF800C5, 0x9FF800C6, 0x9FF800C7,
            0x9FF800C8, 0x9FF800C9, 0x9FF800CA, 0x9FF800CB, 0x9FF800CC, 0x9FF800CD, 0x9FF800CE, 0x9FF800CF,
            0x9FF800D0, 0x9FF800D1, 0x9FF800D2, 0x9FF800D3, 0x9FF800D4, 0x9FF800D5, 0x9FF800D6, 0x9FF800D7,
            0x9FF800D8, 0x9FF800D9, 0x9FF800DA, 0x9FF800DB, 0x9FF800DC, 0x9FF800DD, 0x9FF800DE, 0x9FF800DF,
            0x9FF800E0, 0x9FF800E1, 0x9FF800E2, 0x9FF800E3, 0x9FF800E4, 0x9FF800E5, 0x9FF800E6, 0x9FF800E7,
            0x9FF800E8, 0x9FF800E9, 0x9FF800EA, 0x9FF800EB, 0x9FF800EC, 0x9FF800ED, 0x9FF800EE, 0x9FF800EF,
            0x9FF800F0, 0x9FF800F1, 0x9FF800F2, 0x9FF800F3, 0x9FF800F4, 0x9FF800F5, 0x9FF800F6, 0x9FF800F7,
            0x9FF800F8, 0x9FF800F9, 0x9FF800FA, 0x9FF800FB, 0x9FF800FC, 0x9FF800FD, 0x9FF800FE, 0x9FF800FF,
        };

        /// <summary>
        /// Static fields are initialised in textual order, so this must stay below
        /// PC_Colour_Palette; placed above it, the constructor would store a null table.
        /// </summary>
        internal static readonly AttributePalette PCAttributes = new AttributePalette();

        #endregion

        /// <summary>
        /// The only constructor takes no arguments and always uses PC_Colour_Palette.
        /// </summary>
        internal AttributePalette()
        {
            this.attrs = PC_Colour_Palette;
        }

        /// <summary>
        /// Reads or writes one palette entry; indices outside 0 to attrs.Length - 1 (0 to 255 for
        /// the default table) raise IndexOutOfRangeException before the array is touched.
        /// </summary>
        internal UInt32 this[int index]
        {
            get
            {
                if (index < 0 || index >= attrs.Length)
                    throw new IndexOutOfRangeException();
                return attrs[index];
            }
            set
            {
                if (index < 0 || index >= attrs.Length)
                    throw new IndexOutOfRangeException();
                attrs[index] = value;
            }
        }

        /// <summary>
        /// Returns the palette index to use for attr. An exact match is returned as soon as the
        /// loop reaches it, even if a fallback was seen earlier. Otherwise the first index holding
        /// one of the variant candidates is used, then the last index holding the stripped
        /// candidate, and failing all of those 7.
        /// </summary>
        internal byte LocateAttribute(UInt32 attr)
        {
            int i;
            // 0 may not be a valid colour pair on all approaches so we'll use it as an invalid colour pair. I.e. !=0 does not mean it is not useful.
            int otherUsefulAttr = 0; //Can we re-use this position?
            // Overwritten on every hit of the stripped candidate, so the highest matching index
            // wins.
            int lastEntryDefault = 7; //Default value if we cannot find appropriate position
            bool toInvert = (attr & ADIS_REVERSE) != 0;
            bool toUnderscore = (attr & ADIS_UNDERLINE) != 0;
            bool toOversocre = (attr & ADIS_OVERLINE) != 0;

            // Stripped candidate: reverse, underline, blink and overline are cleared while bold
            // and the colour bits are kept. For example, an attribute with reverse and blink set
            // finds the entry that has neither.
            uint otherUsefulAttrCandidate = attr & (~(ADIS_REVERSE | ADIS_UNDERLINE | ADIS_BLINK | ADIS_OVERLINE));//Clear Reverse, Underline, Blink and Overline

            List<uint> otherUsefulAttrList = new List<uint>();
            // Reverse is approximated by the plain attribute with its foreground and background
            // colour components exchanged, so a table holding only normal entries can still serve
            // reversed text. Blink is left as it is in this variant.
            if (toInvert)
            {
                AdisAttribute attrBuffer = new AdisAttribute(attr);
                attrBuffer.Reverse = false;
                attrBuffer.Underline = false;
                attrBuffer.Overline = false;
                int tempRed = attrBuffer.BackRed;
                int tempGreen = attrBuffer.BackGreen;
                int tempBlue = attrBuffer.BackBlue;
                int tempFgRed = attrBuffer.ForeRed;
                int tempFgGreen = attrBuffer.ForeGreen;
                int tempFgBlue = attrBuffer.ForeBlue;
                attrBuffer.BackRed = tempFgRed;
                attrBuffer.BackGreen = tempFgGreen;
                attrBuffer.BackBlue = tempFgBlue;
                attrBuffer.ForeRed = tempRed;
                attrBuffer.ForeGreen = tempGreen;
                attrBuffer.ForeBlue = tempBlue;
                otherUsefulAttrList.Add(attrBuffer.Value);
            }
            // Each of these variants removes one flag only, leaving the others, reverse included,
            // in place.
            if (toUnderscore)
            {
                otherUsefulAttrList.Add(attr & (~(ADIS_UNDERLINE)));
            }
            if (toOversocre)
            {
                otherUsefulAttrList.Add(attr & (~(ADIS_OVERLINE)));
            }

            // The loop bound is 256 rather than attrs.Length, so it relies on the table having at
            // least that many entries; i always fits in a byte.
            for (i = 0; i < 256; i++)
            {
                if (attrs[i] == attr)
                    return (byte)i;

                //Otherwise, check the other candidate...
                foreach (uint ourAttr in otherUsefulAttrList)
                {
                    // Only the first variant match is kept. Because 0 also means not found, a
                    // variant match at index 0 is never kept: with variants at 0 and 12, index 12
                    // is chosen.
                    if (otherUsefulAttr == 0 && attrs[i] == ourAttr)
                        otherUsefulAttr = i;
                }

                if (attrs[i] == otherUsefulAttrCandidate)
                    lastEntryDefault = i;
            }

            // Worked case: attr = A | ADIS_UNDERLINE has no exact entry, and A sits at indices 20
            // and 40. The variant list holds A, so 20 is taken first and returned.
            // lastEntryDefault reached 40, since A is also the stripped candidate, but the variant
            // takes priority.
            if (otherUsefulAttr != 0)
                return (byte)otherUsefulAttr;

            i = lastEntryDefault;

            return (byte)i;
        }
    }
}
