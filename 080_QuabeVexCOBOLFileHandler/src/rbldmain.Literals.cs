namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldmain
    {
        /// <summary>
        /// The literal pool, 483 bytes, each value worked out from where the code moves or
        /// compares it:
        /// 0-1 x"0006", the file-info request that MAIN sends on the copy of the file's FCD at
        /// 968 before the options are checked (346_4 reads the format it returns at 977);
        /// 2 a space (ALL compares: no value given, no command); 3-4 "\\" (a name on another
        /// machine; 107 is the position after it, 3); 32-33 a 2-byte zero (no message, no
        /// length) and 34-37 a 4-byte zero; 53 x"00" (the end of the log name for
        /// XFH_TLOGREST); 88 the value 1 (mode not set, message set 1, flags 1); 101 the value 2
        /// (mode rebuild, the help pages' message set); 105 35, the length of the text at 327 that
        /// stands in when the message file cannot be read; the other modes are the values of
        /// their own offsets (convert 42, convert to indexed 64, skip 115, convert to record sequential
        /// 127, check 295, upgrade 309: rbldsub tests the same codes). The 2-byte message numbers
        /// are the values of their offsets as well. The keywords of the options: file types
        /// (346_55: 184/190 type 1, 195/198 type 2, 200 type 4, 203/205 type 3, 208 type 8, 129
        /// type 9: "09 ", as the -L checks compare its 3 bytes with the type's two digits as
        /// well, 211 type 5, 215 type 12, 219 type 15, 223 type 16), strategies (346_37: 230,
        /// 233, 236), organizations (346_46/34: 250 line sequential, 254 sequential, 257
        /// relative, 260 indexed; 263/264/265 S/I/R, 266/268 SI/RI), listing (346_30: 280 none,
        /// 287 report) and the -L conversions (117 "R9" to indexed, 125 "9R" to record sequential); 246
        /// ": " the value separator; 362/364/390 x"FA02"/x"FA80"/x"FA00" (open i-o, close, open
        /// input); 366 and 367-369 a quote and a quote with "\\" (346_21/22); 372-379 an 8-byte
        /// zero (the read offset); 380/383 the characters that end a name; 388 "$(" (a bracketed
        /// environment name); the file statuses 346_8 and 346_9's report tells apart (396 "00",
        /// 400 "35", 402 "37", 72 "39", 406 "30", 84 "41", 408 "34", 412 "38", 414 "42", 416 "44",
        /// 82 "48", 422 "43", 424 "49"); 430 the picture Z(8)9 and 432 its edit characters;
        /// 456 the byte-stream flags (no device, the size query, deny none, read access); 469/477
        /// the message file's name and extension; 481 280, the longest message. 439 (the first
        /// 17 bytes of working storage) and 460 (the option block's 10384) stay spaces and zero.
        /// </summary>
        static rbldmain()
        {
            byte[] lit = new byte[483];
            lit[1] = 6;
            int[] messages = {
                54, 56, 58, 60, 62, 86, 93, 95, 97, 99, 103, 109, 111, 113, 119, 121, 123, 228, 240,
                242, 244, 248, 270, 272, 274, 276, 278, 293, 297, 299, 301, 303, 305, 307, 311, 313,
                315, 317, 319, 321, 323, 325, 370, 392, 394, 398, 404, 410, 418, 420, 426, 428, 435,
                437, 42, 64, 115, 127, 295, 309 };
            foreach (int offset in messages)
                Put(lit, offset, offset);
            for (int offset = 132; offset <= 182; offset += 2)
                Put(lit, offset, offset);
            lit[2] = 32;
            Text(lit, 3, "\\\\");
            lit[89] = 1;
            lit[102] = 2;
            lit[106] = 35;
            lit[108] = 3;
            Text(lit, 117, "R9");
            Text(lit, 125, "9R");
            Text(lit, 129, "09 ");
            Text(lit, 184, "FILE01");
            Text(lit, 190, "TYPE1");
            Text(lit, 195, "TY2");
            Text(lit, 198, "T2");
            Text(lit, 200, "TY4");
            Text(lit, 203, "T3");
            Text(lit, 205, "TY3");
            Text(lit, 208, "TY8");
            Text(lit, 211, "TYP5");
            Text(lit, 215, "TY12");
            Text(lit, 219, "TY15");
            Text(lit, 223, "TYP16");
            Text(lit, 230, "ST1");
            Text(lit, 233, "ST3");
            Text(lit, 236, "ST04");
            Text(lit, 246, ": ");
            Text(lit, 250, "LSEQ");
            Text(lit, 254, "SEQ");
            Text(lit, 257, "REL");
            Text(lit, 260, "IDX");
            Text(lit, 263, "SIR");
            Text(lit, 266, "SI");
            Text(lit, 268, "RI");
            Text(lit, 280, "NOPRINT");
            Text(lit, 287, "REPORT");
            Text(lit, 327, " Message not found in the catalogue");
            lit[362] = 0xFA; lit[363] = 0x02;
            lit[364] = 0xFA; lit[365] = 0x80;
            Text(lit, 366, "\"\"\\\\");
            lit[380] = 32; lit[381] = 44; lit[382] = 0;
            lit[383] = 32; lit[384] = 44; lit[385] = 0; lit[386] = 9; lit[387] = 13;
            Text(lit, 388, "$(");
            lit[390] = 0xFA; lit[391] = 0x00;
            Text(lit, 396, "00");
            Text(lit, 400, "35");
            Text(lit, 402, "37");
            Text(lit, 72, "39");
            Text(lit, 406, "30");
            Text(lit, 84, "41");
            Text(lit, 408, "34");
            Text(lit, 412, "38");
            Text(lit, 414, "42");
            Text(lit, 416, "44");
            Text(lit, 82, "48");
            Text(lit, 422, "43");
            Text(lit, 424, "49");
            lit[430] = 0x67; lit[431] = 0x40;
            Text(lit, 432, ".,");
            for (int i = 439; i < 456; i++)
                lit[i] = 32;
            lit[457] = 128; lit[458] = 3; lit[459] = 1;
            Text(lit, 469, "rbldmain");
            Text(lit, 477, "lng ");
            lit[481] = 0x01; lit[482] = 0x18;
            _MF_LITBLOCK = lit;
        }

        private static void Put(byte[] lit, int offset, int value)
        {
            lit[offset] = (byte)(value >> 8);
            lit[offset + 1] = (byte)value;
        }

        private static void Text(byte[] lit, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text).CopyTo(lit, offset);
        }
    }
}
