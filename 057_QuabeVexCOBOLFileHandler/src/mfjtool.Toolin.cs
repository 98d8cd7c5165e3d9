using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// The TOOLIN run (_mfjtool) and the operators other than COUNT.
    ///
    /// Files (the seven areas of the INITDAT): 53064 TOOLIN, 53280 FROM, 53496 TOOLMSG, 53712 TO,
    /// 53928 DISCARD, 54144 LIST; all read and write through the record area at 2192.
    ///
    /// Operands of the operator entries (each is also what the TOOLIN run hands them from its own
    /// storage): kg FROM ddname (8 bytes), kk TO or LIST ddname (8), km the ON fields (a 2-byte
    /// count, then per field position 4, length 4 and format 2: CH, ZD, PD, BI, FI or FS), ko and kq
    /// two 8-byte signed values (HIGHER/EQUAL/LOWER of SELECT and RANGE, WITH(p,m) of SPLICE), ks (ku
    /// for ICESELE_SUB, which has no ks) the criterion (byte 0: 1 ALLDUPS, 2 NODUPS, 3 HIGHER, 4 LOWER, 5 EQUAL, 6 the FIRST family with
    /// byte 1: 0 FIRST, 1 LAST, 2 FIRSTDUP, 3 LASTDUP; for RANGE byte 0 holds 1 HIGHER, 2 LOWER,
    /// 4 EQUAL, 8 NOTEQUAL), kw the DISCARD ddname of SELECT or the 8-byte TOLEN of RESIZE, and la
    /// five flag bytes: 0 and 1 are 1 when TO and DISCARD records are written here (else each record
    /// is handed back in ky and byte 2 tells where it belongs: 1 TO, 2 DISCARD).
    ///
    /// The TOOLIN run keeps the statement at 8192 (its length in fh, the scan position in ft) and
    /// builds the operands from 10240: FROM 10240, TO/LIST 10248, DISCARD 10256, ON 10264, the two
    /// values 10368 and 10376, the criterion 10384, TOLEN 10392, the flags 10400.
    /// </summary>
    public partial class mfjtool
    {
        // ---- the TOOLIN run ----

        /// <summary>
        /// Start of the run: TOOLMSG is opened for output and TOOLIN for input (each named by its
        /// DD_ variable). Without TOOLIN the run ends at once with 16.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ge = 0;
            fk = 0;
            fl = 0;
            ar[27988] = 0;
            _MF_TOOLMSG_OPEN(ref _MF_LCDATA);
            _MF_ASSIGN_DD(53064, Encoding.ASCII.GetBytes("TOOLIN  "), 0);
            id(0, ref _MF_LCDATA);
            if( 48 != ar[53064] ) {
                _MF_MESSAGE("TOOLIN COULD NOT BE OPENED, STATUS " + Encoding.ASCII.GetString(ar, 53064, 2));
                _MF_PERFORM_278_53(ref _MF_LCDATA);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the next statement: its lines are gathered by 278_7. fk is set when TOOLIN ends
        /// before a statement starts; fl once TOOLIN has ended.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            fh = 0;
            ft = 0;
            Alphanumeric.InitBlock(ar, 8192, 32, 2048);
            fk = fl;
            if( 0 != fl ) return;
            // A last statement that TOOLIN's end cut short is still run; fl ends the next read.
            _MF_PERFORM_278_7(ref _MF_LCDATA);
            fk = (byte)(0 == fh ? 1 : 0);
        }
        /// <summary>
        /// Reads one TOOLIN line (columns 1 to 72) into the statement. Comment lines (* in column 1)
        /// and blank lines are skipped; a line whose last word is a hyphen continues the statement.
        /// True when a statement is complete; at the end of TOOLIN fk is set and false returned.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_95(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            id(245, ref _MF_LCDATA);
            if( 49 == ar[53064] ) {
                fk = 1;
                fl = 1;
                return false;
            }
            if( 50 < ar[53064] ) {
                throw new COBOLFileHandlingException(ar, 53064);
            }
            int len = Math.Min((int)CompX.Load32bitU(ar, 53152, 4), 72);
            string line = Encoding.ASCII.GetString(ar, 2192, len).TrimEnd(' ', '\0', '\r');
            if( line.Length == 0 || line[0] == '*' ) {
                return false;
            }
            bool more = line.EndsWith("-");
            if( more ) {
                line = line.Substring(0, line.Length - 1);
            }
            line = line.Trim() + " ";
            if( fh + line.Length <= 2048 ) {
                Encoding.ASCII.GetBytes(line, 0, line.Length, ar, 8192 + (int)fh);
                fh += (uint)line.Length;
            }
            return !more;
        }
        /// <summary>
        /// One statement: it is listed on TOOLMSG, then run. True ends the run.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( _MF_PERFORM_278_129(ref _MF_LCDATA) ) return true;
            return false;
        }
        /// <summary>
        /// Lists the statement on TOOLMSG (_MF_MESSAGE: later lines are no longer the first one).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_135(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_MESSAGE(Encoding.ASCII.GetString(ar, 8192, (int)fh).TrimEnd());
        }
        /// <summary>
        /// Runs the listed statement: the operator word picks the operands it takes, the operands
        /// are read into the blocks from 10240, and the operator's paragraph runs with its slots
        /// pointing at them. The highest return code of the run is kept in ge; 16 ends the run.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_136(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            string op = _MF_NEXT_WORD();
            Alphanumeric.InitBlock(ar, 10240, 32, 24);
            Alphanumeric.InitBlock(ar, 10264, 0, 136);
            gm = 0;
            gt = 0;
            gu = 0;
            gv = 0;
            ic = 0;
            switch( op ) {
                case "COUNT": gs = 209; break;
                case "DISPLAY": gs = 208; break;
                case "OCCUR": gs = 207; break;
                case "RANGE": gs = 206; break;
                case "SELECT": gs = 205; break;
                case "STATS": gs = 203; break;
                case "UNIQUE": gs = 202; break;
                case "VERIFY": gs = 201; break;
                case "SPLICE": gs = 200; break;
                case "RESIZE": gs = 199; break;
                default:
                    _MF_MESSAGE("INVALID OPERATOR " + op);
                    _MF_PERFORM_278_38(ref _MF_LCDATA);
                    if( ic > ge ) ge = (uint)ic;
                    return false;
            }
            while( ft < fh ) {
                if( !_MF_PERFORM_278_101(ref _MF_LCDATA) ) {
                    if( ic > ge ) ge = (uint)ic;
                    return false;
                }
            }
            ar[10400] = (byte)(ar[10248] != 32 ? 1 : 0);
            ar[10401] = (byte)(ar[10256] != 32 ? 1 : 0);
            ar[10384] = gm;
            ar[10385] = gt;
            _MF_LCDATA.kg = ar; _MF_LCDATA.kh = 10240;
            _MF_LCDATA.kk = ar; _MF_LCDATA.kl = 10248;
            _MF_LCDATA.km = ar; _MF_LCDATA.kn = 10264;
            _MF_LCDATA.ko = ar; _MF_LCDATA.kp = 10368;
            _MF_LCDATA.kq = ar; _MF_LCDATA.kr = 10376;
            _MF_LCDATA.ks = ar; _MF_LCDATA.kt = 10384;
            _MF_LCDATA.kw = ar; _MF_LCDATA.kx = gs == 199 ? 10392 : 10256;
            _MF_LCDATA.la = ar; _MF_LCDATA.lb = 10400;
            switch( gs ) {
                case 209: _MF_PERFORM_278_209(ref _MF_LCDATA); break;
                case 208: _MF_PERFORM_278_208(ref _MF_LCDATA); break;
                case 207: _MF_PERFORM_278_207(ref _MF_LCDATA); break;
                case 206: _MF_PERFORM_278_206(ref _MF_LCDATA); break;
                case 205: _MF_PERFORM_278_205(ref _MF_LCDATA); break;
                case 203: _MF_PERFORM_278_203(ref _MF_LCDATA); break;
                case 202: _MF_PERFORM_278_202(ref _MF_LCDATA); break;
                case 201: _MF_PERFORM_278_201(ref _MF_LCDATA); break;
                case 200: _MF_PERFORM_278_200(ref _MF_LCDATA); break;
                default: _MF_PERFORM_278_199(ref _MF_LCDATA); break;
            }
            if( ic > ge ) ge = (uint)ic;
            return ic >= 16;
        }
        /// <summary>
        /// One operand: the FIRST family, HIGHER/LOWER/EQUAL and the like are taken only by the
        /// operators that have them (SELECT, RANGE, SPLICE, RESIZE).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_98(ref _MF_LCTYPE_1 _MF_LCDATA) {
            fv = ft;
            if( gs == 205 || gs == 206 || gs == 200 || gs == 199 ) {
                return _MF_PERFORM_278_100(ref _MF_LCDATA);
            }
            return _MF_PERFORM_278_102(ref _MF_LCDATA);
        }
        /// <summary>
        /// FROM(ddname).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_87(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if( !_MF_KEYWORD("FROM(") ) return false;
            return _MF_PERFORM_278_12(ref _MF_LCDATA);
        }
        /// <summary>
        /// ON(p,m,f): each ON adds a field to the block at 10264.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if( !_MF_KEYWORD("ON(") ) return false;
            return _MF_PERFORM_278_14(ref _MF_LCDATA);
        }
        /// <summary>
        /// TO(ddname) or LIST(ddname) (the slot at 10248), or DISCARD(ddname) (the slot at 10256).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_94(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( _MF_KEYWORD("TO(") || _MF_KEYWORD("LIST(") ) {
                ar[40388] = 1;
                return _MF_PERFORM_278_26(ref _MF_LCDATA);
            }
            if( _MF_KEYWORD("DISCARD(") ) {
                return _MF_PERFORM_278_20(ref _MF_LCDATA);
            }
            return false;
        }
        /// <summary>
        /// The criteria: ALLDUPS, NODUPS, HIGHER(n), LOWER(n), EQUAL(n), NOTEQUAL(n), FIRST, LAST,
        /// FIRSTDUP, LASTDUP, WITH(p,m) and TOLEN(n).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_96(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            string word = _MF_PEEK_WORD();
            int paren = word.IndexOf('(');
            string name = paren < 0 ? word : word.Substring(0, paren);
            long first = 0, second = 0;
            if( paren >= 0 ) {
                string[] values = word.Substring(paren + 1).TrimEnd(')').Split(',');
                if( !long.TryParse(values[0], out first) ) return false;
                if( values.Length > 1 && !long.TryParse(values[1], out second) ) return false;
            }
            bool range = gs == 206;
            switch( name ) {
                case "ALLDUPS": gm = 1; break;
                case "NODUPS": gm = 2; break;
                case "FIRST": gm = 6; gt = 0; break;
                case "LAST": gm = 6; gt = 1; break;
                case "FIRSTDUP": gm = 6; gt = 2; break;
                case "LASTDUP": gm = 6; gt = 3; break;
                case "HIGHER":
                    if( range ) { gm |= 1; CompX.Store64bit(first, ar, 10368); } else { gm = 3; CompX.Store64bit(first, ar, 10368); }
                    break;
                case "LOWER":
                    if( range ) { gm |= 2; CompX.Store64bit(first, ar, 10376); } else { gm = 4; CompX.Store64bit(first, ar, 10368); }
                    break;
                case "EQUAL":
                    if( range ) { gm |= 4; } else { gm = 5; }
                    CompX.Store64bit(first, ar, 10368);
                    break;
                case "NOTEQUAL":
                    if( !range ) return false;
                    gm |= 8;
                    CompX.Store64bit(first, ar, 10368);
                    break;
                case "WITH":
                    CompX.Store64bit(first, ar, 10368);
                    CompX.Store64bit(second, ar, 10376);
                    break;
                case "TOLEN":
                    CompX.Store64bit(first, ar, 10392);
                    break;
                default:
                    return false;
            }
            ft += (uint)word.Length;
            _MF_SKIP_BLANKS();
            return true;
        }
        /// <summary>
        /// An operand the operator does not take: the message names it and the statement ends
        /// with 12.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_120(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ft = fv;
            _MF_MESSAGE("INVALID OPERAND " + _MF_PEEK_WORD());
            _MF_PERFORM_278_38(ref _MF_LCDATA);
        }
        /// <summary>
        /// The ddname in parentheses after FROM(, TO(/LIST( or DISCARD(, into the slot that
        /// ar[40388] picks: 0 FROM, 1 TO/LIST, 2 DISCARD.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_26(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            string rest = Encoding.ASCII.GetString(ar, 8192 + (int)ft, (int)(fh - ft));
            int close = rest.IndexOf(')');
            if( close < 1 || close > 8 ) return false;
            int slot = 10240 + ar[40388] * 8;
            Alphanumeric.InitBlock(ar, slot, 32, 8);
            Encoding.ASCII.GetBytes(rest, 0, close, ar, slot);
            ft += (uint)close + 1;
            _MF_SKIP_BLANKS();
            return true;
        }
        /// <summary>
        /// The fields after ON(: position, length and format, three at a time, up to the closing
        /// parenthesis. A field without a format is CH.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_39(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            string rest = Encoding.ASCII.GetString(ar, 8192 + (int)ft, (int)(fh - ft));
            int close = rest.IndexOf(')');
            if( close < 0 ) return false;
            string[] parts = rest.Substring(0, close).Split(',');
            for( int i = 0; i < parts.Length; ) {
                uint pos, len;
                if( !uint.TryParse(parts[i], out pos) || i + 1 >= parts.Length || !uint.TryParse(parts[i + 1], out len) || pos == 0 || len == 0 ) {
                    return false;
                }
                string format = "CH";
                if( i + 2 < parts.Length && parts[i + 2].Length > 0 && !char.IsDigit(parts[i + 2], 0) ) {
                    format = parts[i + 2];
                    i += 3;
                } else {
                    i += 2;
                }
                int count = CompX.Load16bit(ar, 10264);
                if( count >= 10 || format.Length != 2 ) return false;
                int field = 10266 + count * 10;
                CompX.Store32bitU(pos, ar, field, 4);
                CompX.Store32bitU(len, ar, field + 4, 4);
                Encoding.ASCII.GetBytes(format, 0, 2, ar, field + 8);
                CompX.Store32bitU((uint)count + 1, ar, 10264, 2);
            }
            ft += (uint)close + 1;
            _MF_SKIP_BLANKS();
            return true;
        }
        /// <summary>
        /// The statement ends at its error (its message is already on TOOLMSG): the rest of it is
        /// passed over. 278_177, 38 and 53 then set its return code 8, 12 or 16.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ft = fh;
        }
        /// <summary>
        /// After LIST is closed: the next LIST file counts its lines from 0 again.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
            gc = 0;
        }

        // ---- writing TO and DISCARD ----

        /// <summary>
        /// Opens the area at ke/kf (TO at 53712, DISCARD at 53928) for output when it is still
        /// closed.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_182(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( _MF_LCDATA.ke[_MF_LCDATA.kf + 7] >= 128 ) {
                if( _MF_LCDATA.kf == 53712 ) {
                    ih(1, ref _MF_LCDATA);
                } else {
                    ii(1, ref _MF_LCDATA);
                }
                if( 50 < ar[_MF_LCDATA.kf] ) {
                    throw new COBOLFileHandlingException(ar, _MF_LCDATA.kf);
                }
            }
        }
        /// <summary>
        /// A record that is not written here is handed back in ky (la byte 2 says where it
        /// belongs); gd counts them.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_181(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( null != _MF_LCDATA.ky ) {
                int len = (int)CompX.Load32bitU(ar, _MF_LCDATA.kf + 88, 4);
                Buffer.BlockCopy(ar, 2192, _MF_LCDATA.ky, _MF_LCDATA.kz, Math.Min(len, _MF_LCDATA.ky.Length - _MF_LCDATA.kz));
            }
            gd++;
        }
        /// <summary>
        /// Every record put out (TO or DISCARD) is counted in fw.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_175(ref _MF_LCTYPE_1 _MF_LCDATA) {
            fw++;
        }
        /// <summary>
        /// SELECT's report with DISCARD: the selected and the discarded count.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_196(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_MESSAGE("RECORDS SELECTED: " + _MF_DIGITS(fw - fy));
            _MF_MESSAGE("RECORDS DISCARDED: " + _MF_DIGITS(fy));
        }
        /// <summary>
        /// SELECT's report without DISCARD.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_197(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_MESSAGE("RECORDS SELECTED: " + _MF_DIGITS(fw - fy));
            if( ar[27990] != 0 ) {
                _MF_MESSAGE("RECORDS DISCARDED: " + _MF_DIGITS(fy));
            }
        }

        // ---- the operators ----

        /// <summary>
        /// SELECT FROM TO ON criterion [DISCARD]: the records are sorted on the ON field (equal
        /// keys keep their order), then the selection runs over them.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_205(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            if( !_MF_BEGIN(true, true, ref _MF_LCDATA, out records) ) return;
            _MF_SORT(records, ref _MF_LCDATA);
            _MF_SELECT(records, ref _MF_LCDATA);
        }
        /// <summary>
        /// ICESELE_SUB: the selection alone, over FROM records already in ON order.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_204(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            if( !_MF_BEGIN(true, true, ref _MF_LCDATA, out records) ) return;
            _MF_SELECT(records, ref _MF_LCDATA);
        }
        /// <summary>
        /// STATS FROM ON(numeric field): minimum, maximum, average and total.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_203(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            if( !_MF_BEGIN(true, false, ref _MF_LCDATA, out records) ) return;
            decimal min = 0, max = 0, total = 0;
            int count = 0;
            foreach( byte[] record in records ) {
                bool valid;
                decimal value = _MF_VALUE(record, ref _MF_LCDATA, 0, out valid);
                if( !valid ) continue;
                if( count == 0 || value < min ) min = value;
                if( count == 0 || value > max ) max = value;
                total += value;
                count++;
            }
            _MF_END(ref _MF_LCDATA);
            _MF_MESSAGE("MINIMUM: " + _MF_SIGNED(min));
            _MF_MESSAGE("MAXIMUM: " + _MF_SIGNED(max));
            _MF_MESSAGE("AVERAGE: " + _MF_SIGNED(count == 0 ? 0 : decimal.Truncate(total / count)));
            _MF_MESSAGE("TOTAL: " + _MF_SIGNED(total));
            _MF_DONE(ref _MF_LCDATA);
        }
        /// <summary>
        /// UNIQUE FROM ON: the number of different values of the field.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_202(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            if( !_MF_BEGIN(true, false, ref _MF_LCDATA, out records) ) return;
            _MF_SORT(records, ref _MF_LCDATA);
            ulong unique = 0;
            for( int i = 0; i < records.Count; i++ ) {
                if( i == 0 || _MF_COMPARE(records[i - 1], records[i], ref _MF_LCDATA) != 0 ) unique++;
            }
            _MF_END(ref _MF_LCDATA);
            _MF_MESSAGE("UNIQUE COUNT: " + _MF_DIGITS(unique));
            _MF_DONE(ref _MF_LCDATA);
        }
        /// <summary>
        /// VERIFY FROM ON(ZD/PD field): every record whose field is not a valid decimal is counted;
        /// any such record makes the return code 12.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_201(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            if( !_MF_BEGIN(true, false, ref _MF_LCDATA, out records) ) return;
            ulong invalid = 0;
            foreach( byte[] record in records ) {
                bool valid;
                _MF_VALUE(record, ref _MF_LCDATA, 0, out valid);
                if( !valid ) invalid++;
            }
            _MF_END(ref _MF_LCDATA);
            _MF_MESSAGE("INVALID VALUES: " + _MF_DIGITS(invalid));
            _MF_DONE(ref _MF_LCDATA);
            if( invalid != 0 ) ic = 12;
        }
        /// <summary>
        /// SPLICE FROM TO ON WITH(p,m): for each group of records with the same key the first is
        /// written with the WITH field taken from the group's last record; single records are
        /// dropped.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_200(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            if( !_MF_BEGIN(true, false, ref _MF_LCDATA, out records) ) return;
            _MF_SORT(records, ref _MF_LCDATA);
            int withPos = (int)CompX.Load64bitS(_MF_LCDATA.ko, _MF_LCDATA.kp) - 1;
            int withLen = (int)CompX.Load64bitS(_MF_LCDATA.kq, _MF_LCDATA.kr);
            ulong written = 0;
            for( int start = 0; start < records.Count; ) {
                int end = start + 1;
                while( end < records.Count && _MF_COMPARE(records[start], records[end], ref _MF_LCDATA) == 0 ) end++;
                if( end - start > 1 ) {
                    byte[] spliced = (byte[])records[start].Clone();
                    byte[] overlay = records[end - 1];
                    if( withPos >= 0 && withLen > 0 ) {
                        if( spliced.Length < withPos + withLen ) {
                            int old = spliced.Length;
                            Array.Resize(ref spliced, withPos + withLen);
                            Alphanumeric.InitBlock(spliced, old, 32, spliced.Length - old);
                        }
                        for( int i = 0; i < withLen; i++ ) {
                            spliced[withPos + i] = withPos + i < overlay.Length ? overlay[withPos + i] : (byte)32;
                        }
                    }
                    _MF_WRITE_TO(spliced, ref _MF_LCDATA);
                    written++;
                }
                start = end;
            }
            _MF_END(ref _MF_LCDATA);
            _MF_MESSAGE("RECORDS WRITTEN: " + _MF_DIGITS(written));
            _MF_DONE(ref _MF_LCDATA);
        }
        /// <summary>
        /// RESIZE FROM TO TOLEN(n): the records' bytes, one after the other, are cut into records of
        /// n bytes; the last is filled with spaces.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_199(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            int tolen = (int)CompX.Load64bitS(_MF_LCDATA.kw, _MF_LCDATA.kx);
            if( tolen < 1 || tolen > 2048 ) {
                _MF_MESSAGE("TOLEN MUST BE 1 TO 2048");
                _MF_PERFORM_278_38(ref _MF_LCDATA);
                _MF_DONE(ref _MF_LCDATA);
                return;
            }
            if( !_MF_BEGIN(false, false, ref _MF_LCDATA, out records) ) return;
            List<byte> data = new List<byte>();
            foreach( byte[] record in records ) data.AddRange(record);
            ulong written = 0;
            for( int at = 0; at < data.Count; at += tolen ) {
                byte[] record = new byte[tolen];
                Alphanumeric.InitBlock(record, 0, 32, tolen);
                data.CopyTo(at, record, 0, Math.Min(tolen, data.Count - at));
                _MF_WRITE_TO(record, ref _MF_LCDATA);
                written++;
            }
            _MF_END(ref _MF_LCDATA);
            _MF_MESSAGE("RECORDS WRITTEN: " + _MF_DIGITS(written));
            _MF_DONE(ref _MF_LCDATA);
        }
        /// <summary>
        /// RANGE FROM ON(numeric field) with HIGHER(x), LOWER(y), EQUAL(x) or NOTEQUAL(x): the
        /// number of records whose value is within.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_206(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            if( !_MF_BEGIN(true, false, ref _MF_LCDATA, out records) ) return;
            byte flags = _MF_LCDATA.ks[_MF_LCDATA.kt];
            long first = CompX.Load64bitS(_MF_LCDATA.ko, _MF_LCDATA.kp);
            long second = CompX.Load64bitS(_MF_LCDATA.kq, _MF_LCDATA.kr);
            ulong inRange = 0;
            foreach( byte[] record in records ) {
                bool valid;
                decimal value = _MF_VALUE(record, ref _MF_LCDATA, 0, out valid);
                if( !valid ) continue;
                if( (flags & 1) != 0 && !(value > first) ) continue;
                if( (flags & 2) != 0 && !(value < second) ) continue;
                if( (flags & 4) != 0 && value != first ) continue;
                if( (flags & 8) != 0 && value == first ) continue;
                inRange++;
            }
            _MF_END(ref _MF_LCDATA);
            _MF_MESSAGE("VALUES IN RANGE: " + _MF_DIGITS(inRange));
            _MF_DONE(ref _MF_LCDATA);
        }
        /// <summary>
        /// OCCUR FROM LIST ON: each value of the field with the number of records that have it, in
        /// the field's order.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_207(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            if( !_MF_BEGIN(true, false, ref _MF_LCDATA, out records) ) return;
            _MF_SORT(records, ref _MF_LCDATA);
            ulong values = 0;
            for( int start = 0; start < records.Count; ) {
                int end = start + 1;
                while( end < records.Count && _MF_COMPARE(records[start], records[end], ref _MF_LCDATA) == 0 ) end++;
                _MF_LIST(_MF_SHOW(records[start], ref _MF_LCDATA, 0) + "  " + _MF_DIGITS((ulong)(end - start)), ref _MF_LCDATA);
                values++;
                start = end;
            }
            _MF_END(ref _MF_LCDATA);
            _MF_MESSAGE("VALUES LISTED: " + _MF_DIGITS(values));
            _MF_DONE(ref _MF_LCDATA);
        }
        /// <summary>
        /// DISPLAY FROM LIST ON...: one LIST line a record with its ON fields.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_208(ref _MF_LCTYPE_1 _MF_LCDATA) {
            List<byte[]> records;
            if( !_MF_BEGIN(true, false, ref _MF_LCDATA, out records) ) return;
            int fields = CompX.Load16bit(_MF_LCDATA.km, _MF_LCDATA.kn);
            foreach( byte[] record in records ) {
                StringBuilder line = new StringBuilder();
                for( int f = 0; f < fields; f++ ) {
                    if( f > 0 ) line.Append("  ");
                    line.Append(_MF_SHOW(record, ref _MF_LCDATA, f));
                }
                _MF_LIST(line.ToString(), ref _MF_LCDATA);
            }
            _MF_END(ref _MF_LCDATA);
            _MF_MESSAGE("RECORDS LISTED: " + _MF_DIGITS((ulong)records.Count));
            _MF_DONE(ref _MF_LCDATA);
        }

        // ---- shared steps of the operators ----

        /// <summary>
        /// Start of an operator: the ON field is checked (when needed), TO/LIST and DISCARD are
        /// named, and the FROM records are read (FROM is closed again before any output).
        /// </summary>
        [SpecialName]
        private bool _MF_BEGIN(bool needsOn, bool discard, ref _MF_LCTYPE_1 _MF_LCDATA, out List<byte[]> records) {
            byte[] ar = _MF_WSBLOCK;
            records = null;
            ic = 0;
            fw = 0;
            fy = 0;
            gd = 0;
            ib = 0;
            if( needsOn && (null == _MF_LCDATA.km || CompX.Load16bit(_MF_LCDATA.km, _MF_LCDATA.kn) == 0) ) {
                _MF_MESSAGE("ON FIELD MISSING");
                _MF_PERFORM_278_38(ref _MF_LCDATA);
                _MF_DONE(ref _MF_LCDATA);
                return false;
            }
            if( null != _MF_LCDATA.kk ) {
                _MF_ASSIGN_DD(53712, _MF_LCDATA.kk, _MF_LCDATA.kl);
                _MF_ASSIGN_DD(54144, _MF_LCDATA.kk, _MF_LCDATA.kl);
            }
            ar[27990] = 0;
            if( discard && null != _MF_LCDATA.kw && _MF_LCDATA.kw[_MF_LCDATA.kx] != 32 ) {
                _MF_ASSIGN_DD(53928, _MF_LCDATA.kw, _MF_LCDATA.kx);
                ar[27990] = 1;
            }
            records = new List<byte[]>();
            _MF_ASSIGN_DD(53280, _MF_LCDATA.kg, _MF_LCDATA.kh);
            ie(0, ref _MF_LCDATA);
            if( 50 < ar[53280] ) {
                throw new COBOLFileHandlingException(ar, 53280);
            }
            while( true ) {
                ie(245, ref _MF_LCDATA);
                if( 49 == ar[53280] ) break;
                if( 50 < ar[53280] ) {
                    throw new COBOLFileHandlingException(ar, 53280);
                }
                byte[] record = new byte[CompX.Load32bitU(ar, 53368, 4)];
                Buffer.BlockCopy(ar, 2192, record, 0, record.Length);
                records.Add(record);
            }
            ie(128, ref _MF_LCDATA);
            return true;
        }
        /// <summary>
        /// End of an operator's output: TO, DISCARD and LIST are closed (its report lines follow).
        /// </summary>
        [SpecialName]
        private void _MF_END(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( ar[53719] < 128 ) ih(128, ref _MF_LCDATA);
            if( ar[53935] < 128 ) ii(128, ref _MF_LCDATA);
            if( ar[54151] < 128 ) {
                ij(128, ref _MF_LCDATA);
                _MF_PERFORM_278_3(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// After the report lines: TOOLMSG is closed again when the operator opened it.
        /// </summary>
        [SpecialName]
        private void _MF_DONE(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if( ib == 1 ) {
                ig(128, ref _MF_LCDATA);
                if( 50 < _MF_WSBLOCK[53496] ) {
                    throw new COBOLFileHandlingException(_MF_WSBLOCK, 53496);
                }
                ib = 0;
            }
        }
        /// <summary>
        /// SELECT's pass over records in ON order: each group of equal keys is kept or dropped as a
        /// whole (ALLDUPS, NODUPS, HIGHER, LOWER, EQUAL) or by its first or last record (the FIRST
        /// family). Kept records go to TO (278_170), the others to DISCARD (278_178).
        /// </summary>
        [SpecialName]
        private void _MF_SELECT(List<byte[]> records, ref _MF_LCTYPE_1 _MF_LCDATA) {
            // ICESELE_SUB has no ks: its criterion comes in ku.
            byte[] criterion = _MF_LCDATA.ks ?? _MF_LCDATA.ku;
            int at = null != _MF_LCDATA.ks ? _MF_LCDATA.kt : _MF_LCDATA.kv;
            gm = criterion[at];
            gt = criterion[at + 1];
            long n = null == _MF_LCDATA.ko ? 0 : CompX.Load64bitS(_MF_LCDATA.ko, _MF_LCDATA.kp);
            for( int start = 0; start < records.Count; ) {
                int end = start + 1;
                while( end < records.Count && _MF_COMPARE(records[start], records[end], ref _MF_LCDATA) == 0 ) end++;
                int size = end - start;
                for( int i = start; i < end; i++ ) {
                    bool keep;
                    if( ix() ) keep = size > 1;
                    else if( iy() ) keep = size == 1;
                    else if( iz() ) keep = size > n;
                    else if( ja() ) keep = size < n;
                    else if( jb() ) keep = size == n;
                    else if( jc() && jd() ) keep = i == start;
                    else if( jc() && je() ) keep = i == end - 1;
                    else if( jc() && jf() ) keep = size > 1 && i == start;
                    else if( jc() && jg() ) keep = size > 1 && i == end - 1;
                    else keep = true;
                    _MF_RECORD(records[i]);
                    if( keep ) {
                        CompX.Store32bitU((uint)records[i].Length, _MF_WSBLOCK, 53800, 4);
                        _MF_PERFORM_278_170(ref _MF_LCDATA);
                    } else {
                        CompX.Store32bitU((uint)records[i].Length, _MF_WSBLOCK, 54016, 4);
                        if( _MF_WSBLOCK[27990] != 0 ) {
                            _MF_PERFORM_278_178(ref _MF_LCDATA);
                        } else {
                            fy++;
                            fw++;
                        }
                    }
                }
                start = end;
            }
            _MF_END(ref _MF_LCDATA);
            _MF_PERFORM_278_194(ref _MF_LCDATA);
            _MF_DONE(ref _MF_LCDATA);
        }
        /// <summary>
        /// Writes a record to TO through 278_170.
        /// </summary>
        [SpecialName]
        private void _MF_WRITE_TO(byte[] record, ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_RECORD(record);
            CompX.Store32bitU((uint)record.Length, _MF_WSBLOCK, 53800, 4);
            _MF_PERFORM_278_170(ref _MF_LCDATA);
        }
        /// <summary>
        /// Puts a record into the shared record area at 2192.
        /// </summary>
        [SpecialName]
        private void _MF_RECORD(byte[] record) {
            Alphanumeric.InitBlock(_MF_WSBLOCK, 2192, 32, 2048);
            Buffer.BlockCopy(record, 0, _MF_WSBLOCK, 2192, Math.Min(record.Length, 2048));
        }
        /// <summary>
        /// Sorts the records on the first ON field; records with equal keys keep their order.
        /// </summary>
        [SpecialName]
        private void _MF_SORT(List<byte[]> records, ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCTYPE_1 slots = _MF_LCDATA;
            List<KeyValuePair<int, byte[]>> numbered = new List<KeyValuePair<int, byte[]>>();
            for( int i = 0; i < records.Count; i++ ) numbered.Add(new KeyValuePair<int, byte[]>(i, records[i]));
            numbered.Sort((a, b) => {
                int order = _MF_COMPARE(a.Value, b.Value, ref slots);
                return order != 0 ? order : a.Key.CompareTo(b.Key);
            });
            for( int i = 0; i < records.Count; i++ ) records[i] = numbered[i].Value;
        }
        /// <summary>
        /// Compares two records on the first ON field: by value for the numeric formats (invalid
        /// values first), else byte by byte, a short record read as spaces.
        /// </summary>
        [SpecialName]
        private int _MF_COMPARE(byte[] left, byte[] right, ref _MF_LCTYPE_1 _MF_LCDATA) {
            string format = Encoding.ASCII.GetString(_MF_LCDATA.km, _MF_LCDATA.kn + 10, 2);
            if( format != "CH" ) {
                bool leftValid, rightValid;
                decimal l = _MF_VALUE(left, ref _MF_LCDATA, 0, out leftValid);
                decimal r = _MF_VALUE(right, ref _MF_LCDATA, 0, out rightValid);
                if( leftValid != rightValid ) return leftValid ? 1 : -1;
                return l.CompareTo(r);
            }
            int pos = (int)CompX.Load32bitU(_MF_LCDATA.km, _MF_LCDATA.kn + 2, 4) - 1;
            int len = (int)CompX.Load32bitU(_MF_LCDATA.km, _MF_LCDATA.kn + 6, 4);
            for( int i = pos; i < pos + len; i++ ) {
                int a = i < left.Length ? left[i] : 32;
                int b = i < right.Length ? right[i] : 32;
                if( a != b ) return a < b ? -1 : 1;
            }
            return 0;
        }
        /// <summary>
        /// The value of ON field number f of a record: ZD (zoned, sign in the last byte), PD
        /// (packed), BI (unsigned binary), FI (signed binary), FS (free-form signed text). valid is
        /// false when the bytes are not a number of that format or lie past the record's end.
        /// </summary>
        [SpecialName]
        private decimal _MF_VALUE(byte[] record, ref _MF_LCTYPE_1 _MF_LCDATA, int f, out bool valid) {
            int field = _MF_LCDATA.kn + 2 + f * 10;
            int pos = (int)CompX.Load32bitU(_MF_LCDATA.km, field, 4) - 1;
            int len = (int)CompX.Load32bitU(_MF_LCDATA.km, field + 4, 4);
            string format = Encoding.ASCII.GetString(_MF_LCDATA.km, field + 8, 2);
            valid = false;
            if( pos + len > record.Length ) return 0;
            decimal value = 0;
            switch( format ) {
                case "ZD":
                    for( int i = 0; i < len; i++ ) {
                        int zone = record[pos + i] >> 4, digit = record[pos + i] & 15;
                        if( digit > 9 ) return 0;
                        bool last = i == len - 1;
                        if( zone != 3 && zone != 15 && !(last && (zone == 7 || zone == 12 || zone == 13)) ) return 0;
                        value = value * 10 + digit;
                        if( last && (zone == 7 || zone == 13) ) value = -value;
                    }
                    break;
                case "PD":
                    for( int i = 0; i < len; i++ ) {
                        int high = record[pos + i] >> 4, low = record[pos + i] & 15;
                        if( high > 9 ) return 0;
                        value = value * 10 + high;
                        if( i < len - 1 ) {
                            if( low > 9 ) return 0;
                            value = value * 10 + low;
                        } else {
                            if( low < 10 ) return 0;
                            if( low == 11 || low == 13 ) value = -value;
                        }
                    }
                    break;
                case "BI":
                case "FI":
                    for( int i = 0; i < len; i++ ) value = value * 256 + record[pos + i];
                    if( format == "FI" && len > 0 && record[pos] >= 128 ) value -= (decimal)Math.Pow(2, 8 * len);
                    break;
                case "FS":
                    string text = Encoding.ASCII.GetString(record, pos, len).Trim();
                    long number;
                    if( text.Length == 0 || !long.TryParse(text, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out number) ) return 0;
                    value = number;
                    break;
                default:
                    return 0;
            }
            valid = true;
            return value;
        }
        /// <summary>
        /// ON field number f of a record as LIST shows it: CH as it stands, numbers signed.
        /// </summary>
        [SpecialName]
        private string _MF_SHOW(byte[] record, ref _MF_LCTYPE_1 _MF_LCDATA, int f) {
            int field = _MF_LCDATA.kn + 2 + f * 10;
            int pos = (int)CompX.Load32bitU(_MF_LCDATA.km, field, 4) - 1;
            int len = (int)CompX.Load32bitU(_MF_LCDATA.km, field + 4, 4);
            if( Encoding.ASCII.GetString(_MF_LCDATA.km, field + 8, 2) == "CH" ) {
                byte[] text = new byte[len];
                Alphanumeric.InitBlock(text, 0, 32, len);
                if( pos < record.Length ) Buffer.BlockCopy(record, pos, text, 0, Math.Min(len, record.Length - pos));
                return Encoding.ASCII.GetString(text);
            }
            bool valid;
            decimal value = _MF_VALUE(record, ref _MF_LCDATA, f, out valid);
            return valid ? _MF_SIGNED(value) : new string('*', 16);
        }
        /// <summary>
        /// Writes a line to LIST (area 54144), opened by its first line; gc counts its lines.
        /// </summary>
        [SpecialName]
        private void _MF_LIST(string text, ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( ar[54151] >= 128 ) {
                ij(1, ref _MF_LCDATA);
                if( 50 < ar[54144] ) {
                    throw new COBOLFileHandlingException(ar, 54144);
                }
            }
            _MF_PERFORM_278_138(ref _MF_LCDATA);
            Helper.MoveStringToAlpha(ar, 2192, 2048, text, this);
            CompX.Store32bitU((uint)Math.Min(text.Length, 2048), ar, 54232, 4);
            CompX.Store32bitU(1, ar, 54206, 2);
            ij(243, ref _MF_LCDATA);
            if( 50 < ar[54144] ) {
                throw new COBOLFileHandlingException(ar, 54144);
            }
            gc++;
        }
        /// <summary>
        /// Opens TOOLMSG (area 53496) for output, named by DD_TOOLMSG.
        /// </summary>
        [SpecialName]
        private void _MF_TOOLMSG_OPEN(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_ASSIGN_DD(53496, Encoding.ASCII.GetBytes("TOOLMSG "), 0);
            ig(1, ref _MF_LCDATA);
            if( 50 < ar[53496] ) {
                throw new COBOLFileHandlingException(ar, 53496);
            }
        }
        /// <summary>
        /// Writes a line to TOOLMSG through the print line at 32560 and 278_131. An operator CALLed
        /// on its own opens TOOLMSG here (ib, closed by _MF_DONE) and adds its lines without a new
        /// page; the TOOLIN run's listing starts with one.
        /// </summary>
        [SpecialName]
        private void _MF_MESSAGE(string text) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            byte[] ar = _MF_WSBLOCK;
            if( ar[53503] >= 128 ) {
                _MF_TOOLMSG_OPEN(ref _MF_LCDATA);
                ib = 1;
                _MF_PERFORM_278_52(ref _MF_LCDATA);
            }
            Alphanumeric.InitBlock(ar, 32560, 32, 2048);
            Helper.MoveStringToAlpha(ar, 32560, 2048, text, this);
            CompX.Store32bitU((uint)Math.Min(text.Length, 2048), ar, 53584, 4);
            _MF_PERFORM_278_131(ref _MF_LCDATA);
            _MF_PERFORM_278_52(ref _MF_LCDATA);
        }
        [SpecialName]
        private static string _MF_DIGITS(ulong value) {
            return value.ToString("D15");
        }
        [SpecialName]
        private static string _MF_SIGNED(decimal value) {
            return (value < 0 ? "-" : "+") + Math.Abs(value).ToString("000000000000000");
        }
        /// <summary>
        /// The word at the scan position (up to a blank), and it is passed over.
        /// </summary>
        [SpecialName]
        private string _MF_NEXT_WORD() {
            string word = _MF_PEEK_WORD();
            ft += (uint)word.Length;
            _MF_SKIP_BLANKS();
            return word;
        }
        [SpecialName]
        private string _MF_PEEK_WORD() {
            _MF_SKIP_BLANKS();
            int end = (int)ft;
            while( end < fh && _MF_WSBLOCK[8192 + end] != 32 ) end++;
            return Encoding.ASCII.GetString(_MF_WSBLOCK, 8192 + (int)ft, end - (int)ft).ToUpperInvariant();
        }
        [SpecialName]
        private void _MF_SKIP_BLANKS() {
            while( ft < fh && _MF_WSBLOCK[8192 + ft] == 32 ) ft++;
        }
        /// <summary>
        /// True, and passed over, when the statement goes on with the keyword at the scan position.
        /// </summary>
        [SpecialName]
        private bool _MF_KEYWORD(string keyword) {
            _MF_SKIP_BLANKS();
            if( ft + keyword.Length > fh ) return false;
            string text = Encoding.ASCII.GetString(_MF_WSBLOCK, 8192 + (int)ft, keyword.Length).ToUpperInvariant();
            if( text != keyword ) return false;
            ft += (uint)keyword.Length;
            return true;
        }
    }
}
