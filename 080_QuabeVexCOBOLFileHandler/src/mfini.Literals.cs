namespace QuabeVex.COBOL.FileHandler
{
    public partial class mfini
    {
        /// <summary>
        /// Literal pool, 180 bytes, each value worked out from where it is moved or compared:
        /// 0-1: two spaces, the name argument that selects the default configuration names.
        /// 2-3: 0, the status "found" at 3246 and the reset value of the 2-byte counters.
        /// 4-80: the two pairs of default configuration file names (21/16 bytes when the OS type
        /// byte is 128, else 18/22). They are not known, so they stay spaces: no default file is
        /// found and a caller that names no file gets "not found".
        /// 81-84: 0, the reset value of the 4-byte counters and offsets.
        /// 85-86: 265, the length that CBL_LOCATE_FILE reads at the front of the 267-byte result
        /// buffer at 36.
        /// 87-92: 1, 11 and 3: the offset and lengths that 346_64 and 346_22 put into the
        /// split/join block for the default directory (11 bytes at 856) and the 3-byte
        /// extension at 848.
        /// 93-96: 4096, the most one write takes (the size of the write buffer).
        /// 97-100: not worked out; zero, so a block is never taken as ending with it.
        /// 101-104: 2, the length of the line terminator; 105-106: the terminator, CR LF.
        /// 107-110: not worked out (a position compared at 2168); zero.
        /// 111: '=', written between a keyword and its value. 112: a space.
        /// 113-130 and 133-146: the two header lines checked at the top of a file; not worked
        /// out, zero, so no line matches them.
        /// 131-132: '[' and ']', written around a section name.
        /// 147-148: 28, the length of the CBL_GET_OS_INFO block at 0.
        /// 149-159: the default directory joined to a name without one; not known, spaces.
        /// 160-162: 24 and flags 0, the header of the split/join block at 1896.
        /// 163-166: 265 and 265, the split and join buffer lengths (the name fields are 265 bytes).
        /// 167-179: the open settings at 3201: read access (3203 = 1), deny none (3204 = 3),
        /// device 0, the flags 3208-3213 clear.
        /// </summary>
        static mfini()
        {
            byte[] _MF_LIT = new byte[180];
            _MF_LIT[0] = 32;
            _MF_LIT[1] = 32;
            for (int _MF_i = 4; _MF_i < 81; _MF_i++)
            {
                _MF_LIT[_MF_i] = 32;
            }
            _MF_LIT[85] = 1;
            _MF_LIT[86] = 9;
            _MF_LIT[88] = 1;
            _MF_LIT[90] = 11;
            _MF_LIT[92] = 3;
            _MF_LIT[95] = 16;
            _MF_LIT[104] = 2;
            _MF_LIT[105] = 13;
            _MF_LIT[106] = 10;
            _MF_LIT[111] = (byte)'=';
            _MF_LIT[112] = 32;
            _MF_LIT[131] = (byte)'[';
            _MF_LIT[132] = (byte)']';
            _MF_LIT[148] = 28;
            for (int _MF_i = 149; _MF_i < 160; _MF_i++)
            {
                _MF_LIT[_MF_i] = 32;
            }
            _MF_LIT[161] = 24;
            _MF_LIT[163] = 1;
            _MF_LIT[164] = 9;
            _MF_LIT[165] = 1;
            _MF_LIT[166] = 9;
            _MF_LIT[169] = 1;
            _MF_LIT[170] = 3;
            _MF_LITBLOCK = _MF_LIT;
        }
    }
}
