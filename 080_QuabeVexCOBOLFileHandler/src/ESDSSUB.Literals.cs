namespace QuabeVex.COBOL.FileHandler
{
    using System.Text;

    public partial class ESDSSUB
    {
        static ESDSSUB()
        {
            _MF_LITBLOCK = _MF_LITERALS();
        }

        /// <summary>
        /// Literal pool, 354 bytes (the highest read is 350 + 4). An ESDS (formats 15 and 16) is kept
        /// as an indexed file whose key 0 is the record's RBA, stored in front of the record. Each
        /// value follows from where the code moves or compares it; opcodes are the x"FA" requests
        /// that GARDELIO.EXTFH takes:
        /// 2-3 "39", the status of an ESDS format asked for a file that cannot hold one (45087_16);
        /// 4-5 "00"; 6-7 x"0000", key 0, the RBA key (the caller's keys are shifted up by one, and a
        /// key count equal to it means no user key is left); 10-11 x"FAF6", read random, on the RBA
        /// key; 12-13 "44", a rewrite that changes the length of the stored record; 14-15 x"FAF4",
        /// rewrite; 16-17 x"FAFF" and 18-19 x"FAF5", start not greater than the high-value RBA
        /// and read next, which reads the last record, whose RBA plus length is the RBA of the next
        /// write; 20-21 "23", no such record (an empty file: the first RBA, 22-29 and 350-353, is
        /// 0); 30-31 x"FAF3", write; 32-33 "22", an RBA that another write took meanwhile (the
        /// write is retried), and with 66-67 "02" a status that names a key, whose id is shifted
        /// back; 34-35 x"FAE8", start equal, on the saved RBA; 36-37 "46" and 38-39 "10" (after
        /// these the position is taken up again from the first record) with 40-41 x"FAEA", start
        /// not less than low values; 42-43 x"FAE9", start greater than high values (after "23"
        /// there is no position); 46-47 "30", no memory for the record buffer; 48-49 x"0001", the
        /// RBA key's one component (also key 1, the caller's first key, for the probe of 45087_15);
        /// 50-51 "35", the file does not exist yet (the create path); 52-53 x"FA01", open output
        /// (no file information is asked for a file that is created); 54-55 x"FA80", close (the
        /// created file is closed and opened i-o); 56-57 "05", the i-o open of the file just
        /// created; 58-59 x"FAF5", read next; 60-61 x"0006", return file information; 62-63
        /// x"FA00" and 64-65 x"FA08", the opens (an RBA field is not read for them); 68 x"00", the
        /// high half of an 8-byte RBA that a 4-byte caller can be given, and 69-70 "34" when it is
        /// not zero; 94-349 the operation type of each x"FA" request, by its second byte: the
        /// opens 0-8 are 0 (45087_1), the sequential reads (x"F5", x"F9", x"D8", x"D9", x"8D") 2,
        /// the random reads (x"F6", x"DA", x"DB", x"8E") 3, which an ESDS read in order turns into
        /// the sequential ones, delete (x"F7") 4, write (x"F3") 5, rewrite (x"F4") 6, the starts
        /// (x"E8", x"E9", x"EA", x"FE", x"FF") 7, delete file (x"F8") 10 (organization 2, so the
        /// index goes too), close and close with lock (128, 129) 11 and 12, every other request 1
        /// (passed on). Not worked out (left zero): 0-1, the status that 45087_13 replaces with
        /// 2-3 (so no status is replaced), 8-9 (no request is given type 9), 44-45 (the request of
        /// 45087_23 that keeps the position: zero is the handler's "do nothing" request, so the
        /// current RBA and status are kept as they stand), 71-74 (the other non-x"FA" requests)
        /// and 75-93 (the first 19 bytes of the work block, which each call overwrites).
        /// </summary>
        private static byte[] _MF_LITERALS()
        {
            byte[] lit = new byte[354];
            Text(lit, 2, "3900");
            Op(lit, 10, 0xF6);
            Text(lit, 12, "44");
            Op(lit, 14, 0xF4);
            Op(lit, 16, 0xFF);
            Op(lit, 18, 0xF5);
            Text(lit, 20, "23");
            Op(lit, 30, 0xF3);
            Text(lit, 32, "22");
            Op(lit, 34, 0xE8);
            Text(lit, 36, "4610");
            Op(lit, 40, 0xEA);
            Op(lit, 42, 0xE9);
            Text(lit, 46, "30");
            lit[49] = 1;
            Text(lit, 50, "35");
            Op(lit, 52, 0x01);
            Op(lit, 54, 0x80);
            Text(lit, 56, "05");
            Op(lit, 58, 0xF5);
            lit[61] = 6;
            Op(lit, 62, 0x00);
            Op(lit, 64, 0x08);
            Text(lit, 66, "02");
            Text(lit, 69, "34");
            for (int i = 0; i < 256; i++)
            {
                lit[94 + i] = 1;
            }
            for (int i = 0; i <= 8; i++)
            {
                lit[94 + i] = 0;
            }
            foreach (int i in new[] { 0xF5, 0xF9, 0xD8, 0xD9, 0x8D })
            {
                lit[94 + i] = 2;
            }
            foreach (int i in new[] { 0xF6, 0xDA, 0xDB, 0x8E })
            {
                lit[94 + i] = 3;
            }
            foreach (int i in new[] { 0xE8, 0xE9, 0xEA, 0xFE, 0xFF })
            {
                lit[94 + i] = 7;
            }
            lit[94 + 0xF7] = 4;
            lit[94 + 0xF3] = 5;
            lit[94 + 0xF4] = 6;
            lit[94 + 0xF8] = 10;
            lit[94 + 128] = 11;
            lit[94 + 129] = 12;
            return lit;
        }

        private static void Text(byte[] lit, int offset, string text)
        {
            Encoding.ASCII.GetBytes(text).CopyTo(lit, offset);
        }

        private static void Op(byte[] lit, int offset, int function)
        {
            lit[offset] = 0xFA;
            lit[offset + 1] = (byte)function;
        }
    }
}
