namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub
    {
        /// <summary>
        /// The literal pool, 1742 bytes. Worked out from where the code moves or compares it:
        /// 0 x"00" (the end of a name handed to the byte-stream routines); 11-14 21, 27-30 32 and
        /// 31-34 0 (the run's status at bbo+28, big-endian: a read failed, a write failed, done);
        /// 15-22 an 8-byte zero (offsets); 23-26 4080, the copy chunk; 35 "0" (a handle that is
        /// not open, as INITDAT fills 4624/4632); 56-57 the edit picture of the 10-character
        /// totals (the progress of -V:n, 346_71, and the report's counts, 346_122): Z(9)9, the
        /// project's own choice (58-59 left zero: the usual point and comma); 185-186 256, the
        /// length of a 256-byte name (the sort's work file at 2398, which 346_101 cuts back past
        /// its spaces, and the split and join buffers of 346_17; 346_126 also shows it as a
        /// message, whose lines are not worked out), the project's own choice; 291-292 the value 1
        /// (the message set, the first position of a name); 483 the text shown when the message
        /// file cannot be read;
        /// 1616/1624/1628 the message file (rbldmain's: the two programs are one utility), its
        /// extension and the longest message, 280. The five FCD templates are FCD3 blocks of
        /// 216 bytes, version 1, closed, as the rest of 080 builds them (536: the recovered-file
        /// and compare-file FCDs, 752: the sort FCD, with a 5-byte name (196), 968 and 1184: the
        /// two work FCDs, 1400: an FCD with an 11-byte name (375); the names are not worked out); the
        /// record, name and key pointers are set by INITDAT and the paragraphs. 1730-1741 are the
        /// run modes of bat..bay (rbldmain's codes: convert 42, skip 115, check 295, upgrade 309,
        /// to indexed 64, to record sequential 127). The EXTFH requests that the uses fix: 153 x"FA00",
        /// the first request on every file (open input: 346_9, 43, 41, 3), and 526 the same for the
        /// record sequential file that 346_2 converts (its first request), and 465 x"FA01" the
        /// open of the record sequential file that 346_3 writes (its first request); 44 x"FA80", the
        /// request before each reopen and at the ends (346_9, 47, 48); 307 x"FA01", the open of
        /// the output when it is written plainly (346_43's last branch, then 2608 = 323 writes);
        /// 309 x"FAF5", the read at 2604 that 346_65 loops on until it ends; 323 x"FAF3", the
        /// write at 2608/2612; 325 x"FA80", the request after 346_98's write loop. The same four
        /// codes drive the sort FCD at 2128 (346_81, EXTSM) in the index build: 307 starts the
        /// sort (346_64, 80, 98), 323 releases a key entry (346_70, 98), 325 ends the input
        /// (346_78, 98) and 309 returns the sorted entries until the status is not "0" (346_80,
        /// 83); 469 x"FA88" ends the sort (346_84: after the last key, and the clean-up of 346_115
        /// when a request on the output fails). 107 x"FA02", open i-o: the output's open when it
        /// keeps the input's format (346_43 and 41 take 307 instead only when the format becomes
        /// 15 or 16), which for a rebuild in place is the file being read, so it must not be
        /// opened for output. The index build's requests on the output are GARDELIO's special
        /// functions of the same values (its pool 2929, 2606, 2604, 2911): 313 x"0084", the
        /// checked request before each read-back (346_79), takes the position back to the start
        /// of the data; 341 x"0082", the read of 346_79's loop, gives the next data record and
        /// its position at +128, which 346_70 releases with the key, and "10" at the end; 423
        /// x"0081" and 333 x"0083" at 2610 add one sorted key entry (346_83: key number at +60,
        /// position at +128), 333 with the occurrence numbers 346_38 leaves room for when more
        /// than one key has duplicates (346_61). 371 x"0086" (GARDELIO's 2925), the end of the
        /// output's data, which 346_72 sends for a file of format 8 or 16 (or 1, 2, 3, 4, 12 and 15,
        /// whose index is a file of its own) after the copy loop and after
        /// each read-back when the index build follows (2615; not after a copy from a file of
        /// format 9, whose writes, 323, give the keys): at the first, the file's index begins again, so the keys added after
        /// it find an empty index when the file is rebuilt in place. Left zero: 421, the write of
        /// each record at 2608 of that branch; in place the records are already in the file, and
        /// a write (GARDELIO's 2919, without keys) would add a second copy of each. The copy of an
        /// indexed file into a new file (346_41) sends its own: 431 x"FA00" opens the input; 427
        /// x"0082" reads the input's records by their place (2604, to the "10" that ends 346_65)
        /// and reads the new file back for its keys (2606, 346_79); 429 x"0085", GARDELIO's 2919,
        /// writes each record at 2608 without keys, as the index build adds them after (a file of
        /// format 9 keeps its records in its index: the copy from or into one takes 309, 341
        /// and 323 instead); 433 x"0081" adds each sorted key (2610, 346_83). The
        /// check (346_40, 7, 8) reads and changes nothing: 103 x"0018", GARDELIO's special open
        /// (its 1011), opens the file for input and makes the four work files of the listings
        /// (346_44 on bbq, whose FCD bbs then copies); 427 at 2606 reads its data records back
        /// with their positions (346_79), 309 by key for a file of format 9; 319 x"0087" and 305
        /// x"0088" (GARDELIO's 2921 and 2923) walk the index of the key at +60 (346_82): the
        /// first starts the walk, the second gives
        /// the next entry (its key in the record area, its record's position at +128) with "00"
        /// (351), and "10" (353) after the last, with the key's 52 bytes of index figures in the
        /// record area (346_102, 90); 369 x"0089" (GARDELIO's 2937), once after the read-backs
        /// (346_78), gives the file's 1164-byte run block (work-file names, data length, counts by
        /// record type) that 346_8 reports (346_19 deletes the work files it names). The
        /// listings that -F:C2 asks for are those work files, written out and closed by then:
        /// 12-byte entries, an 8-byte position and a 4-byte value; the first holds the positions
        /// of the records the read-backs give, the third those that the entries of the first
        /// key point to, in key order, which 346_124 sorts and compares with the first; the
        /// second holds the nodes of a file that holds its index (types 8, 16; for types 3, 4
        /// and 12 346_125 counts the index file's nodes itself), the fourth the nodes its index
        /// reaches, which 346_125 sorts and compares with the second. The check's
        /// heading (448) and its verdict when it finds nothing wrong (301) are messages 1448 and
        /// 1301: rbldsub's message numbers are 1000 plus their offset, clear of rbldmain's (their
        /// offsets) in the catalogue both read (set 1). So are the other messages it shows: the
        /// check's frame and verdicts (81, 83, 85; 346_8 and, for the header's flag, 346_11), its
        /// count that does not agree (281), the listings asked for (440-446, 346_52: 440 and 446
        /// tell whether 346_8 compares the counts, -F:C256 off or on), the duplicate key (321,
        /// 346_98; 359 and 361, 346_82), the key of one repeated character (339, 346_93), a
        /// record and its index entry that disagree (347 and 349, 346_105), a record not found in
        /// the index and an entry that matches no record (337 and 335, 346_94/95 with -F:X and
        /// 346_106, counted by 363 and 365 for each key), an index entry that cannot
        /// be read (357, 355, 346_102) and the key they are found in (341, x"0082", so 130); 315
        /// 9/041, GARDELIO's status for an entry or a record it cannot read (its 2881, the reason
        /// times 8 at +13): 346_102 ends the walk on it with reason 11, where GARDELIO cannot go
        /// past the node, and 346_67 reads on past such a record; the
        /// report's header (346_10: 101 the name, 123 the record format named by 117, 119 or 121,
        /// 115 the file's type, 127 the data compression, 129 and 131 the record lengths, 145-151
        /// the keys) and the yes/no of each key's line and of the data compression (89, 91,
        /// 346_121); the check's counts (346_8: 283-289 the records by type
        /// of the run block, 293 the records, 297 the file's size, 299 the data's length); the
        /// progress of -V (407, 409, 303, and 159 before the sort of the work file that -F:C2
        /// asks for, and 273 before the second, each followed by the message at 36); 194 an entry
        /// and its record that disagree at the same position (346_128, whose other messages are
        /// the numbers 70-77 that 346_124 and 346_125 put at 448 and 452). 36 is the count
        /// of inserts where two are given (346_10's data compression, 346_8's lines by type),
        /// so that message is 2. The type's name is 1600 plus the type (113, to which 346_10
        /// adds the type), clear of the others. 1-2 x"0003", the request that gives the file's
        /// 256-byte header (GARDELIO's 1093) in the record area, which 346_9 reads the report's
        /// figures from; the same literal is the count of three insertions (346_33) and the
        /// message that ends the progress of -V:n (346_75), 3. The report's numbers are edited with
        /// the pictures 56 (Z(9)9), 87 (ZZZ9, a key's number), 93 (ZZ, its compression), 99
        /// (ZZZZ9, a part's start and length), 125 (ZZ9) and 191 (Z(17)9), in the edit
        /// descriptors of 030's Edited, with the decimal point and comma at 58; the heading of
        /// the keys' lines (151) names their columns; 1630 "]" and x"00" close the compression's
        /// "[n" that INITDAT puts at 4792. The short listing of :NOPRINT (346_12) gives the file
        /// as the options that describe it: 61 "O:" and 63/66/69 "SEQ", "IDX", "REL"
        /// (organizations 1-3), 72 "T:" and the types 0-9 at 1680 (31768, five characters each,
        /// the -T keyword, blank where none names one), 74 "R:", 76 "F", 77 "V", 78 "-", 79 "K:".
        /// A key added or removed (-K:a, -K:v, -K:r: bbo+43 2 or 3, 346_60 changes the key table of
        /// bbs) goes onto the file by 419 x"FA02", the open i-o of the output with the changed
        /// table, which 346_43 closes again (44) before the rebuild's own opens: a new file is made
        /// with the new keys. With more than one key the sort holds one entry for each (EXTSM's
        /// zs): 346_78 ends the input of the first with 325 and turns to each next one with 367
        /// x"FA89" (EXTSM's 472, the entry numbered at +60 of the sort FCD, 2188), whose sorted
        /// keys 346_83 and 346_82 then take. The values are chosen here as the ones of those
        /// requests. 54 x"FAF8", DELETE FILE (GARDELIO's 275), goes to the closed output FCD
        /// (bbs): 346_43 sends it before the output's open, so the new file is made afresh, and
        /// 346_13 after a rebuild into a new file has failed (2, a write refused, as by a key
        /// whose values repeat; 8, more than 1000 records set aside; 22, a write refused in the
        /// work file of a rebuild in place, 346_43), keeping the run's status,
        /// so that no part-built file is left, and after the second pass on the work file
        /// copied back (bbq), with its index file. In place the output is the file being read (both
        /// FCDs name one buffer, as 346_13 tests): 346_43 does not send it there; the file is open
        /// for input then, whose delete a platform that keeps open files refuses, and Mono does
        /// not. 38-39 "\\" and 40-42 a quote and "\\", a name on another machine, plain or
        /// quoted (rbldmain's 3 and 367, which its 346_21 compares the same way): a key is added or
        /// removed through work files (346_1's step 346_5, 346_23's 346_29 or 28) only for a file
        /// named so (bco), the file itself changed otherwise; left zero, they matched the zeros
        /// that 346_58 puts in bco for a new file (its request 425 is not worked out).
        /// Not worked out, and left zero: the other request codes (105, 147, 155-157, 275,
        /// 311, 317, 331, 421, 425, 435-438, 471), the messages at the offset of a
        /// request code (105 and so the organization's line 109, 331), the other message
        /// numbers (their lines need values not worked out), and the values INITDAT copies to
        /// 4796 and 5024-5097 (1632-1679).
        /// </summary>
        static rbldsub()
        {
            byte[] lit = new byte[1742];
            lit[14] = 21;
            lit[25] = 0x0F; lit[26] = 0xF0;
            lit[30] = 32;
            lit[35] = 48;
            lit[56] = 0x68; lit[57] = 0x40;
            lit[2] = 3;
            lit[37] = 2;
            lit[87] = 0x62; lit[88] = 0x40;
            lit[93] = 0x61;
            lit[99] = 0x63; lit[100] = 0x40;
            lit[125] = 0x61; lit[126] = 0x40;
            lit[191] = 0x6F; lit[192] = 0x60; lit[193] = 0x40;
            lit[1630] = (byte)']';
            System.Text.Encoding.ASCII.GetBytes("O:SEQIDXRELT:R:FV-K:").CopyTo(lit, 61);
            string[] types = { null, "TYPE1", "TY2", "TY3", "TY4", "TYP5", null, null, "TY8", "09" };
            for (int type = 0; type < types.Length; type++)
            {
                if (types[type] != null)
                    System.Text.Encoding.ASCII.GetBytes(types[type].PadRight(5)).CopyTo(lit, 1680 + 5 * type);
            }
            lit[292] = 1;
            // 9/041, the status of an index entry or a record that cannot be read.
            lit[315] = (byte)'9'; lit[316] = 41;
            System.Text.Encoding.ASCII.GetBytes("0010").CopyTo(lit, 351);
            lit[301] = 1301 >> 8; lit[302] = 1301 & 255;
            lit[448] = 1448 >> 8; lit[449] = 1448 & 255;
            foreach (int message in new[] { 81, 83, 85, 89, 91, 101, 111, 115, 117, 119, 121, 123, 127, 129, 131, 145, 149, 151,
                159, 194, 273, 281, 283, 285, 287, 289, 293, 297, 299, 303, 321, 335, 337, 339, 347, 349, 355, 357, 359, 361, 363, 365,
                407, 409, 440, 442, 444, 446 })
            {
                lit[message] = (byte)((1000 + message) >> 8);
                lit[message + 1] = (byte)(1000 + message);
            }
            lit[113] = 1600 >> 8; lit[114] = 1600 & 255;
            System.Text.Encoding.ASCII.GetBytes(".,").CopyTo(lit, 58);
            System.Text.Encoding.ASCII.GetBytes(" Message not found in the catalogue").CopyTo(lit, 483);
            foreach (int template in new[] { 536, 752, 968, 1184, 1400 })
            {
                lit[template + 3] = 216;
                lit[template + 4] = 1;
                lit[template + 7] = 128;
            }
            lit[752 + 55] = 5;
            // The listings of the check (-F:C2) are record sequential files of 12-byte entries
            // (536, the sorted and the compare file, whose names are 265 bytes; 277 the compare
            // file's length that 346_8 sets), sorted (752) on the key block at 201 (40 bytes, to
            // 241): one key of one part, the entry's 8-byte position at 0, ascending, COMP-5
            // (x"E3"), the order in which 346_128 compares them.
            lit[536 + 5] = 1;
            lit[536 + 54] = 265 >> 8; lit[536 + 55] = 265 & 255;
            lit[536 + 99] = 12;
            lit[752 + 99] = 12;
            lit[280] = 12;
            lit[202] = 40; lit[208] = 1; lit[216] = 1; lit[218] = 30; lit[232] = 0xE3; lit[240] = 8;
            lit[1400 + 55] = 11;
            System.Text.Encoding.ASCII.GetBytes("rbldmainlng ").CopyTo(lit, 1616);
            lit[1628] = 0x01; lit[1629] = 0x18;
            int[] modes = { 42, 115, 295, 309, 64, 127 };
            for (int i = 0; i < modes.Length; i++)
            {
                lit[1730 + 2 * i] = (byte)(modes[i] >> 8);
                lit[1731 + 2 * i] = (byte)modes[i];
            }
            // The open of a file with its keys changed, the turn to the next sort entry.
            lit[419] = 0xFA; lit[420] = 0x02;
            lit[367] = 0xFA; lit[368] = 0x89;
            // The length of a 256-byte name.
            lit[185] = 256 >> 8;
            // The delete of the new file that a rebuild writes, before it is made and after a
            // failed rebuild into it (346_43, 346_13).
            lit[54] = 0xFA; lit[55] = 0xF8;
            // A name on another machine, plain or quoted.
            System.Text.Encoding.ASCII.GetBytes("\\\\\"\\\\").CopyTo(lit, 38);
            // File and sort requests (big-endian opcodes, as GARDELIO and EXTSM take them).
            foreach (int[] request in new[] { new[] { 44, 0xFA80 }, new[] { 107, 0xFA02 },
                new[] { 153, 0xFA00 }, new[] { 307, 0xFA01 }, new[] { 309, 0xFAF5 }, new[] { 323, 0xFAF3 }, new[] { 325, 0xFA80 },
                new[] { 469, 0xFA88 }, new[] { 371, 0x0086 }, new[] { 313, 0x0084 }, new[] { 341, 0x0082 }, new[] { 423, 0x0081 }, new[] { 333, 0x0083 },
                new[] { 431, 0xFA00 }, new[] { 427, 0x0082 }, new[] { 429, 0x0085 }, new[] { 433, 0x0081 },
                new[] { 103, 0x0018 }, new[] { 526, 0xFA00 }, new[] { 465, 0xFA01 }, new[] { 319, 0x0087 }, new[] { 305, 0x0088 }, new[] { 369, 0x0089 } })
            {
                lit[request[0]] = (byte)(request[1] >> 8);
                lit[request[0] + 1] = (byte)request[1];
            }
            _MF_LITBLOCK = lit;
        }
    }
}
