namespace QuabeVex.COBOL.FileHandler {
    using System;
    using System.Text;
    using global::QuabeVex.COBOL.Program;

    /// <summary>
    /// MFJSUB's first-call setup, literal pool, token reader and the statement and value parsers
    /// that the existing paragraphs perform, and its entries' own paragraphs.
    ///
    /// The control statements (DFSORT style: a statement name, then its operands up to the first
    /// blank; a line ending in a comma goes on on the next line; * in column 1 is a comment) come
    /// from the file of a ddname (MFJSUB1/MFJSUB1A: the 8 bytes of area18, else SYSIN; the file is
    /// DD_ddname or the ddname itself) read through the FCD at 695440 into 60000, or, for mfjsice,
    /// from area8 (80-byte lines) with their count in area9 (4 bytes, binary). Tokens go to 12656
    /// (256 bytes): a name or number, one of ( ) = (commas only separate), a literal C'..' or X'..',
    /// or a blank token at the end of a statement. A statement that does not parse ends the run
    /// with returnCode 16 and a message naming the token.
    ///
    /// Storage used here: 60000 the line (80), 60100 the file name (256), 60400 the ALTSEQ table
    /// (256), 60700 the message line (80), 16904 the keyword being parsed (9); counter7 the scan
    /// position in the line (columns 1 to 71), counter9 the line's length, counter10 the next
    /// mfjsice line, flag25 the end of the control statements, flag26 a line that goes on, flag27
    /// set once the statement's name is read (the blanks after it lead to its operands).
    ///
    /// The statement-name table (30 entries of 12 bytes from 14320) and the 9-byte keyword tables
    /// from 14680 are filled for the entries whose use the parsers show (ALTSEQ, DEBUG, END,
    /// INCLUDE, MERGE, MODS, OMIT, OPTION, OUTFIL, OUTREC, SORT, SUM; ALTSEQ's CODE; DEBUG's
    /// ABEND/NOABEND; OPTION's COPY, VLSHRT/NOVLSHRT, FILSZ/SIZE, SKIPREC, STOPAFT,
    /// EQUALS/NOEQUALS, Y2PAST/CENTWIN, OVFLO); the others stay low-values and match no token.
    /// </summary>
    public partial class MFJSUB {

        /// <summary>
        /// Literal pool: SYSIN (0, 8), DD_ (8, 3), FIELDS (11, 6), COPY (17, 4), FORMAT (21, 6),
        /// COND (27, 4), NONE (31, 4); the three named values of 278_180 at 309: RC16 (6), RC4 (4),
        /// RC0 (4).
        /// </summary>
        static MFJSUB() {
            byte[] pool = new byte[323];
            Alphanumeric.InitBlock(pool, 0, 32, pool.Length);
            Encoding.ASCII.GetBytes("SYSIN   DD_FIELDSCOPYFORMATCONDNONE", 0, 35, pool, 0);
            Encoding.ASCII.GetBytes("RC16  RC4 RC0 ", 0, 14, pool, 309);
            _MF_LITBLOCK = pool;
        }

        private static readonly string[] StatementNames = {
            "ALTSEQ", "DEBUG", "END", null, "INCLUDE", null, null, "MERGE", "MODS", "OMIT",
            "OPTION", "OUTFIL", "OUTREC", "SORT", "SUM" };

        private static readonly object[] Keywords = {
            15535, "CODE", 15580, "ABEND", 15589, "NOABEND",
            14851, "COPY", 14887, "VLSHRT", 14896, "NOVLSHRT", 14905, "FILSZ", 14914, "SIZE",
            14932, "SKIPREC", 14941, "STOPAFT", 14950, "EQUALS", 14959, "NOEQUALS",
            15067, "Y2PAST", 15076, "CENTWIN", 15968, "OVFLO" };

        /// <summary>
        /// First call: the tables, and the FCD of the control-statement file (line sequential,
        /// closed, 80-byte lines at 60000, its name at 60100). Every call starts with returnCode 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_00000116(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_FIRST_TIME_1 == 0) {
                for (int i = 0; i < StatementNames.Length; i++) {
                    if (StatementNames[i] != null) {
                        Alphanumeric.InitBlock(ws, 14320 + i * 12, 32, 12);
                        Encoding.ASCII.GetBytes(StatementNames[i], 0, StatementNames[i].Length, ws, 14320 + i * 12);
                    }
                }
                for (int i = 0; i < Keywords.Length; i += 2) {
                    string word = (string)Keywords[i + 1];
                    Alphanumeric.InitBlock(ws, (int)Keywords[i], 32, 9);
                    Encoding.ASCII.GetBytes(word, 0, word.Length, ws, (int)Keywords[i]);
                }
                Array.Clear(ws, 695440, 216);
                CompX.Store32bitU(216, ws, 695442, 2);
                ws[695444] = 1;
                ws[695447] = 128;
                CompX.Store32bitU(80, ws, 695536, 4);
                Comp5.Store64bit(Reference.GetPointer64(ws, 60000, 0, this), ws, 695600);
                Comp5.Store64bit(Reference.GetPointer64(ws, 60100, 0, this), ws, 695608);
                for (int i = 0; i < 256; i++) {
                    ws[60400 + i] = (byte)i;
                }
                this._MF_FIRST_TIME_1 = 1;
            }
            this.returnCode = 0;
        }

        /// <summary>
        /// Main paragraph of MFJSUB1, MFJSUB1A and mfjsice: the control statements are opened
        /// (278_12), then each statement is parsed by the dispatcher (278_5) until they end or one
        /// does not parse. The file is closed again.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            flag25 = 0;
            flag26 = 0;
            counter7 = 80;
            counter9 = 0;
            ws[16648] = 0;
            try {
                if (this._MF_PERFORM_278_12(ref _MF_LCDATA)) {
                    return true;
                }
                while (true) {
                    if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                        break;
                    }
                    if (ws[12656] == 32) {
                        continue;
                    }
                    if (this._MF_PERFORM_278_5(ref _MF_LCDATA)) {
                        if (this.returnCode == 0 && flag25 == 0) {
                            this.returnCode = 16;
                        }
                        if (this.returnCode != 0) {
                            return true;
                        }
                        break;
                    }
                }
            }
            finally {
                if (ws[695447] < 128) {
                    this.CallFileHandler(128, ref _MF_LCDATA);
                }
            }
            return false;
        }

        /// <summary>
        /// The control statements of MFJSUB1/MFJSUB1A: the file of the ddname in area18 (else
        /// SYSIN) is opened for input. A file that cannot be opened ends with returnCode 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_75(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            string ddname = Encoding.ASCII.GetString(_MF_LITBLOCK, 0, 8);
            if (_MF_LCDATA.area18Bytes != null) {
                ddname = Encoding.ASCII.GetString(_MF_LCDATA.area18Bytes, _MF_LCDATA.area18Offset, 8);
            }
            ddname = ddname.TrimEnd(' ', '\0');
            EnvVar.SetName(Encoding.ASCII.GetString(_MF_LITBLOCK, 8, 3) + ddname, this);
            string name = EnvVar.GetEnvVar(this);
            if (EnvVar.IsOnException(this) || string.IsNullOrEmpty(name)) {
                name = ddname;
            }
            Alphanumeric.InitBlock(ws, 60100, 32, 256);
            Helper.MoveStringToAlpha(ws, 60100, 256, name, this);
            CompX.Store32bitU((uint)Math.Min(name.Length, 256), ws, 695494, 2);
            this.CallFileHandler(0, ref _MF_LCDATA);
            if (ws[16896] != 48) {
                this._MF_MESSAGE("CONTROL STATEMENTS " + name + " NOT OPENED, STATUS " + Encoding.ASCII.GetString(ws, 16896, 2));
                this.returnCode = 16;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The control statements of mfjsice: the lines in area8, as many as area9 counts.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_76(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (_MF_LCDATA.area8Bytes == null || _MF_LCDATA.area9Bytes == null) {
                this.returnCode = 16;
                return true;
            }
            counter10 = 0;
            return false;
        }

        /// <summary>
        /// The next line of the control statements into 60000 (80 bytes, space-filled) with its
        /// length in counter9. False at their end.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_NEXT_LINE(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            Alphanumeric.InitBlock(ws, 60000, 32, 80);
            if (iceCall == 0) {
                this.CallFileHandler(245, ref _MF_LCDATA);
                if (ws[16896] != 48) {
                    return false;
                }
                counter9 = Math.Min(CompX.Load32bitU(ws, 695528, 4), 80u);
            }
            else {
                if (counter10 >= CompX.Load32bitU(_MF_LCDATA.area9Bytes, _MF_LCDATA.area9Offset, 4)) {
                    return false;
                }
                Buffer.BlockCopy(_MF_LCDATA.area8Bytes, _MF_LCDATA.area8Offset + (int)counter10 * 80, ws, 60000, 80);
                counter10 = counter10 + 1;
                counter9 = 80;
            }
            counter7 = 0;
            return true;
        }

        /// <summary>
        /// Token reader: the next token of the statements into 12656. Comment lines and blank lines
        /// are passed over; the first blank after a statement's operands gives one blank token and
        /// the rest of that line is a remark, unless the operands end in a comma, when they go on
        /// at the next line. With 14238 set (278_244), the token runs to the closing apostrophe
        /// of a literal. True at the end of the statements (a blank token then stands at 12656).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_279(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            Alphanumeric.InitBlock(ws, 12656, 32, 256);
            while (true) {
                if (flag25 != 0) {
                    return true;
                }
                if (counter7 >= 71) {
                    if (!this._MF_NEXT_LINE(ref _MF_LCDATA)) {
                        flag25 = 1;
                        return true;
                    }
                    if (ws[60000] == 42 || Encoding.ASCII.GetString(ws, 60000, 71).Trim().Length == 0) {
                        counter7 = 80;
                        continue;
                    }
                    // A statement starts after column 1 (a label); a line that goes on starts at
                    // its first non-blank.
                    counter7 = (uint)(flag26 == 0 ? 1 : 0);
                    while (counter7 < 71 && ws[60000 + counter7] == 32) {
                        counter7 = counter7 + 1;
                    }
                    if (flag26 == 0 && ws[60000] != 32) {
                        while (counter7 < 71 && ws[60000 + counter7] != 32) {
                            counter7 = counter7 + 1;
                        }
                        while (counter7 < 71 && ws[60000 + counter7] == 32) {
                            counter7 = counter7 + 1;
                        }
                    }
                    flag27 = (byte)(flag26 == 0 ? 0 : 1);
                    flag26 = 0;
                }
                byte c = ws[60000 + counter7];
                if (c == 44) {
                    counter7 = counter7 + 1;
                    if (counter7 >= 71 || ws[60000 + counter7] == 32) {
                        flag26 = 1;
                        counter7 = 80;
                    }
                    continue;
                }
                if (c == 32) {
                    // The operands end here; the rest of the line is a remark.
                    counter7 = 80;
                    return false;
                }
                int start = (int)counter7;
                if (ws[14238] != 0 || ((c == 67 || c == 88 || c == 99 || c == 120) && ws[60001 + counter7] == 39)) {
                    int quote = ws[14238] != 0 ? start : start + 1;
                    int end = quote + 1;
                    while (end < 71 && ws[60000 + end] != 39) {
                        end++;
                    }
                    counter7 = (uint)Math.Min(end + 1, 71);
                }
                else if (c == 40 || c == 41 || c == 61) {
                    counter7 = counter7 + 1;
                }
                else {
                    while (counter7 < 71) {
                        byte d = ws[60000 + counter7];
                        if (d == 32 || d == 44 || d == 40 || d == 41 || d == 61) {
                            break;
                        }
                        counter7 = counter7 + 1;
                    }
                }
                Buffer.BlockCopy(ws, 60000 + start, ws, 12656, (int)counter7 - start);
                if (flag27 == 0) {
                    // The statement name: the blanks after it lead to its operands (a statement
                    // without any ends at the blank of column 71).
                    flag27 = 1;
                    while (counter7 < 71 && ws[60000 + counter7] == 32) {
                        counter7 = counter7 + 1;
                    }
                    if (counter7 >= 71) {
                        counter7 = 70;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A token read by 278_4 is taken in upper case, except inside a literal's apostrophes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_278(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            for (int i = 12656; i < 12656 + 256 && ws[i] != 39; i++) {
                if (ws[i] >= 97 && ws[i] <= 122) {
                    ws[i] = (byte)(ws[i] - 32);
                }
            }
        }

        /// <summary>
        /// The statement has ended: the token must be the blank that ends its operands. Any other
        /// token is an operand the statement does not take (returnCode 16).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_98(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (this._MF_WSBLOCK[12656] == 32) {
                return false;
            }
            return this._MF_PERFORM_278_99(ref _MF_LCDATA);
        }

        /// <summary>
        /// A token that is not allowed where it stands: the message names it and the keyword being
        /// parsed, and returnCode is 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_99(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            this._MF_MESSAGE("INVALID OPERAND " + Encoding.ASCII.GetString(ws, 12656, 256).TrimEnd() + " AFTER " + Encoding.ASCII.GetString(ws, 16904, 9).TrimEnd('\0', ' '));
            this.returnCode = 16;
            return true;
        }

        /// <summary>
        /// A keyword (or statement name) is taken: it is kept at 16904 for the messages, and
        /// counter8 counts the operands. It never stops the parse.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_36(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Buffer.BlockCopy(this._MF_WSBLOCK, 12656, this._MF_WSBLOCK, 16904, 9);
            counter8 = counter8 + 1;
            return false;
        }

        /// <summary>
        /// "= value": the '=' and the token after it are read; the value stands at 12656. A
        /// missing '=' is an error.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_103(ref _MF_LCTYPE_1 _MF_LCDATA) {
            this._MF_PERFORM_278_36(ref _MF_LCDATA);
            if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return true;
            }
            if (this._MF_WSBLOCK[12656] != 61) {
                return this._MF_PERFORM_278_99(ref _MF_LCDATA);
            }
            return this._MF_PERFORM_278_4(ref _MF_LCDATA);
        }

        /// <summary>
        /// The first value of a list keyword (FIELDS=, COND=): "=" and the token after it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_235(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_PERFORM_278_103(ref _MF_LCDATA);
        }

        /// <summary>
        /// The end of a parenthesised list: the token must be ')', and the token after it is read.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_139(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (this._MF_WSBLOCK[12656] != 41) {
                return this._MF_PERFORM_278_99(ref _MF_LCDATA);
            }
            return this._MF_PERFORM_278_4(ref _MF_LCDATA);
        }

        /// <summary>
        /// A whole number: the token is all digits (278_164 counts them).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_NUMBER(ref _MF_LCTYPE_1 _MF_LCDATA) {
            this._MF_PERFORM_278_164(ref _MF_LCDATA);
            return I_000150E7 > 0 && I_000150E7 < 16 && this._MF_WSBLOCK[14239] == 32;
        }

        /// <summary>
        /// An element of a field list (SORT/MERGE/SUM FIELDS=): a position or length, a format
        /// (two or three letters) or an order (A, D). A single value COPY or NONE stands alone.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_237(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_NUMBER(ref _MF_LCDATA)) {
                return false;
            }
            string token = Encoding.ASCII.GetString(ws, 12656, 256).TrimEnd();
            if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 17, 256, 4) == 0 || Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 31, 256, 4) == 0) {
                ws[16650] = 1;
                return this._MF_PERFORM_278_4(ref _MF_LCDATA);
            }
            if (token.Length >= 1 && token.Length <= 3 && token.Trim('A', 'B', 'C', 'D', 'F', 'H', 'I', 'L', 'P', 'S', 'T', 'U', 'Z', 'Y', 'X', 'O', 'E', 'K').Length == 0) {
                return false;
            }
            return this._MF_PERFORM_278_99(ref _MF_LCDATA);
        }

        /// <summary>
        /// An element of a condition (INCLUDE/OMIT COND=): a number, a format, a comparison
        /// (EQ, NE, GT, GE, LT, LE), AND/OR, a literal C'..' or X'..', or a condition of its own in
        /// parentheses (passed over whole by 278_135); ALL and NONE stand alone.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_236(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (ws[12656] == 40) {
                return this._MF_PERFORM_278_135(ref _MF_LCDATA);
            }
            if (this._MF_NUMBER(ref _MF_LCDATA) || ws[12657] == 39) {
                return false;
            }
            string token = Encoding.ASCII.GetString(ws, 12656, 256).TrimEnd();
            switch (token) {
                case "EQ": case "NE": case "GT": case "GE": case "LT": case "LE":
                case "AND": case "OR": case "&": case "|":
                    return false;
                case "ALL": case "NONE":
                    return this._MF_PERFORM_278_4(ref _MF_LCDATA);
            }
            if (token.Length >= 1 && token.Length <= 3) {
                return false;
            }
            return this._MF_PERFORM_278_99(ref _MF_LCDATA);
        }

        /// <summary>
        /// SORT (ws[4098] 1) and MERGE (2): FIELDS=(p,m,f,s,...) or FIELDS=COPY, FORMAT=f, and the
        /// OPTION keywords EQUALS/NOEQUALS, SKIPREC=, STOPAFT=, FILSZ=, SIZE=.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_30(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return true;
            }
            while (ws[12656] != 32) {
                if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 11, 256, 6) == 0) {
                    if (this._MF_PERFORM_278_227(ref _MF_LCDATA)) {
                        return true;
                    }
                    continue;
                }
                if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 21, 256, 6) == 0) {
                    if (this._MF_PERFORM_278_103(ref _MF_LCDATA) || this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                        return true;
                    }
                    continue;
                }
                if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14950, 256, 9) == 0) {
                    this._MF_PERFORM_278_124(ref _MF_LCDATA);
                }
                else if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14959, 256, 9) == 0) {
                    this._MF_PERFORM_278_125(ref _MF_LCDATA);
                }
                else if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14932, 256, 9) == 0) {
                    if (this._MF_PERFORM_278_113(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14941, 256, 9) == 0) {
                    if (this._MF_PERFORM_278_114(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14905, 256, 9) == 0 || Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14914, 256, 9) == 0) {
                    if (this._MF_PERFORM_278_112(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else {
                    break;
                }
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
            }
            return this._MF_PERFORM_278_98(ref _MF_LCDATA);
        }

        /// <summary>
        /// INCLUDE (ws[4098] 1), OMIT (2) and the third statement of that group (5):
        /// COND=(...) or COND=ALL/NONE, and FORMAT=f.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_28(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return true;
            }
            while (ws[12656] != 32) {
                if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 27, 256, 4) == 0) {
                    if (this._MF_PERFORM_278_226(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 21, 256, 6) == 0) {
                    if (this._MF_PERFORM_278_103(ref _MF_LCDATA) || this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else {
                    break;
                }
            }
            return this._MF_PERFORM_278_98(ref _MF_LCDATA);
        }

        /// <summary>
        /// SUM: FIELDS=(p,m,f,...) or FIELDS=NONE, and FORMAT=f.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_35(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return true;
            }
            while (ws[12656] != 32) {
                if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 11, 256, 6) == 0) {
                    if (this._MF_PERFORM_278_227(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 21, 256, 6) == 0) {
                    if (this._MF_PERFORM_278_103(ref _MF_LCDATA) || this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else {
                    break;
                }
            }
            return this._MF_PERFORM_278_98(ref _MF_LCDATA);
        }

        /// <summary>
        /// A statement with no operands (END, and the two names that share it).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_27(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return true;
            }
            return this._MF_PERFORM_278_98(ref _MF_LCDATA);
        }

        /// <summary>
        /// A statement whose operands are keywords with values of any form (MODS, OUTFIL, OUTREC
        /// and the statements this program passes on unchanged): each keyword is taken, with
        /// "= value" or "= (list)" when it has one.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_OPERANDS(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return true;
            }
            while (ws[12656] != 32) {
                if (ws[12656] == 40) {
                    if (this._MF_PERFORM_278_135(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (this._MF_PERFORM_278_100(ref _MF_LCDATA)) {
                    return true;
                }
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
            }
            return false;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_29(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_31(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_33(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_34(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_38(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_41(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        /// <summary>
        /// A statement this program does not check: its operands are passed over.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_42(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_43(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_44(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_45(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_49(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_OPERANDS(ref _MF_LCDATA);
        }

        /// <summary>
        /// ALTSEQ CODE=(ffxx,...): each pair of hex bytes puts byte xx in place of ff in the
        /// ALTSEQ table at 60400.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_97(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_PERFORM_278_103(ref _MF_LCDATA)) {
                return true;
            }
            if (ws[12656] != 40) {
                return this._MF_PERFORM_278_99(ref _MF_LCDATA);
            }
            while (true) {
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
                if (ws[12656] == 41) {
                    return false;
                }
                J_00015168 = 0;
                if (this._MF_PERFORM_278_146(ref _MF_LCDATA)) {
                    return this._MF_PERFORM_278_99(ref _MF_LCDATA);
                }
                byte from = ws[14243];
                if (this._MF_PERFORM_278_146(ref _MF_LCDATA) || ws[12656 + J_00015168] != 32) {
                    return this._MF_PERFORM_278_99(ref _MF_LCDATA);
                }
                ws[60400 + from] = ws[14243];
            }
        }

        /// <summary>
        /// The next hex digit of the token (at J) into 14243; true when it is not one.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_284(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (J_00015168 >= 256) {
                return true;
            }
            int c = ws[12656 + J_00015168];
            J_00015168 = J_00015168 + 1;
            if (c >= 48 && c <= 57) {
                ws[14243] = (byte)(c - 48);
            }
            else if (c >= 65 && c <= 70) {
                ws[14243] = (byte)(c - 55);
            }
            else {
                return true;
            }
            return false;
        }

        /// <summary>
        /// SKIPREC=n: the records to pass over before sorting (counter12).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_113(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (this._MF_PERFORM_278_103(ref _MF_LCDATA)) {
                return true;
            }
            if (!this._MF_NUMBER(ref _MF_LCDATA)) {
                return this._MF_PERFORM_278_99(ref _MF_LCDATA);
            }
            counter12 = (uint)ulong.Parse(Encoding.ASCII.GetString(this._MF_WSBLOCK, 12656, (int)I_000150E7));
            return false;
        }

        /// <summary>
        /// STOPAFT=n: the records to sort at most (counter13).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_114(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (this._MF_PERFORM_278_103(ref _MF_LCDATA)) {
                return true;
            }
            if (!this._MF_NUMBER(ref _MF_LCDATA)) {
                return this._MF_PERFORM_278_99(ref _MF_LCDATA);
            }
            counter13 = (uint)ulong.Parse(Encoding.ASCII.GetString(this._MF_WSBLOCK, 12656, (int)I_000150E7));
            return false;
        }

        /// <summary>
        /// OPTION COPY: the step copies rather than sorts.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_123(ref _MF_LCTYPE_1 _MF_LCDATA) {
            this._MF_WSBLOCK[16650] = 1;
        }

        /// <summary>
        /// EQUALS/NOEQUALS: the switch goes to the sort's equal-keys byte at 16649.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_143(ref _MF_LCTYPE_1 _MF_LCDATA) {
            this._MF_WSBLOCK[16649] = optionSwitch;
        }

        /// <summary>
        /// OVFLO=n|RC16|RC4|RC0 (278_180 reads it into 54372).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_126(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_PERFORM_278_180(ref _MF_LCDATA);
        }

        /// <summary>
        /// A value in parentheses is passed over as a whole (278_133).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_62(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_PERFORM_278_133(ref _MF_LCDATA);
        }

        /// <summary>
        /// A single value (Y2PAST=yy or CENTWIN=yyyy): a number.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_55(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (ws[12656] == 41 || ws[12656] == 32 || this._MF_NUMBER(ref _MF_LCDATA)) {
                return false;
            }
            return this._MF_PERFORM_278_99(ref _MF_LCDATA);
        }

        /// <summary>
        /// The value of 278_134: a number or a parenthesised group.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_145(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (this._MF_WSBLOCK[12656] == 40) {
                return this._MF_PERFORM_278_135(ref _MF_LCDATA);
            }
            if (this._MF_NUMBER(ref _MF_LCDATA)) {
                return false;
            }
            return this._MF_PERFORM_278_99(ref _MF_LCDATA);
        }

        /// <summary>
        /// The value of a keyword that 278_153 takes: "= value".
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_154(ref _MF_LCTYPE_1 _MF_LCDATA) {
            return this._MF_PERFORM_278_103(ref _MF_LCDATA);
        }

        /// <summary>
        /// A literal for 278_255: the text between the apostrophes of C'..' goes to 59616 with its
        /// length in I; true when there is no caller area to take it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_156(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (_MF_LCDATA.area6Bytes == null || ws[12657] != 39) {
                return true;
            }
            int end = 12658;
            while (end < 12656 + 256 && ws[end] != 39) {
                end++;
            }
            I_000150E7 = (uint)(end - 12658);
            Buffer.BlockCopy(ws, 12658, ws, 59616, (int)I_000150E7);
            return false;
        }

        /// <summary>
        /// The second form of the value of 278_207: a literal C'..' or X'..'.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_158(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (this._MF_WSBLOCK[12657] == 39) {
                return false;
            }
            return this._MF_PERFORM_278_99(ref _MF_LCDATA);
        }

        /// <summary>
        /// MFJSUB2: the elapsed seconds since the last stamp are shown after the 20-byte label in
        /// area4, and the time now becomes the stamp.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_296(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.area4Bytes, _MF_LCDATA.area4Offset, ws, 33552, 20);
            Encoding.ASCII.GetBytes(DateTime.Now.ToString("HHmmssff"), 0, 8, ws, 4408);
            this._MF_PERFORM_278_270(ref _MF_LCDATA);
            this.returnCode = 0;
        }

        /// <summary>
        /// MFJSUB3: the file named in area16 (260 bytes) takes the place of the file named in
        /// area15; with option 0 it is copied there and kept.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_295(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.area15Bytes, _MF_LCDATA.area15Offset, ws, 34176, 260);
            Buffer.BlockCopy(_MF_LCDATA.area16Bytes, _MF_LCDATA.area16Offset, ws, 34704, 260);
            if (_MF_LCDATA.optionByte != 0) {
                this._MF_PERFORM_278_74(ref _MF_LCDATA);
            }
            else {
                this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_COPY_FILE(new Reference(ws, 34704, 260, -1744830464), new Reference(ws, 34176, 260, -1744830464));
            }
        }

        /// <summary>
        /// MVS_PRESENT: 1 when a job-step resource manager answers (function 1, the step's
        /// environment, with return code 0), else 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_294(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            _MF_LCDATA.presentFlag = 0;
            Alphanumeric.InitBlock(ws, 693840, 0, 268);
            CompX.Store32bitU(268, ws, 693840, 4);
            resourceFunction = 1;
            try {
                this._MF_PERFORM_278_7(ref _MF_LCDATA);
                if (this.returnCode == 0) {
                    _MF_LCDATA.presentFlag = 1;
                }
            }
            catch (COBOLProgramNotFound) {
            }
            this.returnCode = 0;
        }

        /// <summary>
        /// UPDATE_TRTCH_MFJSTATS: the step's statistics are updated through the job-step resource
        /// manager (function 2); its return code is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_293(ref _MF_LCTYPE_1 _MF_LCDATA) {
            resourceFunction = 2;
            this._MF_PERFORM_278_7(ref _MF_LCDATA);
        }

        /// <summary>
        /// XSM_CLOSE_MFJSUB: the control-statement file is closed when it is still open.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_292(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (this._MF_WSBLOCK[695447] < 128) {
                this.CallFileHandler(128, ref _MF_LCDATA);
            }
            this.returnCode = 0;
        }

        /// <summary>
        /// Shows a message line (at 60700) on the console.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_MESSAGE(string text) {
            byte[] ws = this._MF_WSBLOCK;
            Alphanumeric.InitBlock(ws, 60700, 32, 80);
            Helper.MoveStringToAlpha(ws, 60700, 80, text, this);
            ConsoleIO.WriteLine(ws, 60700, Math.Min(text.Length, 80), this);
        }
    }
}
