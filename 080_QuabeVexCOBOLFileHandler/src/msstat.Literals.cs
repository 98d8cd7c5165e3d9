namespace QuabeVex.COBOL.FileHandler
{
    public partial class msstat
    {
        /// <summary>
        /// Literal pool, 518 bytes, worked out from AA000_MSTATUS and its INITDAT:
        /// 0-1: "  ", the table entry of a code with no counterpart; such a status stays 9/nnn.
        /// 2-3: "34", the boundary violation of a sequential file, and 4-5: "24", the same
        /// condition on an indexed file (organization 2, byte 5 of the record), which replaces it.
        /// 6-517: the table, a two-byte status for each code 9/000 to 9/255 (entry n at 6 + 2 * n),
        /// in the ANSI'74 codes of the MS COBOL convention: disk full (9/007) and boundary
        /// violation (9/144) "34", the file-level errors (not found, no room, denied, corrupt) the
        /// permanent error "30". Lock and logic errors have no counterpart there.
        /// </summary>
        static msstat()
        {
            byte[] _MF_LIT = new byte[518];
            for (int _MF_i = 0; _MF_i < 518; _MF_i++)
            {
                _MF_LIT[_MF_i] = 32;
            }
            Put(_MF_LIT, 2, "34");
            Put(_MF_LIT, 4, "24");
            Put(_MF_LIT, 6 + 2 * 7, "34");
            Put(_MF_LIT, 6 + 2 * 144, "34");
            foreach (int _MF_code in new int[] { 9, 13, 24, 35, 37, 39, 41 })
            {
                Put(_MF_LIT, 6 + 2 * _MF_code, "30");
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
    }
}
