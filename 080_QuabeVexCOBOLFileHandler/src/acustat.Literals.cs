namespace QuabeVex.COBOL.FileHandler
{
    public partial class acustat
    {
        /// <summary>
        /// Literal pool, 512 bytes: the whole table AA000_MSTATUS reads, a two-byte status for
        /// each extended code 9/000 to 9/255 (entry n at 2 * n). Every extended status is
        /// replaced, so each entry holds the ACUCOBOL-GT convention's status for that runtime
        /// error: the ANSI'85 code where one fits (9/013 file not found "35", 9/141 to 9/149 the
        /// logic errors "41" to "49", ...), the dialect's own 9x codes for a locked file "93",
        /// a locked record "99" and a corrupt index "98", and "30", a permanent error, for the rest.
        /// </summary>
        static acustat()
        {
            byte[] _MF_LIT = new byte[512];
            for (int _MF_i = 0; _MF_i < 256; _MF_i++)
            {
                Entry(_MF_LIT, _MF_i, "30");
            }
            Entry(_MF_LIT, 7, "34");
            Entry(_MF_LIT, 13, "35");
            Entry(_MF_LIT, 35, "37");
            Entry(_MF_LIT, 37, "37");
            Entry(_MF_LIT, 39, "39");
            Entry(_MF_LIT, 41, "98");
            Entry(_MF_LIT, 65, "93");
            Entry(_MF_LIT, 68, "99");
            Entry(_MF_LIT, 141, "41");
            Entry(_MF_LIT, 142, "42");
            Entry(_MF_LIT, 143, "43");
            Entry(_MF_LIT, 144, "34");
            Entry(_MF_LIT, 146, "46");
            Entry(_MF_LIT, 147, "47");
            Entry(_MF_LIT, 148, "48");
            Entry(_MF_LIT, 149, "49");
            _MF_LITBLOCK = _MF_LIT;
        }

        private static void Entry(byte[] _MF_LIT, int code, string status)
        {
            _MF_LIT[code * 2] = (byte)status[0];
            _MF_LIT[code * 2 + 1] = (byte)status[1];
        }
    }
}
