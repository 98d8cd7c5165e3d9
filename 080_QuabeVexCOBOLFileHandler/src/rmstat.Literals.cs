namespace QuabeVex.COBOL.FileHandler
{
    public partial class rmstat
    {
        /// <summary>
        /// Literal pool, 520 bytes, worked out from AA000_MSTATUS and its INITDAT:
        /// 0-3: four zero bytes, the extended area at 70 of a record that holds no extended status
        /// yet; only then is the original code kept there.
        /// 4-5: "30", the permanent error the table gives every code with no RM/COBOL counterpart;
        /// for it the original second byte is kept at 71 and 518-519 at 72.
        /// 6-517: the table, a two-byte status for each code 9/000 to 9/255 (entry n at 6 + 2 * n),
        /// in the RM/COBOL-85 convention: the ANSI'85 code where one fits, "93" a locked file,
        /// "99" a locked record, "98" a corrupt index, else "30".
        /// 518-519: "9/", put at 72 beside the kept code, marking it as the code of a 9/nnn status.
        /// </summary>
        static rmstat()
        {
            byte[] _MF_LIT = new byte[520];
            Put(_MF_LIT, 4, "30");
            for (int _MF_code = 0; _MF_code < 256; _MF_code++)
            {
                Put(_MF_LIT, 6 + 2 * _MF_code, "30");
            }
            Put(_MF_LIT, 6 + 2 * 7, "34");
            Put(_MF_LIT, 6 + 2 * 13, "35");
            Put(_MF_LIT, 6 + 2 * 35, "37");
            Put(_MF_LIT, 6 + 2 * 37, "37");
            Put(_MF_LIT, 6 + 2 * 39, "39");
            Put(_MF_LIT, 6 + 2 * 41, "98");
            Put(_MF_LIT, 6 + 2 * 65, "93");
            Put(_MF_LIT, 6 + 2 * 68, "99");
            Put(_MF_LIT, 6 + 2 * 141, "41");
            Put(_MF_LIT, 6 + 2 * 142, "42");
            Put(_MF_LIT, 6 + 2 * 143, "43");
            Put(_MF_LIT, 6 + 2 * 144, "34");
            Put(_MF_LIT, 6 + 2 * 146, "46");
            Put(_MF_LIT, 6 + 2 * 147, "47");
            Put(_MF_LIT, 6 + 2 * 148, "48");
            Put(_MF_LIT, 6 + 2 * 149, "49");
            Put(_MF_LIT, 518, "9/");
            _MF_LITBLOCK = _MF_LIT;
        }

        private static void Put(byte[] _MF_LIT, int offset, string text)
        {
            for (int _MF_i = 0; _MF_i < text.Length; _MF_i++)
            {
                _MF_LIT[offset + _MF_i] = (byte)text[_MF_i];
            }
        }
    }
}
