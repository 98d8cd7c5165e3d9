namespace QuabeVex.COBOL.FileHandler
{
    public partial class BSIO
    {
        /// <summary>
        /// Literal pool, 334 bytes, each value worked out from where it is moved or compared:
        /// 0-3: 0, the status "done" every step is compared with, and the zero of the counters.
        /// 4-5: kind 2 (00 02), the file held in a memory file, which takes no semaphores (20/22).
        /// 6-7: kind 0 (00 00), a plain file (2, 87); also the zero start of the name scan (34).
        /// 8-15: an 8-byte zero offset or size.
        /// 16-19: 256 (COMP-X), the length of the header that begins every part after the first.
        /// 20-23: the status CBL_OPEN_FILE gives for a file that is not there (9/013), on which
        /// 69 creates the part and 38 stops counting parts.
        /// 24-27: the status of a read or write past the last part (9/018, end of file).
        /// 28-31: the status of a failed CBL_ALLOC_MEM (9/105, memory allocation error); 346_91
        /// ends the run with it.
        /// 44-47: 1, the status of a configuration value out of range (any status but 0 stops the
        /// steps that follow).
        /// 48-51 "OFF " and 52-54 "ON ": the two words a switch option takes (99).
        /// 55-65: "STRIPEFILES", the configuration section with the defaults for every file (92).
        /// 66-77: "bsio", the name the trace facility knows this program by.
        /// 90-91: 28 (COMP-X), the length of the CBL_GET_OS_INFO block at 10496.
        /// 92-168 (working storage 16-92) and 169-177 (98-106): the option keywords, a length
        /// byte and the word, at the offsets the readers pass in 188: 0 STRIPING (the file is
        /// striped, 93), 9 STRIPE-SIZE (bytes a part, 94), 23 MAX-STRIPES (95), 38 STRIPE-DIGITS
        /// (of a part number, 96), 54 STRIPE-OPTION (the 0/1 value kept at 6308, 97), 82 BASENAME
        /// (the section is the name without its directory, 98/83).
        /// 178-181: "00", the first status of the memory file (1656).
        /// 182-195 and 196-205: the text of a part's header around its number: "STRIPE SEGMENT"
        /// nnn " OF FILE: " and the file's name (78).
        /// Not worked out, left spaces or zero: 32-43, 78-89 (the first trace property name and the
        /// lock area's start values), 206-285 (the ten trace property names of 346_1) and 286-333
        /// (moved to working storage that nothing reads).
        /// </summary>
        static BSIO()
        {
            byte[] _MF_LIT = new byte[334];
            _MF_LIT[5] = 2;
            _MF_LIT[18] = 1;
            _MF_LIT[22] = 0x39;
            _MF_LIT[23] = 13;
            _MF_LIT[26] = 0x39;
            _MF_LIT[27] = 18;
            _MF_LIT[30] = 0x39;
            _MF_LIT[31] = 105;
            _MF_LIT[47] = 1;
            Put(_MF_LIT, 48, "OFF ");
            Put(_MF_LIT, 52, "ON ");
            Put(_MF_LIT, 55, "STRIPEFILES");
            Put(_MF_LIT, 66, "bsio        ");
            Put(_MF_LIT, 78, "    ");
            _MF_LIT[91] = 28;
            for (int _MF_i = 92; _MF_i < 178; _MF_i++)
            {
                _MF_LIT[_MF_i] = 32;
            }
            Keyword(_MF_LIT, 92, "STRIPING");
            Keyword(_MF_LIT, 92 + 9, "STRIPE-SIZE");
            Keyword(_MF_LIT, 92 + 23, "MAX-STRIPES");
            Keyword(_MF_LIT, 92 + 38, "STRIPE-DIGITS");
            Keyword(_MF_LIT, 92 + 54, "STRIPE-OPTION");
            Keyword(_MF_LIT, 169, "BASENAME");
            Put(_MF_LIT, 178, "00  ");
            Put(_MF_LIT, 182, "STRIPE SEGMENT");
            Put(_MF_LIT, 196, " OF FILE: ");
            for (int _MF_i = 206; _MF_i < 334; _MF_i++)
            {
                _MF_LIT[_MF_i] = 32;
            }
            _MF_LITBLOCK = _MF_LIT;
        }

        private static void Put(byte[] _MF_LIT, int offset, string text)
        {
            for (int _MF_i = 0; _MF_i < text.Length; _MF_i++)
            {
                _MF_LIT[offset + _MF_i] = (byte)text[_MF_i];
            }
        }

        private static void Keyword(byte[] _MF_LIT, int offset, string word)
        {
            _MF_LIT[offset] = (byte)word.Length;
            Put(_MF_LIT, offset + 1, word);
        }
    }
}
