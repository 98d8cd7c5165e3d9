/*
 * Holds only compile-time constants for the edit and DEDIT control routines: small integer codes
 * for edit picture symbols, bit flags that combine into one int, and the same edit characters as
 * ASCII and as EBCDIC bytes. The class has no state and no methods, and every member is an
 * internal const, so the values are inlined into the code in this assembly that reads them.
 */
using System;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// This class contains various constants used by control routines in COBOL-IL programs,
    /// for example FORMULA, EDIT, DEDIT.
    /// </summary>
    [CLSCompliant(false)]
    public class ControlRoutineConstants
    {
        //----------------------------------------
        //		Edit-list constants definitions
        //----------------------------------------
        internal const int EDT_B = 0;
        /// <summary>
        /// EDT_MINUS and EDT_A share the value 1, so a comparison against either cannot tell a
        /// minus symbol from an A symbol; the codes run from 0 to 22.
        /// </summary>
        internal const int EDT_MINUS = 1;	//same as EDT_A
        internal const int EDT_A = 1;
        internal const int EDT_PLUS = 2;
        internal const int EDT_0 = 3;
        internal const int EDT_9 = 4;
        internal const int EDT_DOLLAR = 5;
        internal const int EDT_Z = 6;
        internal const int EDT_COMMA = 7;
        /// <summary>
        /// Three names map to 8, so CR, X and N cannot be told apart by code value alone.
        /// </summary>
        internal const int EDT_CR = 8;	//same as X and N
        internal const int EDT_X = 8; //same as CR
        internal const int EDT_N = 8; //same as CR
        internal const int EDT_SLASH = 9;
        internal const int EDT_V = 10;
        internal const int EDT_DB = 11;
        internal const int EDT_P = 12;
        internal const int EDT_STAR = 13;
        internal const int EDT_POINT = 14;
        internal const int EDT_CSTR = 15;
        internal const int EDT_CH_DOT = 16;
        internal const int EDT_CH_E = 17;
        internal const int EDT_CH_C = 18;
        internal const int EDT_CH_R = 19;
        internal const int EDT_CH_D = 20;
        internal const int EDT_CH_B = 21;
        internal const int EDT_CH_MINUS = 22;

        /* Rexx Edit basic output flags combination */
        internal const int EDZ_SPST = 0x100;
        /// <summary>
        /// Each output flag is a single bit from 0x100 upward, clear of the EDT code values 0 to
        /// 22, so flags can be ORed together and with a code without collision.
        /// </summary>
        internal const int EDZ_STARS = 0x200;
        internal const int EDS_STARS = 0x400;
        internal const int EDF_CURRENCY = 0x800;
        internal const int EDF_PLUS = 0x1000;
        internal const int EDF_MINUS = 0x2000;
        internal const int EDD_DECPL = 0x4000;
        /* Indicates attributes specific to AS\400/VS COBOL to match results. */
        internal const int EDF_AS400 = 0x8000;
        internal const int ED_NONZERO = 0x10000;
        internal const int ED_NEGATIVE = 0x20000;
        /// <summary>
        /// ED_EXPSTATSHFT is a shift count, not a flag: ED_NONZERO 0x10000 shifted left by 2 gives
        /// 0x40000, which equals ED_NONZEROEXP.
        /// </summary>
        internal const int ED_EXPSTATSHFT = 2;
        internal const int ED_NONZEROEXP = 0x40000;

        /// <summary>
        /// Each ASCII constant is the character code cast to byte; ASCII_ZERO and ASCII_0 are the
        /// same value.
        /// </summary>
        internal const byte ASCII_SPACE = (byte)' ';
        internal const byte ASCII_DOLLAR = (byte)'$';
        internal const byte ASCII_ZERO = (byte)'0';
        internal const byte ASCII_0 = (byte)'0';
        internal const byte ASCII_9 = (byte)'9';
        internal const byte ASCII_SLASH = (byte)'/';
        internal const byte ASCII_MINUS = (byte)'-';
        internal const byte ASCII_PLUS = (byte)'+';
        internal const byte ASCII_STAR = (byte)'*';
        internal const byte ASCII_COMMA = (byte)',';
        internal const byte ASCII_DOT = (byte)'.';
        internal const byte ASCII_B = (byte)'B';
        internal const byte ASCII_C = (byte)'C';
        internal const byte ASCII_D = (byte)'D';
        internal const byte ASCII_E = (byte)'E';
        internal const byte ASCII_R = (byte)'R';
        internal const byte ASCII_LWCB = (byte)'b';
        internal const byte ASCII_LWCC = (byte)'c';
        internal const byte ASCII_LWCD = (byte)'d';
        internal const byte ASCII_LWCE = (byte)'e';
        internal const byte ASCII_LWCR = (byte)'r';

        /// <summary>
        /// In the EBCDIC set the digits 0xf0 to 0xf9 are contiguous, as are '0' to '9' in ASCII, so
        /// a digit value is the byte minus the zero constant in either set; EBCDIC_DOT and
        /// EBCDIC_POINT are both 0x4b.
        /// </summary>
        internal const byte EBCDIC_SPACE = 0x40;
        internal const byte EBCDIC_ZERO = 0xf0;
        internal const byte EBCDIC_0 = 0xf0;
        internal const byte EBCDIC_9 = 0xf9;
        internal const byte EBCDIC_SLASH = 0x61;
        internal const byte EBCDIC_MINUS = 0x60;
        internal const byte EBCDIC_PLUS = 0x4e;
        internal const byte EBCDIC_STAR = 0x5c;
        internal const byte EBCDIC_DOT = 0x4b;
        internal const byte EBCDIC_B = 0xc2;
        internal const byte EBCDIC_C = 0xc3;
        internal const byte EBCDIC_D = 0xc4;
        internal const byte EBCDIC_E = 0xc5;
        internal const byte EBCDIC_R = 0xd9;
        internal const byte EBCDIC_LWCB = 0x82;
        internal const byte EBCDIC_LWCC = 0x83;
        internal const byte EBCDIC_LWCD = 0x84;
        internal const byte EBCDIC_LWCE = 0x85;
        internal const byte EBCDIC_LWCR = 0x99;
        internal const byte EBCDIC_DOLLAR = 0x5b;
        internal const byte EBCDIC_COMMA = 0x6b;
        internal const byte EBCDIC_POINT = 0x4b;
        internal const byte EBCDIC_NEXT_LINE = 0x15;

        //DEDIT flags
        internal const int DED_NOFLZ = 0x100;
        /// <summary>
        /// DED_NOFLZ and DED_NODIGITS reuse 0x100 and 0x200, the values of EDZ_SPST and EDZ_STARS,
        /// and the three insertion flags equal ED_NONZERO, ED_NEGATIVE and ED_NONZEROEXP, so a
        /// DEDIT flag word and an edit flag word cannot be merged into one int.
        /// </summary>
        internal const int DED_NODIGITS = 0x200;
        internal const int DED_INS_B = 0x010000;
        internal const int DED_INS_CL0 = 0x020000;
        internal const int DED_INS_SUP = 0x040000;

        /// <summary>
        /// Integer and decimal place limits are 20 each; NR_DIGS below is their sum, 40.
        /// </summary>
        internal const int NR_INTPL = 20;
        internal const int NR_DECPL = 20;
        internal const int NR_INTALIGN = 20;
        internal const int NR_DIGS = 40;

        internal const int NR_SIGNBIT = 64;
    }
}
