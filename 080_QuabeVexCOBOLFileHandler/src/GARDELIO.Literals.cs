using System;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO
    {
        /// <summary>
        /// Literal pool, 5235 bytes (the highest offset read is 5229 + 6). Each value below is
        /// worked out from where the code moves or compares it:
        /// 0-3: return code 0. It is copied to the big-endian result at 15464 before each call,
        /// and a result that differs from it means the call failed.
        /// 324-325: file status "00". Every status test reads byte '0' (48) as success, and this
        /// value is the baseline that 346_0 writes to 14048 and that the paths copy to 35296.
        /// 444 and 651: a single space. They are compared as ALL literals with names and name
        /// slots: the five 35-byte handler slots at 2226, the caller's name area, the 260-byte name
        /// at 20496 and the 12-byte field at +48. An unused slot is all spaces (_MF_INITDAT zeroes
        /// only its first 8 bytes and leaves the rest as spaces).
        /// 696-697: x"0000". EXTFH returns the stored result without doing anything for that
        /// opcode (special function 0, loading the handler, as 017's NativeFileHandling names
        /// it). It is also the empty value of the 2-byte status and opcode fields at 4038, 4040
        /// and 12328.
        /// 708-709: file status "35", file not found: the engine's open (802794_873) sets it when
        /// the byte-stream open finds no file, which the create path answers, and the front
        /// (346_41) retries an open of organisation 25 as indexed on it.
        /// 662-663: file status "35" as the open reports it: 762 turns a failed open (708 or
        /// 2977) into it, 698 answers it for an optional input file with "05" (602) or by creating
        /// the file, and 982 gives it when no data file handle was got.
        /// 715-716: file status "41". 346_38 writes it when an open arrives for an FCD whose
        /// open-mode byte (+7) is not 128, that is, a file that is already open.
        /// 735-736: file status "39", the file's fixed attributes conflict with the FCD: the
        /// engine sets it for a header that does not match (802794_763, 767) and for a maximum
        /// record length of 0, and the front (346_173) for record lengths outside the file's.
        /// 1087-1088: file status "10", end of file: the byte-stream read past the end (630),
        /// the end of the data (288) and the line reader (853) give it.
        /// 61-62: x"FA00", OPEN INPUT (250 followed by function 0; 017 names functions 0 to 8
        /// as the opens). It is the open that 346_190's caller issues itself when a file entry
        /// holds no opcode of its own, and 346_189 and 346_54 count it among the input opens. The
        /// trace (346_324) names the open range that starts there "OPEN" (65-68).
        /// 63-64: x"FA08", OPEN INPUT REVERSED, the last open: 61 to 63 is the open range of the
        /// trace and of 802794_21 (a compare is positive when the item is lower, so a range test
        /// reads its low bound first). 658-659: x"FA08" too: 802794_116 answers a request above
        /// the opens with the status at 700.
        /// 490-491: x"FA01", OPEN OUTPUT, and 660-661: x"FA05", OPEN OUTPUT NO REWIND: the engine's
        /// open (802794_735) creates the file for these two and carries on with 490.
        /// 604-605: x"FA04", OPEN INPUT NO REWIND, which 802794_735 turns into 61; 606-607: x"FA08",
        /// OPEN INPUT REVERSED, which it turns into 61 with the reverse flag 64573 set. With 61
        /// these are the input opens that 346_189 and 346_54 list together.
        /// 69-70: x"FA80", CLOSE (function 128), the close that 346_190 issues before it opens the
        /// next data set; the trace range that starts there is named "CLOSE" (73-77). 71-72:
        /// x"FA81", CLOSE WITH LOCK (129), the end of that range.
        /// 231-232: x"FAF3", WRITE: with REWRITE (250) it is the request for which 802794_725
        /// picks the line-sequential record terminator, and it is the single code of the trace
        /// group named "WRITE" (245-249).
        /// 275-276: x"FAF8", DELETE FILE (function 248 in 017), which 346_189 marks 'd'.
        /// 4785-5040: the path table that _MF_INITDAT copies to 12880. 346_17 indexes it with the
        /// second byte of a 250 opcode: 1 sends the opens (0 to 8) and delete file (248), which
        /// name a file that is not open yet, to 346_24; 0 sends every other function to 346_23,
        /// which finds the open file through the FCD handle.
        /// 4065-4320: the request class table that _MF_INITDAT copies to 29712; 802794_1 reads the
        /// class of a 250 opcode from it (entry = the function byte) into 37081, and 802794_2 and
        /// 802794_4 dispatch on that class. Worked out from the handlers: class 1 runs the open
        /// (802794_735, the open attempt with its retry loop, and the class 802794_0 lets through
        /// for a closed file), so the opens 0 to 8 are 1; the dispatchers 802794_3 (indexed) and
        /// 802794_4 run for class 3 the write (56, 685), 4 the rewrite (58, 686), 5 the next read
        /// (54, 683), 6 the keyed read (55, 684) and 7 the delete (59, 687), so the functions 243
        /// to 247 (x"FAF3" to x"FAF7") are 3 to 7; class 8 deletes the file (802794_62, with
        /// TLOGDELF), so DELETE FILE (248) is 8; classes 11 and 12 close the file (703 through
        /// 736, 690 and 63), so CLOSE (128) is 11 and CLOSE WITH LOCK (129) 12. The other
        /// functions are not worked out yet.
        /// 2885-2886: file status "30", permanent error: 802794_143 and 144 set it when a file's
        /// end position has reached the size limit its offset width allows (64656, 64664).
        /// 1196-1197: file status "23", no such record: a keyed read or a position that finds no
        /// key (552, 684 and 55 through the key search, 316, 336), a relative key of 0 (721)
        /// and a slot marked deleted on a read by position (784's 338 loop, 37082 = 32).
        /// 326-327: file status "47", a read of a file that is not open input or i-o: 270 and 307
        /// (a closed file, or one open output or extend).
        /// 330-331: file status "49", a REWRITE or DELETE on a file that is not open i-o (391, 666).
        /// 328-329: file status "48", a write to a file that is not open for it: 685, 743 and
        /// 804 set it when 64585 (set by 126 for output, extend, and i-o opens) is 0.
        /// 2993-2994: x"0A00", 2997-2998: x"0D0A" and 2999-3000: x"0D00", the record marks that
        /// 802794_701 and 203 put at 64960 (the mark after each record, 64936 bytes long: line
        /// feed alone when the mark is one byte, carriage return and line feed when it is two)
        /// and at 64962 (the mark of a deleted slot, which 883 and 96's 482 test: x"00" from 696
        /// for one byte, carriage return and x"00" for two). The line writer (88's 629) ends a
        /// line with the bytes at 64960, and the line reader (95) ends it on 64966 (line feed,
        /// set by 701) after the optional 64967 (carriage return).
        /// 368-431: the initial configuration options that _MF_INITDAT copies to 695-758. An option
        /// that no configuration sets is HIGH-VALUE (the readers of 699, 700, 711, 713 and 716
        /// test for it); 346_100 (XEVAL-SET) leaves the file's flag bit alone for it. So 712, 719
        /// and 720 (bits 16, 32 and 64 of the FCD flags at +40, which the engine reads at 37440:
        /// 32 keeps the trailing spaces of a line-sequential write, 64 stops the space padding of
        /// a short record read) are 255; as zeros they set all three bits on every open. So is 731,
        /// the key compression that 346_70 (346_106) writes into each key of the FCD's key block:
        /// as zero it walked that block on every open, and an ESDS's open, whose block is still
        /// spaces when it asks the file for its keys, ran past it.
        /// 600-601: x"0006", return file info: the front (346_24) takes it, like the opens, for a
        /// file named in the FCD and not open; the engine's request 72 runs 38 for it (the file is
        /// opened for its header alone, and 243 returns the key definitions), and 52/53 give the
        /// file's organisation and settings back in the FCD for it.
        /// 3176-3179: x"307E0000" and 3180-3183: x"3000007C", the first four bytes of the file
        /// header that 802794_219 builds (3176 for a largest record under 4095 bytes, with the
        /// 2-byte record headers, 3180 for larger ones). The header check 767 takes a header whose
        /// first byte is x"30" (or x"33"), whose third byte is zero and whose second or fourth byte
        /// is not; 219 marks the two forms with the second and the fourth byte.
        /// 3031-3032: HIGH-VALUE, the status of a node that is not in the node cache: 617 gives it
        /// at the end of the cache chain, and 455, 513 and the node allocation (Safe.cs) take 255
        /// in the first status byte as "not cached", where they read the node or make a cache
        /// entry for it.
        /// 366-367: file status "22", the record exists: a relative write to a slot that holds a
        /// record (721) and an index entry that is already there (82, 83, 450).
        /// 3118-3119: file status "43", a REWRITE in sequential access that does not follow a
        /// good READ (391: the last request on the file, 64549 and 64536, was no such read).
        /// 5200-5215: the hexadecimal digits. 13320 is indexed by a nibble plus one when the
        /// trace prints a status byte.
        /// The other offsets (opcodes, statuses, configuration keywords and the initial values of
        /// working storage) are not worked out yet and stay zero.
        /// </summary>
        static GARDELIO()
        {
            byte[] _MF_LIT = new byte[5235];
            _MF_copyLit(_MF_LIT, 324, "00");
            _MF_LIT[444] = 32;
            _MF_LIT[651] = 32;
            _MF_copyLit(_MF_LIT, 708, "35");
            _MF_copyLit(_MF_LIT, 662, "35");
            _MF_copyLit(_MF_LIT, 602, "05");
            _MF_copyLit(_MF_LIT, 715, "41");
            _MF_copyLit(_MF_LIT, 735, "39");
            _MF_copyLit(_MF_LIT, 1087, "10");
            _MF_LIT[61] = 250;
            _MF_LIT[62] = 0;
            _MF_LIT[490] = 250;
            _MF_LIT[491] = 1;
            _MF_LIT[604] = 250;
            _MF_LIT[605] = 4;
            _MF_LIT[606] = 250;
            _MF_LIT[607] = 8;
            _MF_LIT[660] = 250;
            _MF_LIT[661] = 5;
            _MF_copyLit(_MF_LIT, 65, "OPEN");
            _MF_LIT[63] = 250;
            _MF_LIT[64] = 8;
            _MF_LIT[658] = 250;
            _MF_LIT[659] = 8;
            _MF_LIT[69] = 250;
            _MF_LIT[70] = 128;
            _MF_LIT[71] = 250;
            _MF_LIT[72] = 129;
            _MF_copyLit(_MF_LIT, 73, "CLOSE");
            _MF_LIT[231] = 250;
            _MF_LIT[232] = 243;
            _MF_copyLit(_MF_LIT, 245, "WRITE");
            _MF_LIT[275] = 250;
            _MF_LIT[276] = 248;
            for (int _MF_i = 0; _MF_i <= 8; _MF_i++)
            {
                _MF_LIT[4785 + _MF_i] = 1;
            }
            _MF_LIT[4785 + 248] = 1;
            for (int _MF_i = 0; _MF_i <= 8; _MF_i++)
            {
                _MF_LIT[4065 + _MF_i] = 1;
            }
            _MF_LIT[4065 + 128] = 11;
            _MF_LIT[4065 + 129] = 12;
            // The write with advancing (802794_2): x"E1" to x"E3" write before (class 15: the
            // lines, page or tab after the record), x"E5" to x"E7" after (class 25: before it).
            // 805 picks the control from the opcode: 233/3120 lines (before/after), 3122/235
            // page, 3128/3130 tab; case 3 turns a plain write into 3120, one line after.
            for (int _MF_i = 0xE1; _MF_i <= 0xE3; _MF_i++)
            {
                _MF_LIT[4065 + _MF_i] = 15;
                _MF_LIT[4065 + _MF_i + 4] = 25;
            }
            _MF_LIT[233] = 250; _MF_LIT[234] = 0xE1; _MF_LIT[3120] = 250; _MF_LIT[3121] = 0xE5;
            _MF_LIT[3122] = 250; _MF_LIT[3123] = 0xE2; _MF_LIT[235] = 250; _MF_LIT[236] = 0xE6;
            _MF_LIT[3128] = 250; _MF_LIT[3129] = 0xE3; _MF_LIT[3130] = 250; _MF_LIT[3131] = 0xE7;
            for (int _MF_i = 243; _MF_i <= 248; _MF_i++)
            {
                _MF_LIT[4065 + _MF_i] = (byte)(_MF_i - 240);
            }
            // START (class 10, 802794_60): 270 turns the opcode into the condition 37080 that 289
            // searches by: 0 equal on the prime key (291), then, as the x"00" form numbers them
            // (970: 54 to 58 give 1 to 5), 1 equal, 2 greater (uy 2), 3 not less (uy 3), 4 less
            // (not less, then one back: 293) and 5 not greater: x"FAE8", x"FAE9" to x"FAEB",
            // x"FAFE" and x"FAFF". 6 and 7 are first and last (284 starts 6 at the first slot and
            // scans forward, 7 at the end and scans back; 285 runs 286, the lowest leaf, for 6
            // and 287, the highest, for 7; the x"00" form's 52 and 53 give them to START, 65 and
            // 66 to the keyed read): 218 and 220, the second START range of the trace, which the
            // pool puts between x"FAEB" (216) and x"FAFE" (222): x"FAEC" and x"FAED", the two
            // codes after the last of the first range. 8 (1190, the wildcard key) is not worked out.
            _MF_LIT[214] = 250; _MF_LIT[215] = 0xE8; _MF_LIT[1192] = 250; _MF_LIT[1193] = 0xE9;
            _MF_LIT[1194] = 250; _MF_LIT[1195] = 0xEA; _MF_LIT[216] = 250; _MF_LIT[217] = 0xEB;
            _MF_LIT[218] = 250; _MF_LIT[219] = 0xEC; _MF_LIT[220] = 250; _MF_LIT[221] = 0xED;
            _MF_LIT[222] = 250; _MF_LIT[223] = 0xFE; _MF_LIT[224] = 250; _MF_LIT[225] = 0xFF;
            // The trace names the ranges 214-216, 218-220 and 222-224 with the five bytes at 226 (346_324).
            _MF_copyLit(_MF_LIT, 226, "START");
            foreach (int _MF_i in new[] { 0xE8, 0xE9, 0xEA, 0xEB, 0xEC, 0xED, 0xFE, 0xFF })
            {
                _MF_LIT[4065 + _MF_i] = 10;
            }
            // READ PREVIOUS: class 9, which 802794_3 runs through 54 as the next read (5), and
            // 318 steps back (294) where class 5 steps forward (302); the x"00" form's 68 is it.
            // x"FAF9": the code 094's I$IO PREVIOUS sends here (beside x"FAF5", next, and x"FAF6").
            _MF_LIT[4065 + 0xF9] = 9;
            _MF_copyLit(_MF_LIT, 328, "48");
            _MF_copyLit(_MF_LIT, 326, "47");
            _MF_copyLit(_MF_LIT, 330, "49");
            // 332: file status "02", a read whose record has more duplicates after it on the key
            // of reference: 321 gives it when the look-ahead (302) finds the next entry's value
            // equal to this record's (40520 = 44612), and "00" (324) when it differs or none is left.
            // 346_130 takes the same two bytes as the second part of a "47" to "49" status.
            _MF_copyLit(_MF_LIT, 332, "02");
            _MF_copyLit(_MF_LIT, 1196, "23");
            _MF_copyLit(_MF_LIT, 2885, "30");
            // 700: 9/100, invalid file operation. The trace shows a 9 status as "9" and the run-time
            // error number in binary; 346_50 takes 700 as a failure (first byte not "0") and hands
            // the request to the next handler. It is one status with the reason kept apart (37447,
            // 37448, 14223): a function with no class (74, 116), a request on a closed file (6), an
            // FCD of version 0 (346_62), a header that is not this handler's (43) and a key block
            // above 4080 bytes. It differs from 2881: a zero 700 equalled the zero 2881.
            _MF_LIT[700] = (byte)'9'; _MF_LIT[701] = 100;
            // 2881: 9/041, corrupt index file. 7 marks the file (64992) when a request ends with
            // it and 802794_1 then answers every later request but the close (11, 12) with it
            // (reason 29), so the file must be closed: the index errors set it with their reason
            // in 37447 (a node outside the file, 78: 24; no node to take, Safe.cs: 10).
            _MF_LIT[2881] = (byte)'9'; _MF_LIT[2882] = 41;
            // The rebuild's requests on the file it rebuilds (rbldsub's pool 313, 341, 333, 423).
            // They are special functions (first byte 0): 802794_1 gives them class 128, and 72
            // finds the paragraph by comparing the code with these literals. 2929: the position
            // goes back to the start of the data (64772), before the records are read back
            // (rbldsub 346_79, once per key range). 2606: 80 reads the next data record by its
            // place in the file, skipping index nodes, and returns its position at +128 (346_70
            // releases it with the key); "10" at the end ends 346_79's loop. 2604: 82 adds one
            // key entry (key number at +60, record position at +128) for the record in the
            // record area, "22" when it is there (346_83, one duplicate key or none); 2911: 83,
            // the same with the occurrence numbers the rebuild keeps after the record (several
            // keys with duplicates). The values are chosen here, clear of x"0000", x"0006" and
            // x"0007" (017 names those); rbldsub sends the same ones.
            _MF_LIT[2929 + 1] = 0x84;
            _MF_LIT[2606 + 1] = 0x82;
            _MF_LIT[2604 + 1] = 0x81;
            _MF_LIT[2911 + 1] = 0x83;
            // 2925: the end of the data, which rbldsub sends (its 371) after the records are
            // copied and after each read-back: the line buffer is flushed, the file ends where the
            // writes have reached (64672, which 91 keeps in 64680), the nodes are written, and at
            // the first a file that holds its index begins it again (GARDELIO.Rebuild.cs). Chosen
            // here as the others; 2919, x"0085", is the write without keys (81: the record goes
            // in, no key entry), rbldsub's 429 in its copy into a new file, whose keys the index
            // build adds after.
            _MF_LIT[2925 + 1] = 0x86;
            _MF_LIT[2919 + 1] = 0x85;
            // 2921 and 2923: rbldsub's check walks the index of one key (its 319, 305): 2921 sets
            // 64549 to 1, so that 84 (2923) begins at the key's first entry; 84 then gives the
            // next entry each time, and "10" with the key's index figures (35776) after the last.
            // 2937: 96 (GARDELIO.MffhRequestFrame.cs) also gives the run block (rbldsub's 369).
            _MF_LIT[2921 + 1] = 0x87;
            _MF_LIT[2923 + 1] = 0x88;
            _MF_LIT[2937 + 1] = 0x89;
            // 1011: x"0018", the check's open (rbldsub's 103): opens the file for input and makes
            // the four work files of the listings (79; 64562 set: 385 adds to them, 96 writes
            // them out). The same pool slot is the 24 of a 24-byte name split block (17, 20).
            _MF_LIT[1011 + 1] = 0x18;
            // 1208: file status "42", the file is not open: every setter tests the open mode
            // 64544 (or the FCD's +7) for 128 and up, the closed state (109, 110, 113, 255 of
            // the close, 694, 737, 746, 752), and the front (346_77) gives it to a request whose
            // FCD finds no open file. Its neighbours for the other open-state errors are "41"
            // (715), "43" (3118) and "47" to "49" (326, 328, 330).
            _MF_copyLit(_MF_LIT, 1208, "42");
            // 4649-4776 and 4777-4784 (_MF_INITDAT copies them to 12744 and 12872): for a function
            // of 128 and up, 346_77 then takes the status from 4777 + 2 * the byte at 4649 +
            // function - 128. Entry 0 is "42", as 1208; the reads and STARTs give "47", the
            // writes "48", REWRITE and DELETE "49", as the engine answers them on a closed file.
            _MF_copyLit(_MF_LIT, 4777, "42474849");
            foreach (int _MF_i in new[] { 0xF5, 0xF6, 0xF9, 0xE8, 0xE9, 0xEA, 0xEB, 0xEC, 0xED, 0xFE, 0xFF })
            {
                _MF_LIT[4649 + _MF_i - 128] = 1;
            }
            foreach (int _MF_i in new[] { 0xF3, 0xE1, 0xE2, 0xE3, 0xE5, 0xE6, 0xE7 })
            {
                _MF_LIT[4649 + _MF_i - 128] = 2;
            }
            _MF_LIT[4649 + 0xF4 - 128] = 3;
            _MF_LIT[4649 + 0xF7 - 128] = 3;
            // x"FA0E", UNLOCK: class 13, whose handlers (64 for indexed files, 691 for the others)
            // run 257 alone, the release of the file's record locks that the close (63) runs
            // before it lets the lock file go.
            _MF_LIT[4065 + 0x0E] = 13;
            // 2969-2974: the first six bytes of the index header of formats 1 and 2, which 212
            // writes and 243 and 48 know the file by; 196 takes from the third and fourth where
            // a node's entries start (64920) and what its end keeps free (64776), 2 each as 212
            // lays out a new node. The other four bytes are the project's own choice, unlike the
            // start of another header (696/461, or 47's x"3n").
            _MF_LIT[2969] = 0x0F; _MF_LIT[2970] = (byte)'Q'; _MF_LIT[2971] = 2; _MF_LIT[2972] = 2; _MF_LIT[2973] = (byte)'V'; _MF_LIT[2974] = (byte)'X';
            _MF_LIT[2993] = 10;
            _MF_LIT[2997] = 13;
            _MF_LIT[2998] = 10;
            _MF_LIT[2999] = 13;
            _MF_LIT[368 + 712 - 695] = 255;
            _MF_LIT[368 + 719 - 695] = 255;
            _MF_LIT[368 + 720 - 695] = 255;
            _MF_LIT[368 + 731 - 695] = 255;
            _MF_LIT[600] = 0;
            _MF_LIT[601] = 6;
            _MF_LIT[3031] = 255;
            _MF_LIT[3032] = 255;
            _MF_copyLit(_MF_LIT, 366, "22");
            _MF_copyLit(_MF_LIT, 3118, "43");
            _MF_LIT[3176] = 0x30;
            _MF_LIT[3177] = 0x7E;
            _MF_LIT[3180] = 0x30;
            _MF_LIT[3183] = 0x7C;
            _MF_copyLit(_MF_LIT, 5200, "0123456789ABCDEF");
            // 1101-1103: the extension of a separate index file. The front's 346_51 puts these
            // three bytes in the extension area (2008) and joins the data file's path and base
            // name with them (346_141, CBL_JOIN_FILENAME) into the index file name that 346_48
            // and 346_60 hand on in FCD +176 when the FCD gives none (organisation 2).
            // 1093-1094 is their length (x"0003"), which 346_141 puts in the join block (12328);
            // 59 and 64 compare the opcode (37078) and 37076 with the same literal.
            _MF_copyLit(_MF_LIT, 1101, "idx");
            _MF_LIT[1094] = 3;
            // 2977-2978: file status "37", the file is there but cannot be opened, made or
            // deleted (access denied): 873 gives it for a failed open of a file that exists (one
            // that is not gives "35", 708), 390 and 761 for a failed create and the delete for a
            // file it cannot remove; 41 retries an open that failed so with less access, and 768
            // reports it, as it does 708, with 662.
            _MF_copyLit(_MF_LIT, 2977, "37");
            _MF_LITBLOCK = _MF_LIT;
        }

        private static void _MF_copyLit(byte[] _MF_LIT, int _MF_offset, string _MF_text)
        {
            for (int _MF_i = 0; _MF_i < _MF_text.Length; _MF_i++)
            {
                _MF_LIT[_MF_offset + _MF_i] = (byte)_MF_text[_MF_i];
            }
        }
    }
}
