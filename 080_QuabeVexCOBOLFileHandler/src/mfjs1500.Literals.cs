namespace QuabeVex.COBOL.FileHandler
{
    using System.Text;

    public partial class mfjs1500
    {
        static mfjs1500()
        {
            _MF_LITBLOCK = _MF_LITERALS();
        }

        /// <summary>
        /// Literal pool, 247 bytes (the highest read is 245 + 2). Each value follows from where the
        /// code moves or compares it:
        /// 0-3 "MFJS", the line prefix in front of the last three digits of the message number and
        /// the severity letter (346_1); 4 ":", moved into the two bytes after the letter, ahead of
        /// the text at 10; 5-6 x"0001", copied to 2208 (message set 1), 2216 (flags: insertions
        /// given) and 2224 (one insertion, the caller's text whose address goes to 2226);
        /// 7-14 "SYSOUT  ", the message file name that is extended instead of created (346_8
        /// opens it with code 3, OPEN EXTEND, any other name with 1, OPEN OUTPUT); 15-16 "16",
        /// the severity raised when the message file does not open; 17-232 the message file's
        /// FCD3: length 216, version 1, line sequential, sequential access, closed (+7 = x"80"),
        /// name length 265 (the name area at 2264), record length 132 (the record at 0, as wide as
        /// the default line); 233-240 "mfjs    " and 241-244 "lng " (base name and extension of
        /// the message catalogue read by CBL_NLS_GET_MSG); 245-246 904 (the longest message: the
        /// 905-byte area at 1272 less its closing zero).
        /// </summary>
        private static byte[] _MF_LITERALS()
        {
            byte[] lit = new byte[247];
            Encoding.ASCII.GetBytes("MFJS:").CopyTo(lit, 0);
            lit[6] = 1;
            Encoding.ASCII.GetBytes("SYSOUT  16").CopyTo(lit, 7);
            lit[17 + 3] = 216;
            lit[17 + 4] = 1;
            lit[17 + 7] = 128;
            lit[17 + 54] = 1; lit[17 + 55] = 9;
            lit[17 + 91] = 132;
            lit[17 + 99] = 132;
            Encoding.ASCII.GetBytes("mfjs    lng ").CopyTo(lit, 233);
            lit[245] = 3; lit[246] = 0x88;
            return lit;
        }
    }
}
