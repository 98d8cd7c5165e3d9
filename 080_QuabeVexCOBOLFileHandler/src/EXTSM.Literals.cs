namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM
    {
        /// <summary>
        /// Literal pool, 474 bytes (the highest read is 472 + 2). Each value is worked out from
        /// where the code moves or compares it:
        /// 0-3 binary zero (MOVE 0 to counters, the "no error" return code every call result is
        /// compared with); 4-7 "0000" (4-5 the cleared previous status at 13478, 6-7 status "00");
        /// 8 a space (ALL compares of names and options); 34-35 x"FA80" (CLOSE, sent to a
        /// USING/GIVING file open through EXTFH); 36-39 1 (the return code when no job-step
        /// manager can be called, which must differ from 0); 40-41 "30" (no memory for the sort);
        /// 48-49 x"FA03" and 58-59 x"FA01" (OPEN EXTEND / OPEN OUTPUT, kept at 1088 with 290-291
        /// x"FA00" OPEN INPUT; x"FA01" is also the SORT initiate request, as rbldsub sends it);
        /// 60-63 1 (the status of a work-file directory variable that gives nothing, so the next
        /// is tried, and the 64-bit flag of CBL_MF_GET_LINEAR); 66-67 "48" (a request out of
        /// sequence, 346_16); 70-71 "10" (end of the records);
        /// 72-79 binary zero (8-byte counters); 80-81 "34" (the keys are longer than 4096);
        /// 199-200 x"FA03" (initiate a copy of one input), 201-202 x"FA02" (MERGE initiate),
        /// 272-273 x"FAF3" (RELEASE, the EXTFH write code), 371-372 x"FAF5" (RETURN, the EXTFH
        /// read-next code rbldsub sends), 468-469 x"FA80" (end of the input: the input side is
        /// closed), 470-471 x"FA88" (end of the sort, as rbldsub sends it), 472-473 x"FA89" (turn
        /// to the next sort entry); 248-249 x"0000" (no flags / status 0); 261-262 "30" (the tree
        /// path is deeper than its stack), 263-264 "44" (a record longer than the file allows),
        /// 288-289 "21" (merge input out of sequence), 327 and 367/369/391 "30"; 373-376 1048576
        /// (one run chunk is written when the buffer passes 1 MB); 377 0 (the balanced AVL node);
        /// 383 a space (key padding); 388-389 x"0F0F" (digit masks); 393-395 "000" and 404-406
        /// "009" (ten names are tried for the work file, 346_100), 396-399 9/036 and 400-403 9/037
        /// (the create statuses, name taken or not allowed, on which another name is tried);
        /// 466-467 "46" (a RETURN after the end). The names of the tuning settings, the JCL
        /// sort's program names and trace properties (9-33, 82-198, 300-360, 407-465) are not
        /// worked out and stay spaces or zero.
        /// </summary>
        private static byte[] _MF_LITERALS()
        {
            byte[] lit = new byte[474];
            for (int i = 9; i < 34; i++)
            {
                lit[i] = 32;
            }
            for (int i = 82; i < 199; i++)
            {
                lit[i] = 32;
            }
            CopyLiteral(lit, 4, "0000");
            lit[8] = 32;
            lit[34] = 0xFA; lit[35] = 0x80;
            lit[39] = 1;
            lit[63] = 1;
            CopyLiteral(lit, 40, "30");
            lit[48] = 0xFA; lit[49] = 0x03;
            lit[58] = 0xFA; lit[59] = 0x01;
            CopyLiteral(lit, 66, "48");
            CopyLiteral(lit, 70, "10");
            CopyLiteral(lit, 80, "34");
            lit[199] = 0xFA; lit[200] = 0x03;
            lit[201] = 0xFA; lit[202] = 0x02;
            CopyLiteral(lit, 261, "30");
            CopyLiteral(lit, 263, "44");
            // 269 "Y": the flag of the OUTFIL entry that asks for the entry's own fill byte
            // (266199, then 266200 repeated by 346_77) and for trailing trimming (266201, 266202),
            // as mfjs1080 reads the same fill flag with its "Y"; any other flag, the zero of a sort
            // without OUTFIL entries among them, pads a short record with spaces.
            lit[269] = (byte)'Y';
            lit[272] = 0xFA; lit[273] = 0xF3;
            CopyLiteral(lit, 288, "21");
            lit[290] = 0xFA; lit[291] = 0x00;
            CopyLiteral(lit, 327, "30");
            CopyLiteral(lit, 367, "30");
            CopyLiteral(lit, 369, "30");
            lit[371] = 0xFA; lit[372] = 0xF5;
            lit[374] = 0x10;
            lit[383] = 32;
            lit[388] = 0x0F; lit[389] = 0x0F;
            CopyLiteral(lit, 391, "30");
            CopyLiteral(lit, 393, "000");
            lit[398] = 0x39; lit[399] = 36;
            lit[402] = 0x39; lit[403] = 37;
            CopyLiteral(lit, 404, "009");
            CopyLiteral(lit, 466, "46");
            lit[468] = 0xFA; lit[469] = 0x80;
            lit[470] = 0xFA; lit[471] = 0x88;
            lit[472] = 0xFA; lit[473] = 0x89;
            return lit;
        }

        private static void CopyLiteral(byte[] lit, int offset, string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                lit[offset + i] = (byte)text[i];
            }
        }
    }
}
