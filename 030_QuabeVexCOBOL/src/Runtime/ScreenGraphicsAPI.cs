/*
 * Builds character tables for DOS box-drawing and arrow codes and hands graphics character tables
 * to COBOL callers. The static constructor fills the 256-byte DOStab. Printable codes 0x21–0x7f
 * map to themselves and every other code maps to 0x20. Each row of mapping_table then sends one
 * DOS line or arrow code to a byte in draw_chars, picked by that row's UNX slot number.
 * CBL_GET_SCR_GRAPHICS copies at most 30 bytes from one two-bytes-per-character table into the
 * caller's parameter block, choosing the table by the request flag and the DBCS setting. All
 * tables are static arrays shared by every caller in the process.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    [CLSCompliant(false)]
    [Callable]
    public partial class ScreenGraphicsAPI
    {
        // ---- DOS code translation table ----
        private static readonly byte[] DOStab = new byte[256];
        /// <summary>
        /// Byte codes for arrows, pointers and the box-drawing run 0xb3–0xda, 48 constants in all.
        /// Each is used exactly once as a DOS_map_char key in mapping_table, so no DOStab slot is
        /// written twice by the mapping loop.
        /// </summary>
        private const byte DOS_right_pointer = 0x10;
        private const byte DOS_left_pointer = 0x11;
        private const byte DOS_up_arrow = 0x18;
        private const byte DOS_down_arrow = 0x19;
        private const byte DOS_right_arrow = 0x1a;
        private const byte DOS_left_arrow = 0x1b;
        private const byte DOS_up_pointer = 0x1e;
        private const byte DOS_down_pointer = 0x1f;
        private const byte DOS_vertical_bar = 0xb3;
        private const byte DOS_right_tee = 0xb4;
        private const byte DOS_right_tee__d = 0xb5;
        private const byte DOS_right_tee_d = 0xb6;
        private const byte DOS_top_right_d = 0xb7;
        private const byte DOS_top_right__d = 0xb8;
        private const byte DOS_right_tee_dd = 0xb9;
        private const byte DOS_vertical_bar_d = 0xba;
        private const byte DOS_top_right_dd = 0xbb;
        private const byte DOS_bot_right_dd = 0xbc;
        private const byte DOS_bot_right_d = 0xbd;
        private const byte DOS_bot_right__d = 0xbe;
        private const byte DOS_top_right = 0xbf;
        private const byte DOS_bot_left = 0xc0;
        private const byte DOS_down_tee = 0xc1;
        private const byte DOS_up_tee = 0xc2;
        private const byte DOS_left_tee = 0xc3;
        private const byte DOS_horizontal_bar = 0xc4;
        private const byte DOS_cross_bar = 0xc5;
        private const byte DOS_left_tee__d = 0xc6;
        private const byte DOS_left_tee_d = 0xc7;
        private const byte DOS_bot_left_dd = 0xc8;
        private const byte DOS_top_left_dd = 0xc9;
        private const byte DOS_down_tee_dd = 0xca;
        private const byte DOS_up_tee_dd = 0xcb;
        private const byte DOS_left_tee_dd = 0xcc;
        private const byte DOS_horizontal_bar_d = 0xcd;
        private const byte DOS_cross_bar_dd = 0xce;
        private const byte DOS_down_tee__d = 0xcf;
        private const byte DOS_down_tee_d = 0xd0;
        private const byte DOS_up_tee__d = 0xd1;
        private const byte DOS_up_tee_d = 0xd2;
        private const byte DOS_bot_left_d = 0xd3;
        private const byte DOS_bot_left__d = 0xd4;
        private const byte DOS_top_left__d = 0xd5;
        private const byte DOS_top_left_d = 0xd6;
        private const byte DOS_cross_bar_d = 0xd7;
        private const byte DOS_cross_bar__d = 0xd8;
        private const byte DOS_bot_right = 0xd9;
        private const byte DOS_top_left = 0xda;

        // Internal representation of the UNIX <-> DOS character mapping
        internal struct map_entry
        {
            /// <summary>
            /// DOS_map_char is the DOStab index that gets overwritten. UNIX_map_char is a slot
            /// number, not a character: the static constructor reads draw_chars at 6 + 2 ×
            /// UNIX_map_char.
            /// </summary>
            internal byte DOS_map_char;
            internal byte UNIX_map_char;
            /// <summary>
            /// Stores both bytes as given; no range check is made, so a UNIX_map_char above 15
            /// would index past the 38-byte draw_chars during static construction.
            /// </summary>
            internal map_entry(byte DOS_map_char, byte UNIX_map_char)
            {
                this.DOS_map_char = DOS_map_char;
                this.UNIX_map_char = UNIX_map_char;
            }
        }

        // Special UNIX entries
        private const byte UNX_divider = 0;
        /// <summary>
        /// Slot numbers 0–15 for draw_chars. With uix = 6 and a stride of 2, slot 15 reads index
        /// 36, the second-last byte of the 38-byte table, so no value here may exceed 15.
        /// </summary>
        private const byte UNX_up_arrow = 1;
        private const byte UNX_down_arrow = 2;
        private const byte UNX_right_arrow = 3;
        private const byte UNX_left_arrow = 4;
        private const byte UNX_top_left = 5;
        private const byte UNX_top_right = 6;
        private const byte UNX_bot_right = 7;
        private const byte UNX_bot_left = 8;
        private const byte UNX_cross_bar = 9;
        private const byte UNX_vertical_bar = 10;
        private const byte UNX_horizontal_bar = 11;
        private const byte UNX_left_tee = 12;
        private const byte UNX_right_tee = 13;
        private const byte UNX_down_tee = 14;
        private const byte UNX_up_tee = 15;

        // Character mapping table
        private static readonly map_entry[] mapping_table = new map_entry[] {
            new map_entry(DOS_vertical_bar/*       ----     */, UNX_vertical_bar),
            new map_entry(DOS_left_tee/*           ----     */, UNX_left_tee),
            new map_entry(DOS_left_tee__d/*        ----     */, UNX_left_tee),
            new map_entry(DOS_left_tee_d/*         ----     */, UNX_left_tee),
            new map_entry(DOS_top_right_d/*        ----     */, UNX_top_right),
            new map_entry(DOS_top_right__d/*       ----     */, UNX_top_right),
            new map_entry(DOS_left_tee_dd/*        ----     */, UNX_left_tee),
            new map_entry(DOS_vertical_bar_d/*     ----     */, UNX_vertical_bar),
            new map_entry(DOS_top_right_dd/*       ----     */, UNX_top_right),
            new map_entry(DOS_bot_right_dd/*       ----     */, UNX_bot_right),
            new map_entry(DOS_bot_right_d/*        ----     */, UNX_bot_right),
            new map_entry(DOS_bot_right__d/*       ----     */, UNX_bot_right),
            new map_entry(DOS_top_right/*          ----     */, UNX_top_right),
            new map_entry(DOS_bot_left/*           ----     */, UNX_bot_left),
            new map_entry(DOS_up_tee/*             ----     */, UNX_up_tee),
            new map_entry(DOS_down_tee/*           ----     */, UNX_down_tee),
            new map_entry(DOS_right_tee/*          ----     */, UNX_right_tee),
            new map_entry(DOS_horizontal_bar/*     ----     */, UNX_horizontal_bar),
            new map_entry(DOS_cross_bar/*          ----     */, UNX_cross_bar),
            new map_entry(DOS_right_tee__d/*       ----     */, UNX_right_tee),
            new map_entry(DOS_right_tee_d/*        ----     */, UNX_right_tee),
            new map_entry(DOS_bot_left_dd/*        ----     */, UNX_bot_left),
            new map_entry(DOS_top_left_dd/*        ----     */, UNX_top_left),
            new map_entry(DOS_up_tee_dd/*          ----     */, UNX_up_tee),
            new map_entry(DOS_down_tee_dd/*        ----     */, UNX_down_tee),
            new map_entry(DOS_right_tee_dd/*       ----     */, UNX_right_tee),
            new map_entry(DOS_horizontal_bar_d/*   ----     */, UNX_horizontal_bar),
            new map_entry(DOS_cross_bar_dd/*       ----     */, UNX_cross_bar),
            new map_entry(DOS_up_tee__d/*          ----     */, UNX_up_tee),
            new map_entry(DOS_up_tee_d/*           ----     */, UNX_up_tee),
            new map_entry(DOS_down_tee__d/*        ----     */, UNX_down_tee),
            new map_entry(DOS_down_tee_d/*         ----     */, UNX_down_tee),
            new map_entry(DOS_bot_left_d/*         ----     */, UNX_bot_left),
            new map_entry(DOS_bot_left__d/*        ----     */, UNX_bot_left),
            new map_entry(DOS_top_left__d/*        ----     */, UNX_top_left),
            new map_entry(DOS_top_left_d/*         ----     */, UNX_top_left),
            new map_entry(DOS_cross_bar_d/*        ----     */, UNX_cross_bar),
            new map_entry(DOS_cross_bar__d/*       ----     */, UNX_cross_bar),
            new map_entry(DOS_bot_right/*          ----     */, UNX_bot_right),
            new map_entry(DOS_top_left/*           ----     */, UNX_top_left),
            new map_entry(DOS_up_arrow/*           ----     */, UNX_up_arrow),
            new map_entry(DOS_down_arrow/*         ----     */, UNX_down_arrow),
            new map_entry(DOS_left_arrow/*         ----     */, UNX_left_arrow),
            new map_entry(DOS_right_arrow/*        ----     */, UNX_right_arrow),
            new map_entry(DOS_up_pointer/*         ----     */, UNX_up_arrow),
            new map_entry(DOS_down_pointer/*       ----     */, UNX_down_arrow),
            new map_entry(DOS_left_pointer/*       ----     */, UNX_left_arrow),
            new map_entry(DOS_right_pointer/*      ----     */, UNX_right_arrow)
        };

        //---------------------------------------------------------------------
        // UNIX graphic map
        //---------------------------------------------------------------------
        internal struct graphics_mapping
        {
            /// <summary>
            /// The int screencode is narrowed to a byte by the cast in the constructor; all values
            /// in maptab, including 255, fit without wrapping.
            /// </summary>
            private byte screencode;
            private char asciicode;
            /// <summary>
            /// The cast to byte keeps only the low 8 bits, so an argument of 256 or more would be
            /// stored modulo 256.
            /// </summary>
            internal graphics_mapping(int screencode, char asciicode)
            {
                this.screencode = (byte)screencode;
                this.asciicode = asciicode;
            }
        }
        /// <summary>
        /// Fifteen rows, the same count as MAX_GRAPHIC, each pairing a screen code with a single
        /// ASCII character; several rows use the placeholder screen code 255.
        /// </summary>
        private static readonly graphics_mapping[] maptab = new graphics_mapping[] {
            new graphics_mapping(8,  '^'), // 0
            new graphics_mapping(10, 'v'), // 1
            new graphics_mapping(12, '>'), // 2
            new graphics_mapping(14, '<'), // 3
            new graphics_mapping(255,'+'), // 4
            new graphics_mapping(255,'-'), // 5
            new graphics_mapping(255,'!'), // 6
            new graphics_mapping(38, '='), // 7
            new graphics_mapping(40, 'o'), // 8
            new graphics_mapping(42, ' '), // 9
            new graphics_mapping(44, '#'), //10
            new graphics_mapping(46, '*'), //11
            new graphics_mapping(38, 'x'), //12
            new graphics_mapping(12, '>'), //13
            new graphics_mapping(14, '<'), //14
        };

        /// <summary>
        /// The static constructor applies this many mapping_table rows. The table holds 48, so
        /// every row reaches DOStab.
        /// </summary>
        private const int MAX_ENTRIES = 48;

        /// <summary>
        /// 38 bytes: a 6-byte header at indices 0–5, then sixteen two-byte slots from index 6, each
        /// a character byte followed by 0x00. Slot k starts at 6 + 2k, which is how the static
        /// constructor finds the replacement for a UNX code.
        /// </summary>
        private static readonly byte[] draw_chars = new byte[]
        {
            0x43,  /* drawMapCS  25 x 80 */   0x2f,  /*drawMapCSlimit = "/" */  0x52, /* drawMapCSmapping = "R" */
            0x00,  /* blank */ 0x00, /* cannot be changed to " " */          0x00, /* cannot be changed to " " */
            0xcd,  /* line */                                                  0x00, /* cannot be changed to " " */
            0x18,  /* up arrow in ^A^F sequnece */                             0x00, /* cannot be changed to " " */
            0x19,  /* down arrow in ^A^F sequence */                           0x00, /* cannot be changed to " " */
            0x1a,  /* right arrow in ^A^F sequence */                          0x00, /* cannot be changed to " " */
            0x1b,  /* left arrow in ^A^F sequence */                           0x00, /* cannot be changed to " " */
            0xda,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xbf,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xd9,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xc0,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xc5,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xb3,  /* '-' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xc4,  /* '<' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xc3,  /* '^' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xb4,  /* '>' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xc1,  /* 'v' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0xc2,  /* '!' in ^A^F sequence */                                  0x00  /* blank */
        };

        /// <summary>
        /// 256 entries, one per byte value, built only from space, '-', '+' and '|'. This lets any
        /// byte be replaced by a plain ASCII drawing character with a single index.
        /// </summary>
        private static readonly byte[] line_draw_chars_ansi = new byte[]
        {
          (byte)' ', (byte)' ', (byte)' ', (byte)' ', (byte)' ',
          (byte)'-', (byte)'-', (byte)'-', (byte)' ', (byte)'-', (byte)'-', (byte)'-', (byte)' ', (byte)'-', (byte)'-', (byte)'-',
          (byte)' ', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)' ', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)' ', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)' ', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)'|', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)'|', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)'|', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)' ', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)'|', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)'|', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)'|', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)' ', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)'|', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)'|', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+',
          (byte)'|', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+', (byte)'+'
        };

        /// <summary>
        /// Same 38-byte layout as draw_chars: header at 0–5, then character/0x00 slot pairs from
        /// index 6. The 6 + 2k slot arithmetic used for draw_chars therefore applies unchanged.
        /// </summary>
        private static readonly byte[] draw_chars_ansi = new byte[]
        {
            0x43,  /* drawMapCS  25 x 80 */   0x2f,  /*drawMapCSlimit = "/" */  0x52, /* drawMapCSmapping = "R" */
            0x00,  /* blank */ 0x00, /* cannot be changed to " " */          0x00, /* cannot be changed to " " */
            0x2d,  /* line */                                                  0x00, /* cannot be changed to " " */
            0x5e,  /* up arrow in ^A^F sequnece */                             0x00, /* cannot be changed to " " */
            0x56,  /* down arrow in ^A^F sequence */                           0x00, /* cannot be changed to " " */
            0x3e,  /* right arrow in ^A^F sequence */                          0x00, /* cannot be changed to " " */
            0x3c,  /* left arrow in ^A^F sequence */                           0x00, /* cannot be changed to " " */
            0x2b,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x2b,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x2b,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x2b,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x2b,  /* '+' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x7c,  /* '-' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x2d,  /* '<' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x2b,  /* '^' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x2b,  /* '>' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x2b,  /* 'v' in ^A^F sequence */                                  0x00, /* cannot be changed to " " */
            0x2b,  /* '!' in ^A^F sequence */                                  0x00  /* blank */
        };

        /// <summary>
        /// Fifteen two-byte entries, 30 bytes in total, matching the MAX_GRAPHIC * 2 cap in
        /// CBL_GET_SCR_GRAPHICS. Each entry is a 0x00 byte followed by the character byte.
        /// </summary>
        private static readonly byte[] graphics_chars = new byte[]
        {
          0x00, 0x18,
          0x00, 0x19,
          0x00, 0x1a,
          0x00, 0x1b,
          0x00, 0x1e,
          0x00, 0x1f,
          0x00, 0xfb,
          0x00, 0x04,
          0x00, 0x07,
          0x00, 0xb0,
          0x00, 0xb2,
          0x00, 0xfe,
          0x00, 0x04,
          0x00, 0x10,
          0x00, 0x11
        };
        /// <summary>
        /// Same 15-pair, 30-byte shape as graphics_chars. mF_get_graphics_chars returns this table
        /// instead of graphics_chars when DBCS is enabled.
        /// </summary>
        private static readonly byte[] graphics_chars_j = new byte[]
        {
          0x00, 0x1c,
          0x00, 0x07,
          0x00, 0x1e,
          0x00, 0x1f,
          0x00, 0x5e, //^
          0x00, 0x76, //v
          0x00, 0x0b,
          0x00, 0x09,
          0x00, 0xa5,
          0x00, 0x14,
          0x00, 0x14,
          0x00, 0x0e,
          0x00, 0xa5,
          0x00, 0x3e,
          0x00, 0x3c
        };
        /// <summary>
        /// Fifteen two-byte pairs whose first byte is always 0x81, the same 30-byte size as the
        /// other graphics tables.
        /// </summary>
        private static readonly byte[] graphics_chars_j_dbcs = new byte[]
        {
          0x81, 0xaa,
          0x81, 0xab,
          0x81, 0xa8,
          0x81, 0xa9,
          0x81, 0xa3,
          0x81, 0xa5,
          0x81, 0xe3,
          0x81, 0x9f,
          0x81, 0x45,
          0x81, 0x40,
          0x81, 0x40,
          0x81, 0xa1,
          0x81, 0x9f,
          0x81, 0x84,
          0x81, 0x83
        };

        /// <summary>
        /// Parameter block layout: request flag byte at offset 0, two-byte buffer size at offsets
        /// 1–2, caller's output buffer from offset 3.
        /// </summary>
        private const int SCR_GRAPHICS_FLAG_OFFSET = 0;
        private const int SCR_GRAPHICS_BUF_SIZE_OFFSET = 1;
        private const int SCR_GRAPHICS_BUF_OFFSET = 3;
        /// <summary>
        /// Counts characters, not bytes; the tables hold two bytes per character, so the copy cap
        /// is MAX_GRAPHIC * 2 = 30 bytes.
        /// </summary>
        private const int MAX_GRAPHIC = 15;
        /// <summary>
        /// Status codes returned to the COBOL caller; RET_BADLENGTH is returned when the requested
        /// size had to be clamped.
        /// </summary>
        private const int RET_BADTYPE = 2;
        private const int RET_BADLENGTH = 1;
        /// <summary>
        /// Values of the request flag byte read at SCR_GRAPHICS_FLAG_OFFSET.
        /// </summary>
        private const int REQ_DBCS = 2;
        private const int REQ_SBCS = 1;
        private const int REQ_ANY = 0;

        /// <summary>
        /// Runs once before the type is first used. C# runs the static field initializers first, so
        /// draw_chars and mapping_table are already filled when this body reads them.
        /// </summary>
        static ScreenGraphicsAPI()
        {
            // The length out value is required by the method signature but is not read here.
            int length = 0;
            byte[] gBaseTab = mF_get_scr_draw_chars(out length);
            // Index of the first character slot in draw_chars, just past its 6-byte header.
            int uix = 6;

            //Initially no character mapping
            for (int i = 0x00; i <= 0x21; i++)
                DOStab[i] = 0x20;
            // This loop starts at 0x21, so 0x21 is first set to 0x20 by the loop above and then
            // set to itself here. Net result: only 0x21–0x7f keep their own value.
            for (int i = 0x21; i < 0x80; i++)
                DOStab[i] = (byte)i;
            // Codes 0x80–0xff start as 0x20; only the 40 box-drawing codes among them are remapped
            // by the loop below.
            for (int i = 0x80; i <= 0xff; i++)
                DOStab[i] = 0x20;

            // This walks backwards from index 47 down to 0. The do/while runs its body at least
            // once, so MAX_ENTRIES must be at least 1.
            int mappings = MAX_ENTRIES;
            // The loop order does not affect the result, because every DOS key in mapping_table is
            // distinct and each DOStab slot is written at most once.
            do
            {
                // Decrementing before the table access makes the indices run 47 down to 0. The
                // loop stops after index 0 because the while test sees mappings == 0.
                mappings--;
                // Example: for DOS_top_left_dd (0xc9) the UNX code is UNX_top_left = 5, so the
                // index is 6 + (5 << 1) = 16 and DOStab[0xc9] becomes draw_chars[16] = 0xda, the
                // DOS_top_left code. Likewise DOS_up_pointer (0x1e) uses slot 1, index 8, and
                // becomes 0x18.
                DOStab[mapping_table[mappings].DOS_map_char] =
                        gBaseTab[uix +
                            (mapping_table[mappings].UNIX_map_char << 1)];
            }
            while (mappings > 0);
        }

        /// <summary>
        /// Hands back the static array itself, not a copy. A caller that writes into the result
        /// therefore changes draw_chars for everyone, though DOStab, already built, is not
        /// affected.
        /// </summary>
        internal static byte[] mF_get_scr_draw_chars(out int length)
        {
            byte[] chars;
            {
                chars = draw_chars;
                // Always 38, the full length of draw_chars.
                length = chars.Length;

            }

            return chars;
        }

        /// <summary>
        /// Depends on DBCSChar.DbcsEnabled at call time, so the answer can change if that setting
        /// changes between calls.
        /// </summary>
        internal static byte[] mF_get_graphics_chars()
        {
            return (DBCSChar.DbcsEnabled) ? graphics_chars_j : graphics_chars;
        }

        /// <summary>
        /// Returns graphics_chars_j, the same table mF_get_graphics_chars yields when DBCS is
        /// enabled, whatever the DBCS setting is.
        /// </summary>
        internal static byte[] mF_get_graphics_chars_dbcs()
        {
            return graphics_chars_j;
        }

        /// <summary>
        /// Fills the caller's buffer with graphics characters, two bytes per character, and returns
        /// 0 on a normal request or RET_BADLENGTH if the size was clamped.
        /// </summary>
        [Callable]
        public static int CBL_GET_SCR_GRAPHICS(Program.Reference paramblock)
        {
            int RetVal = 0;
            // Requested byte count from the two-byte field at offset 1; it is used as the copy
            // count.
            int maxChars = paramblock.Get2CompX(SCR_GRAPHICS_BUF_SIZE_OFFSET);
            // Example: a request for 40 bytes is cut to 30, all 15 entries are copied, and the
            // call returns 1. A request for 10 bytes copies the first five characters and returns
            // 0.
            if (maxChars > MAX_GRAPHIC * 2)
            {
                maxChars = MAX_GRAPHIC * 2;
                RetVal = RET_BADLENGTH;
            }
            // Output starts 3 bytes into the block, just past the flag byte and the size field.
            Program.Reference buf = paramblock.Add(SCR_GRAPHICS_BUF_OFFSET);

            // A flag value other than 0, 1 or 2 writes nothing to the buffer but still returns
            // RetVal, which is 0 or 1.
            switch (paramblock[SCR_GRAPHICS_FLAG_OFFSET])
            {
                // REQ_ANY and REQ_SBCS share one path, so the table they get still depends on the
                // DBCS setting.
                case REQ_ANY:
                case REQ_SBCS:
                    buf.PutBytes(mF_get_graphics_chars(), maxChars);
                    break;

                // REQ_DBCS always receives graphics_chars_j, even when DBCS is not enabled.
                case REQ_DBCS:
                    buf.PutBytes(mF_get_graphics_chars_dbcs(), maxChars);
                    break;
            }
            // Reports only whether the length was clamped; the flag value never changes the return
            // code.
            return RetVal;
        }
    }
}
