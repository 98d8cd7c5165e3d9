namespace QuabeVex.COBOL.FileHandler
{
    public partial class hoststat
    {
        /// <summary>
        /// Literal pool, 259 bytes, worked out from _MF_FILE_STATUS_MAP and its paragraphs. The
        /// mapped status keeps its first byte '9' and takes the host (OS/VS COBOL) second byte:
        /// 0: '2', "92" the logic error, one of the two second bytes a sequential file keeps
        /// (346_1), and the first byte of a boundary violation on other files (346_0, "24").
        /// 1: '6', "96" no DD statement, the other second byte a sequential file keeps.
        /// 2: '3', the first byte of a boundary violation on a sequential file, "34".
        /// 3: '4', the second byte of either boundary violation.
        /// 4-258: the table, the second byte for each code 9/001 to 9/255 (code n at 3 + n):
        /// "90" other errors, "91" no permission, "92" logic errors, "93" resource not available
        /// (a locked file or record, too many files), "94" no current record, "95" file
        /// information wrong, "96" no file, and '9' for the boundary violation (9/144) that 346_0
        /// turns into "34" or "24".
        /// </summary>
        static hoststat()
        {
            byte[] _MF_LIT = new byte[259];
            for (int _MF_i = 0; _MF_i < 259; _MF_i++)
            {
                _MF_LIT[_MF_i] = (byte)'0';
            }
            Put(_MF_LIT, 0, "2634");
            Code(_MF_LIT, '1', 35, 37);
            Code(_MF_LIT, '2', 2, 141, 142, 143, 147, 148, 149, 151, 152);
            Code(_MF_LIT, '3', 14, 65, 68, 213);
            Code(_MF_LIT, '4', 146);
            Code(_MF_LIT, '5', 39, 161);
            Code(_MF_LIT, '6', 13);
            Code(_MF_LIT, '9', 144);
            _MF_LITBLOCK = _MF_LIT;
        }

        private static void Code(byte[] _MF_LIT, char status, params int[] codes)
        {
            foreach (int _MF_code in codes)
            {
                _MF_LIT[3 + _MF_code] = (byte)status;
            }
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
