namespace QuabeVex.COBOL.FileHandler
{
    using System.Text;

    public partial class MFJS1050
    {
        static MFJS1050()
        {
            _MF_LITBLOCK = _MF_LITERALS();
        }

        /// <summary>
        /// Literal pool, 431 bytes (the highest read is the 256-byte table at 175). Each value
        /// follows from where the code moves or compares it:
        /// 0-3 binary zero (counters, the stack depth at 5056 and the marker length of message
        /// 303); 4-10 "INCLUDE" and 11-14 "OMIT" (the statement named in message 303, by the
        /// condition kind 1 or 2); 15-35 spaces (not read); 36 x"F0" and 37 "0" (a leading space
        /// of a zoned field, EBCDIC 64 or ASCII 32, becomes a zero digit; 37 is also the all-zero
        /// year that gets no century byte); 38 x"D0" (the negative zone OR-ed into the last byte
        /// whose entry in the sign table is set; 36, the unsigned zone F, otherwise);
        /// 39 x"00" (the masked field with every bit off: bit tests 11, 12, 14 and 15);
        /// 44 "9" and 45 "1" (a year of all nines, and a year below the window's pivot, get the
        /// century byte "1" before them, so they sort after the years of the earlier century);
        /// 46-53 binary zero (the match positions at +10 and +18 are cleared); 54-105 and 106-153
        /// binary zero (copied to 5714 and 5848 and never read); 154-155 x"0F0F" and 156 x"0F"
        /// (the masks that keep the digit nibbles of a year); 157-174 spaces (the 18-byte output of
        /// the date types 177-179 before the year goes in, as 67143_3 fills 5929 for 174-176);
        /// 175-430 the sign table: 1 for the EBCDIC bytes x"D0"-x"D9" (a negative last digit),
        /// 0 for every other byte.
        /// </summary>
        private static byte[] _MF_LITERALS()
        {
            byte[] lit = new byte[431];
            Encoding.ASCII.GetBytes("INCLUDEOMIT".PadRight(32)).CopyTo(lit, 4);
            lit[36] = 0xF0; lit[37] = (byte)'0'; lit[38] = 0xD0;
            lit[44] = (byte)'9'; lit[45] = (byte)'1';
            lit[154] = 0x0F; lit[155] = 0x0F; lit[156] = 0x0F;
            for (int i = 157; i < 175; i++)
            {
                lit[i] = 32;
            }
            for (int b = 0xD0; b <= 0xD9; b++)
            {
                lit[175 + b] = 1;
            }
            return lit;
        }
    }
}
