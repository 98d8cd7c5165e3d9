namespace QuabeVex.COBOL.FileHandler
{
    using System.Text;

    public partial class mfjs1080
    {
        static mfjs1080()
        {
            _MF_LITBLOCK = _MF_LITERALS();
        }

        /// <summary>
        /// Literal pool, 139 bytes (the highest read is 137 + 2). Each value follows from where the
        /// code moves or compares it:
        /// 0-3 binary zero (counters and positions set to 0); 4-34 31 display zeros (the 31-digit
        /// work field at 158 and the TOTal at 548 start from zero); 35-65 31 nines (the MINimum,
        /// code 136, starts highest so the first value replaces it); 66-96 minus 31 nines (30 "9"
        /// and a negative last digit x"79": the MAXimum, code 137, starts lowest); 97-98 the edit
        /// descriptor Z(7)9 (the 8-position count, 346_19); 99-100 "." and "," (the decimal point
        /// and comma of every edit); 102-103 Z(5)9 (the 6-position sequence number, 346_17);
        /// 104-105 "12" (the 12-hour time form, and the hour from which 12 is taken off);
        /// 106-108 " PM" and 109-111 " AM" (hour 12 and later / earlier); 112 "(" (a date form
        /// whose separator follows in brackets: the separator at 495 goes between the parts);
        /// 113 "P" (the packed date form, 346_35); 114-115 the descriptor -(31), a floating minus
        /// over 31 positions for the 30 digits of 346_2's edited output; 116-117 "CR" (the
        /// credit sign put after a negative value); 118 "0" and 119-122 "0000", 123 "9" and
        /// 124-127 "9999" (a date of all zeros or all nines keeps that year); 128 x"00" (low
        /// values: the year becomes x"00", an empty source becomes spaces) and 129 x"FF" (high
        /// values); 130-133 x"00000002" (the length CODESET converts: the two date bytes);
        /// 134-135 +9(7) (the signed 8-position date difference); 136 "Y" (the fill flag that asks
        /// for the caller's fill character instead of spaces); 137 x"00" and 138 x"01" (CODESET
        /// functions: 352 host to local for the input, 353 local to host for the output).
        /// </summary>
        private static byte[] _MF_LITERALS()
        {
            byte[] lit = new byte[139];
            for (int i = 0; i < 31; i++)
            {
                lit[4 + i] = (byte)'0';
                lit[35 + i] = (byte)'9';
                lit[66 + i] = (byte)'9';
            }
            lit[96] = 0x79;
            lit[97] = 0x66; lit[98] = 0x40;
            lit[99] = (byte)'.'; lit[100] = (byte)',';
            lit[102] = 0x64; lit[103] = 0x40;
            Encoding.ASCII.GetBytes("12 PM AM(P").CopyTo(lit, 104);
            lit[114] = 0x1F; lit[115] = 0x1E;
            Encoding.ASCII.GetBytes("CR0000099999").CopyTo(lit, 116);
            lit[128] = 0x00; lit[129] = 0xFF;
            lit[133] = 2;
            lit[134] = 0x20; lit[135] = 0x46;
            lit[136] = (byte)'Y';
            lit[137] = 0; lit[138] = 1;
            return lit;
        }
    }
}
