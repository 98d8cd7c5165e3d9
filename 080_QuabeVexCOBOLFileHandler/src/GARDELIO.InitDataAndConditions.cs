/*
 * Builds and tears down the program's working storage: one shared 66264-byte block split into
 * areas, each filled on first use and refilled after a cancel. Each _MF_INITDAT method checks its
 * own first-time flag and sets it. It then fills its byte range with spaces and overlays zeros,
 * literals copied from _MF_LITBLOCK, and reset scalar fields; area 1 also resets its caller's
 * local block on every call. _MF_CANCEL closes files still listed in engineFcds through MFFH, then
 * clears the flags through _MF_CANCEL2 and _MF_CANCEL3, which cascades to _MF_CANCEL4, so the next
 * init call rebuilds the data. The remaining predicates test single bytes, or compare fields
 * against literals, in that storage or in a caller-supplied buffer.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    [QuabeVex.COBOL.Info.CallableAttribute()]
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 7428, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Sets up area 4, bytes 65920 to 66263. Worked layout: spaces fill all 344 bytes, then
        /// 66008..66081 become zeros, 66082..66133 a 52-byte literal, 66134..66215 zeros and
        /// 66216..66263 a 48-byte literal. That leaves 65920..66007 as spaces, and the last copy
        /// ends at 66264, the block's length.
        /// </summary>
        private void _MF_INITDAT_00122CCA(ref _MF_LCTYPE_4 _MF_LCDATA)
        {
            // Aliases the shared block, so every write below lands in _MF_WSBLOCK itself.
            byte[] _MF_WSSEC = _MF_WSBLOCK;
            // The flag is set before filling and stays set until _MF_CANCEL4 clears it, so later
            // calls skip the block and keep any values stored since.
            if (_MF_FIRST_TIME_4 == 0)
            {
                _MF_FIRST_TIME_4 = 1;
                Alphanumeric.InitBlock(_MF_WSSEC, 65920, (byte)32, 344);
                wp = 0U;
                wq = 0;
                wr = 0;
                ws = 0;
                Alphanumeric.InitBlock(_MF_WSSEC, 66008, (byte)0, 74);
                byte[] _MF_LITSEC;
                Alphanumeric.CopyBlock(_MF_WSSEC, 66082, _MF_LITSEC = _MF_LITBLOCK, 3270, 52);
                Alphanumeric.InitBlock(_MF_WSSEC, 66134, (byte)0, 82);
                Alphanumeric.CopyBlock(_MF_WSSEC, 66216, _MF_LITSEC, 3322, 48);
            }
        }

        /// <summary>
        /// Drops the flag and nothing else; area 4's bytes keep their values until the next init
        /// call overwrites them.
        /// </summary>
        private void _MF_CANCEL4()
        {
            _MF_FIRST_TIME_4 = 0;
        }

        /// <summary>
        /// xd and xe test field up for 0 and 1. Area 3's setup leaves up at 0, so xd holds and xe
        /// fails until up is changed.
        /// </summary>
        private bool xd()
        {
            return 0 == up;
        }

        private bool xe()
        {
            return 1 == up;
        }

        /// <summary>
        /// xf and xg test uq and ur for 1. Both start at 0 after area 3's setup, so each returns
        /// false until set.
        /// </summary>
        private bool xf()
        {
            return 1 == uq;
        }

        private bool xg()
        {
            return 1 == ur;
        }

        /// <summary>
        /// Tests byte 64977, inside area 3. No step of area 3's setup writes there after the space
        /// fill, so it holds 32 and this returns false until something stores 1.
        /// </summary>
        private bool xh()
        {
            return _MF_WSBLOCK[64977] == (byte)1;
        }

        /// <summary>
        /// Sets up area 3, bytes 28928 to 65919: the space fill runs 36992 bytes from 28928 and
        /// stops just where area 4 starts. Later steps overwrite parts of that fill, so the fill
        /// must come first; the literal at 28928 then replaces its first 4 bytes.
        /// </summary>
        private void _MF_INITDAT_000C3FEA(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSSEC = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_3 == 0)
            {
                _MF_FIRST_TIME_3 = 1;
                Alphanumeric.InitBlock(_MF_WSSEC, 28928, (byte)32, 36992);
                byte[] _MF_LITSEC;
                Alphanumeric.CopyBlock(_MF_WSSEC, 28928, _MF_LITSEC = _MF_LITBLOCK, 3370, 4);
                Alphanumeric.CopyBlock(_MF_WSSEC, 28936, _MF_LITSEC, 3374, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 28944, _MF_LITSEC, 3376, 16);
                // InitBlock sets every byte of the span, so the two-byte fields at 28962, 28970
                // and 28974 hold the byte pairs 1 1, 17 17 and 25 25.
                Alphanumeric.InitBlock(_MF_WSSEC, 28962, (byte)1, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 28966, _MF_LITSEC, 3392, 2);
                Alphanumeric.InitBlock(_MF_WSSEC, 28970, (byte)17, 2);
                Alphanumeric.InitBlock(_MF_WSSEC, 28974, (byte)25, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 28976, _MF_LITSEC, 3394, 68);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29050, _MF_LITSEC, 3462, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29054, _MF_LITSEC, 3464, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29058, _MF_LITSEC, 3466, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29062, _MF_LITSEC, 3468, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29066, _MF_LITSEC, 3470, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29070, _MF_LITSEC, 3472, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29074, _MF_LITSEC, 3474, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29078, _MF_LITSEC, 3476, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29082, _MF_LITSEC, 3478, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29086, _MF_LITSEC, 3480, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29090, _MF_LITSEC, 3482, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29094, _MF_LITSEC, 3484, 2);
                Alphanumeric.InitBlock(_MF_WSSEC, 29098, (byte)32, 2);
                Alphanumeric.InitBlock(_MF_WSSEC, 29102, (byte)32, 2);
                Alphanumeric.InitBlock(_MF_WSSEC, 29106, (byte)32, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29110, _MF_LITSEC, 3486, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29114, _MF_LITSEC, 3488, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29120, _MF_LITSEC, 3490, 23);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29144, _MF_LITSEC, 3513, 6);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29152, _MF_LITSEC, 3519, 4);
                // Takes its 2 bytes from literal offset 721, outside the run of literal offsets
                // used by the steps around it.
                Alphanumeric.CopyBlock(_MF_WSSEC, 29160, _MF_LITSEC, 721, 2);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29168, _MF_LITSEC, 3523, 256);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29424, _MF_LITSEC, 3779, 256);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29680, _MF_LITSEC, 4035, 15);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29696, _MF_LITSEC, 4050, 15);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29712, _MF_LITSEC, 4065, 256);
                Alphanumeric.CopyBlock(_MF_WSSEC, 29968, _MF_LITSEC, 4321, 24);
                // Reference fields go to null and numeric ones to zero, so after a cancel and
                // rerun no object from the earlier run stays reachable through them.
                py = null;
                pz = 0;
                qa = null;
                qb = 0;
                qc = null;
                qd = 0;
                qe = null;
                qf = 0;
                qg = null;
                qh = 0;
                qi = null;
                qj = 0;
                qk = null;
                ql = null;
                qm = 0U;
                qn = null;
                qo = null;
                qp = 0U;
                qq = null;
                qr = 0;
                Alphanumeric.CopyBlock(_MF_WSSEC, 29992, _MF_LITSEC, 4345, 20);
                // The work buffer for a record being replaced (295 allocates it, 987 frees it):
                // no pointer (30024) and no size (30032) yet, as 987 leaves them.
                Alphanumeric.InitBlock(_MF_WSSEC, 30024, (byte)0, 12);
                // TO-NEXTBLOCK-NO (37040, as 946 names it): no record read yet lies in more than
                // one slot (884 sets 1 for one that does; 180 frees by 404 then, else by 403).
                _MF_WSSEC[37040] = 0;
                // lock-error-noplockmsg (37043): raised only during 148's lock evaluation.
                _MF_WSSEC[37043] = 0;
                qs = 0;
                qt = 0;
                qu = 0;
                qv = 0;
                qw = 0;
                qx = 0UL;
                qy = 0UL;
                qz = 0UL;
                ra = 0U;
                rb = 0U;
                rc = 0U;
                rd = 0U;
                re = 0U;
                rf = 0U;
                rg = 0U;
                rh = 0;
                // New 12-entry arrays replace any left from an earlier run, so a rerun starts with
                // every entry zero.
                ri = new ulong[12];
                rj = new uint[12];
                Alphanumeric.InitBlock(_MF_WSSEC, 30144, (byte)0, 32);
                rk = 0U;
                Alphanumeric.InitBlock(_MF_WSSEC, 30184, (byte)0, 8);
                rl = 0U;
                rm = 0U;
                rn = 0;
                Alphanumeric.InitBlock(_MF_WSSEC, 30200, (byte)0, 8);
                // The pointer that 80 frees at the end of the data (57.cs): NULL, as its
                // neighbours, and not the spaces the block starts with.
                Alphanumeric.InitBlock(_MF_WSSEC, 30208, (byte)0, 8);
                Alphanumeric.InitBlock(_MF_WSSEC, 30224, (byte)0, 16);
                ro = 0U;
                rp = 0U;
                rq = 0U;
                rr = 0;
                rs = 0;
                rt = 0UL;
                ru = 0UL;
                rv = 0;
                rw = 0U;
                Alphanumeric.InitBlock(_MF_WSSEC, 30240, (byte)0, 8);
                rx = 0U;
                ry = 0;
                Alphanumeric.InitBlock(_MF_WSSEC, 30248, (byte)0, 8);
                rz = 0U;
                DISTRIBUTED_000D78F7 = 0;
                sa = 0;
                sb = 0;
                _MF_WSSEC[30256] = (byte)42;
                sc = 0U;
                sd = 0;
                se = 0;
                sf = 0U;
                sg = 0;
                Alphanumeric.InitBlock(_MF_WSSEC, 34360, (byte)0, 5);
                _MF_WSSEC[34366] = (byte)0;
                Alphanumeric.InitBlock(_MF_WSSEC, 34640, (byte)0, 3);
                // Byte 34648 heads a 648-byte layout built by the steps down to 35295. Area 1
                // builds the same layout at 0..647, with 77 instead of 70 as its first byte.
                _MF_WSSEC[34648] = (byte)70;
                Alphanumeric.InitBlock(_MF_WSSEC, 34656, (byte)0, 288);
                Alphanumeric.CopyBlock(_MF_WSSEC, 34944, _MF_LITSEC, 2711, 80);
                Alphanumeric.CopyBlock(_MF_WSSEC, 35024, _MF_LITSEC, 2791, 10);
                Alphanumeric.CopyBlock(_MF_WSSEC, 35040, _MF_LITSEC, 2801, 14);
                Alphanumeric.CopyBlock(_MF_WSSEC, 35054, _MF_LITSEC, 2815, 17);
                Alphanumeric.CopyBlock(_MF_WSSEC, 35071, _MF_LITSEC, 2832, 4);
                Alphanumeric.CopyBlock(_MF_WSSEC, 35075, _MF_LITSEC, 2836, 3);
                // Bytes 35078..35104 each become 3, then 35105 becomes 2. The literal at 2836 is
                // copied a second time to 35106, and 187 more bytes of 3 follow, up to 35295.
                Alphanumeric.InitBlock(_MF_WSSEC, 35078, (byte)3, 27);
                _MF_WSSEC[35105] = (byte)2;
                Alphanumeric.CopyBlock(_MF_WSSEC, 35106, _MF_LITSEC, 2836, 3);
                Alphanumeric.InitBlock(_MF_WSSEC, 35109, (byte)3, 187);
                sh = 0U;
                si = 0U;
                sj = 0U;
                sk = 0U;
                sl = 0U;
                sm = 0U;
                sn = 0U;
                so = 0U;
                sp = 0U;
                sq = 0U;
                sr = 0U;
                ss = 0U;
                st = 0U;
                su = 0U;
                sv = 0U;
                sw = 0U;
                sx = 0U;
                sy = 0U;
                sz = 0U;
                ta = 0U;
                tb = 0U;
                tc = 0U;
                td = 0;
                te = 0;
                tf = 0;
                tg = 0;
                th = 0;
                ti = 0;
                tj = 0;
                tk = 0;
                tl = 0;
                tm = 0UL;
                tn = 0U;
                to = 0U;
                tp = 0U;
                tq = 0U;
                tr = 0UL;
                ts = 0U;
                tt = 0U;
                tu = 0UL;
                tv = 0UL;
                tw = 0U;
                tx = 0U;
                ty = 0;
                tz = 0;
                ua = 0;
                ub = 0;
                // Zeros 1164 bytes, 35832 through 36995.
                Alphanumeric.InitBlock(_MF_WSSEC, 35832, (byte)0, 1164);
                uc = 0U;
                ud = 0U;
                ue = 0U;
                uf = 0UL;
                ug = 0UL;
                uh = 0;
                ui = 0;
                uj = 0U;
                uk = 0U;
                ul = 0U;
                um = 0;
                un = 0;
                uo = 0;
                up = 0;
                uq = 0;
                ur = 0;
                us = 0U;
                ut = 0;
                uu = 0U;
                uv = 0U;
                uw = 0U;
                ux = 0U;
                uy = 0;
                uz = 0U;
                va = 0U;
                vb = 0U;
                vc = 0U;
                vd = 0U;
                ve = 0U;
                vf = 0;
                vg = 0;
                vh = 0;
                vi = 0UL;
                vj = 0UL;
                vk = 0U;
                vl = 0U;
                vm = 0UL;
                vn = 0U;
                vo = 0;
                vp = 0;
                vq = 0;
                vr = 0UL;
                // vs, vt and vu are rebuilt with 24, 11 and 11 entries on each first setup.
                vs = new ulong[24];
                vt = new ulong[11];
                vu = new byte[11];
                vv = 0UL;
                vw = 0U;
                vx = 0U;
                vy = 0;
                vz = 0U;
                wa = 0U;
                wb = 0U;
                wc = 0;
                wd = 0U;
                we = 0U;
                wf = 0U;
                wg = 0U;
                wh = 0U;
                wi = 0U;
                wj = 0U;
                wk = 0U;
                wl = 0U;
                wm = 0U;
                wn = 0;
                wo = 0U;
            }
        }

        /// <summary>
        /// Cascades to area 4 only when area 3 was set up; if area 3 never ran, area 4's flag is
        /// left as it is.
        /// </summary>
        private void _MF_CANCEL3()
        {
            if (_MF_FIRST_TIME_3 != 0)
            {
                _MF_CANCEL4();
                _MF_FIRST_TIME_3 = 0;
            }
        }

        /// <summary>
        /// xi and xj test byte 694 of area 1 for 1 and 0. Area 1's setup zeros 692..693 and copies
        /// a literal from 695, so 694 keeps the space fill and both return false until 0 or 1 is
        /// stored there.
        /// </summary>
        private bool xi()
        {
            return _MF_WSBLOCK[694] == (byte)1;
        }

        private bool xj()
        {
            return _MF_WSBLOCK[694] == (byte)0;
        }

        /// <summary>
        /// xk and xl compare the 16-byte field at 13136 with literals at 1473 (6 bytes) and 2561
        /// (11 bytes) and hold on equality. Area 1's setup leaves that field as spaces.
        /// </summary>
        private bool xk()
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13136, _MF_LITBLOCK, 1473, 16, 6) == 0;
        }

        private bool xl()
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13136, _MF_LITBLOCK, 2561, 16, 11) == 0;
        }

        /// <summary>
        /// xm and xn test a passed byte for 0 and 1; any other value makes both false.
        /// </summary>
        private bool xm(byte value)
        {
            return 0 == value;
        }

        private bool xn(byte value)
        {
            return 1 == value;
        }

        /// <summary>
        /// xo to xs read the byte at base plus 83 of a caller-supplied buffer and match 0, 1, 2, 4
        /// or 8 exactly. A byte holding two of those bits, such as 3, matches none of them.
        /// </summary>
        private bool xo(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 83] == (byte)0;
        }

        private bool xp(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 83] == (byte)1;
        }

        private bool xq(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 83] == (byte)2;
        }

        private bool xr(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 83] == (byte)4;
        }

        private bool xs(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 83] == (byte)8;
        }

        /// <summary>
        /// xt to xw do the same with the byte at base plus 90 and the values 64, 32, 16 and 4.
        /// </summary>
        private bool xt(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 90] == (byte)64;
        }

        private bool xu(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 90] == (byte)32;
        }

        private bool xv(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 90] == (byte)16;
        }

        private bool xw(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 90] == (byte)4;
        }

        private bool xx(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 143] == (byte)77;
        }

        /// <summary>
        /// xy to ye compare the 4 bytes at base plus 146 with seven different 4-byte literals, and
        /// yf to yi compare the 4 bytes at base plus 160 with four. ye and yi use the same literal
        /// at 652, each at its own offset.
        /// </summary>
        private bool xy(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 146, _MF_LITBLOCK, 774, 4) == 0;
        }

        private bool xz(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 146, _MF_LITBLOCK, 4365, 4) == 0;
        }

        private bool ya(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 146, _MF_LITBLOCK, 4369, 4) == 0;
        }

        private bool yb(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 146, _MF_LITBLOCK, 770, 4) == 0;
        }

        private bool yc(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 146, _MF_LITBLOCK, 4373, 4) == 0;
        }

        private bool yd(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 146, _MF_LITBLOCK, 4377, 4) == 0;
        }

        private bool ye(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 146, _MF_LITBLOCK, 652, 4) == 0;
        }

        private bool yf(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 160, _MF_LITBLOCK, 4381, 4) == 0;
        }

        private bool yg(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 160, _MF_LITBLOCK, 790, 4) == 0;
        }

        private bool yh(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 160, _MF_LITBLOCK, 778, 4) == 0;
        }

        private bool yi(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 160, _MF_LITBLOCK, 652, 4) == 0;
        }

        /// <summary>
        /// yj and yk test the byte at base plus 168 for 69 and 65.
        /// </summary>
        private bool yj(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 168] == (byte)69;
        }

        private bool yk(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 168] == (byte)65;
        }

        /// <summary>
        /// Sets up area 1, bytes 0 to 15471, under _MF_FIRST_TIME_1. Unlike areas 3 and 4, the part
        /// after the flag test resets the caller's local block on every call, first or not.
        /// </summary>
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Another alias of _MF_WSBLOCK, so area 1 shares storage with the other areas and only
            // the offsets keep them apart.
            byte[] _MF_LKSEC = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_LKSEC, 0, (byte)32, 15472);
                ld = null;
                le = null;
                // Overwrites the first byte of the space fill; bytes 1..7 stay spaces.
                _MF_LKSEC[0] = (byte)77;
                Alphanumeric.InitBlock(_MF_LKSEC, 8, (byte)0, 288);
                byte[] _MF_LITSEC;
                // From here to byte 647 the steps repeat area 3's sequence at 34944..35295, offset
                // by 34648 and copying the same literals. Changing one sequence without the other
                // makes the two copies differ.
                Alphanumeric.CopyBlock(_MF_LKSEC, 296, _MF_LITSEC = _MF_LITBLOCK, 2711, 80);
                Alphanumeric.CopyBlock(_MF_LKSEC, 376, _MF_LITSEC, 2791, 10);
                Alphanumeric.CopyBlock(_MF_LKSEC, 392, _MF_LITSEC, 2801, 14);
                Alphanumeric.CopyBlock(_MF_LKSEC, 406, _MF_LITSEC, 2815, 17);
                Alphanumeric.CopyBlock(_MF_LKSEC, 423, _MF_LITSEC, 2832, 4);
                Alphanumeric.CopyBlock(_MF_LKSEC, 427, _MF_LITSEC, 2836, 3);
                Alphanumeric.InitBlock(_MF_LKSEC, 430, (byte)3, 27);
                _MF_LKSEC[457] = (byte)2;
                Alphanumeric.CopyBlock(_MF_LKSEC, 458, _MF_LITSEC, 2836, 3);
                Alphanumeric.InitBlock(_MF_LKSEC, 461, (byte)3, 187);
                lf = 0;
                lg = 0;
                lh = 0;
                li = 0;
                lj = 0;
                lk = 0;
                ll = 0U;
                lm = 0;
                ln = 0;
                lo = 0;
                lp = 0;
                lq = 0;
                lr = (byte)1;
                ls = 0;
                lt = 0;
                lu = 0;
                lv = (byte)1;
                lw = 0;
                lx = 0;
                ly = (byte)255;
                lz = (byte)255;
                ma = (byte)255;
                mb = (byte)255;
                mc = (byte)255;
                md = (byte)255;
                me = (byte)0;
                mf = (byte)0;
                mg = 0U;
                mh = 0;
                Alphanumeric.InitBlock(_MF_LKSEC, 672, (byte)0, 8);
                mi = 0;
                // Three 4-byte native integers at 680, 684 and 688 start at -1, so bytes 680
                // through 691 are all 255.
                Comp5.Store32bit(-1, _MF_LKSEC, 680);
                Comp5.Store32bit(-1, _MF_LKSEC, 684);
                Comp5.Store32bit(-1, _MF_LKSEC, 688);
                Alphanumeric.InitBlock(_MF_LKSEC, 692, (byte)0, 2);
                Alphanumeric.CopyBlock(_MF_LKSEC, 695, _MF_LITSEC, 368, 64);
                Alphanumeric.CopyBlock(_MF_LKSEC, 767, _MF_LITSEC, 432, 6);
                mj = 0;
                mk = 0;
                ml = 0;
                mm = 0;
                mn = 0;
                Alphanumeric.CopyBlock(_MF_LKSEC, 1352, _MF_LITSEC, 4385, 26);
                Alphanumeric.CopyBlock(_MF_LKSEC, 1384, _MF_LITSEC, 4411, 5);
                Alphanumeric.InitBlock(_MF_LKSEC, 1390, (byte)0, 2);
                Alphanumeric.InitBlock(_MF_LKSEC, 1664, (byte)0, 4);
                mo = null;
                mp = 0;
                mq = null;
                mr = 0;
                ms = 0U;
                mt = 0U;
                mu = 0U;
                mv = 0U;
                mw = 0U;
                mx = 0;
                // Clears 8 bytes at five places 35 bytes apart: 2216, 2251, 2286, 2321 and 2356.
                // The do-while stops once the step reaches 175.
                int _MF_NO_11 = 0;
                int _MF_NO_12;
                do
                {
                    Alphanumeric.InitBlock(_MF_LKSEC, 2216 + _MF_NO_11, (byte)0, 8);
                    _MF_NO_12 = _MF_NO_11 + 35;
                    _MF_NO_11 = _MF_NO_12;
                } while (_MF_NO_11 < 175);
                my = 0U;
                _MF_LKSEC[2608] = (byte)0;
                mz = 0;
                na = 0;
                nb = 0U;
                Alphanumeric.InitBlock(_MF_LKSEC, 3478, (byte)0, 2);
                nc = 0;
                nd = 0;
                ne = 0U;
                nf = 0U;
                ng = 0U;
                nh = 0U;
                ni = 0U;
                nj = 0U;
                nk = 0U;
                nl = 0U;
                nm = 0U;
                // A new 1024-entry array, then the do-while sets indexes 0 through 1023 to 0. The
                // body runs before the test, and the test on the next index ends the loop at 1024.
                nn = new int[1024];
                int _MF_NO_13 = 0;
                int _MF_NO_14;
                do
                {
                    nn[_MF_NO_13] = 0;
                    _MF_NO_14 = _MF_NO_13 + 1;
                    _MF_NO_13 = _MF_NO_14;
                } while (_MF_NO_14 < 1024);
                no = 0;
                np = 0U;
                nq = 0;
                Alphanumeric.CopyBlock(_MF_LKSEC, 4032, _MF_LITSEC, 4416, 14);
                nr = 0;
                ns = 0U;
                nt = new byte[260];
                nu = 0U;
                nv = 0U;
                nw = 0;
                Alphanumeric.InitBlock(_MF_LKSEC, 12512, (byte)0, 8);
                Alphanumeric.CopyBlock(_MF_LKSEC, 12520, _MF_LITSEC, 4430, 16);
                Alphanumeric.CopyBlock(_MF_LKSEC, 12536, _MF_LITSEC, 4446, 23);
                Alphanumeric.CopyBlock(_MF_LKSEC, 12560, _MF_LITSEC, 4469, 64);
                Alphanumeric.CopyBlock(_MF_LKSEC, 12624, _MF_LITSEC, 4533, 116);
                Alphanumeric.CopyBlock(_MF_LKSEC, 12744, _MF_LITSEC, 4649, 128);
                Alphanumeric.CopyBlock(_MF_LKSEC, 12872, _MF_LITSEC, 4777, 8);
                // These copies run back to back: 12880 plus 256 ends at 13136. That leaves the 16
                // bytes read by xk and xl, up to 13151, as spaces before the next copy at 13152.
                Alphanumeric.CopyBlock(_MF_LKSEC, 12880, _MF_LITSEC, 4785, 256);
                Alphanumeric.CopyBlock(_MF_LKSEC, 13152, _MF_LITSEC, 5041, 51);
                Alphanumeric.CopyBlock(_MF_LKSEC, 13208, _MF_LITSEC, 5092, 108);
                Alphanumeric.CopyBlock(_MF_LKSEC, 13320, _MF_LITSEC, 5200, 16);
                Alphanumeric.CopyBlock(_MF_LKSEC, 13384, _MF_LITSEC, 5216, 3);
                nx = 0;
                ny = 0;
                nz = 0;
                I_0002A7C7 = 0;
                Alphanumeric.CopyBlock(_MF_LKSEC, 13716, _MF_LITSEC, 5219, 2);
                Alphanumeric.InitBlock(_MF_LKSEC, 15464, (byte)0, 4);
            }
            // Runs on every call, outside the flag test, so the caller's local fields and these
            // parts of its _MF_LCBLOCK are reset each time this area is entered.
            _MF_LCDATA.ame = 0U;
            _MF_LCDATA.amf = 0;
            _MF_LCDATA.amh = 0;
            _MF_LCDATA._MF_LCBLOCK[13360] = (byte)32;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 13368, _MF_LITBLOCK, 5221, 8);
            // Copies the same 4-byte literal at 3519 that area 3 places at 29152.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 13376, _MF_LITBLOCK, 3519, 4);
            // Spaces fill 13384 through 13511, followed by a 6-byte literal at 13512 and two
            // 2-byte zero fields.
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 13384, (byte)32, 128);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 13512, _MF_LITBLOCK, 5229, 6);
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 13520, (byte)0, 2);
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 13528, (byte)0, 2);
            _MF_LCDATA.amm = 0;
            _MF_LCDATA.amn = 0;
            _MF_LCDATA.amo = 0;
            _MF_LCDATA.amr = 0;
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 14050, (byte)0, 8);
        }

        /// <summary>
        /// Acts only when area 1 was set up. It cancels areas 2 and 3, and area 3 in turn cancels
        /// area 4. All first-time flags then end cleared, so the next call rebuilds everything.
        /// Files still open (FCD open mode not 128) are first closed as a CLOSE request closes
        /// them, so records still in the engine's buffers reach the file. MFFH enters the run
        /// unit again, as the byte-stream calls of the close look up their handles in it.
        /// </summary>
        public void _MF_CANCEL()
        {
            // Runs before the area-1 test, so files are closed even when area 1 was never set up.
            // Iterating the copy from ToArray keeps the loop valid if a close changes engineFcds.
            foreach (Reference fcd in engineFcds.ToArray())
            {
                if (fcd.Bytes[fcd.Index + 7] != 128)
                {
                    MFFH(new Reference(new byte[] { 0xFA, 0x80 }, 0, 2), fcd);
                }
            }
            // Empties the list after the closes, so a second cancel finds no file to close.
            engineFcds.Clear();
            // Area 2 is cancelled before area 3, and the flag for area 1 is cleared last.
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_CANCEL2();
                _MF_CANCEL3();
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Starts with all four first-time flags at 0, so the first init call of each area fills
        /// it. It allocates 66264 bytes, exactly where area 4's last copy ends (66216 plus 48).
        /// </summary>
        public GARDELIO()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_FIRST_TIME_2 = 0;
            _MF_FIRST_TIME_3 = 0;
            _MF_FIRST_TIME_4 = 0;
            _MF_WSBLOCK = new byte[66264];
        }
    }
}
