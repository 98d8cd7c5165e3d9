/*
 * Holds single-byte option tests, one-time working-storage setup and the binding of shared
 * external areas for quadaro_cmdline. Each test compares the byte at a given offset with one ASCII
 * letter code and returns the result. The initialisation routine space-fills working storage and
 * zeroes the fields mf to mw only on first use. On every call it looks up each named external area
 * and stores the area's array and offset in a pair of local-data fields. _MF_CANCEL clears the
 * first-time flag so that the next call repeats the reset.
 */
using QuabeVex.COBOL.QUADARO.@internal;
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;

    public partial class quadaro_cmdline: QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Byte 121 is ASCII 'y'; IsLowerY2, IsLowerY3 and tx make the same comparison.
        /// </summary>
        [SpecialName]
        private bool IsLowerY1(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 121;
        }

        [SpecialName]
        private bool IsLowerY2(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 121;
        }

        [SpecialName]
        private bool IsLowerY3(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 121;
        }

        /// <summary>
        /// 87 is ASCII 'W'; a lowercase 'w' does not match.
        /// </summary>
        [SpecialName]
        private bool IsUpperW(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 87;
        }

        /// <summary>
        /// Accepts 'y' (121) or 'Y' (89); the second comparison runs only when the first fails.
        /// </summary>
        [SpecialName]
        private bool IsYesAnyCase(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool _MF_RETTEMP = _MF_ADDR[_MF_ADDO] == 121;
            if (!_MF_RETTEMP)
            {
                _MF_RETTEMP = _MF_ADDR[_MF_ADDO] == 89;
            }

            return _MF_RETTEMP;
        }

        /// <summary>
        /// 109 is ASCII 'm'.
        /// </summary>
        [SpecialName]
        private bool IsLowerM(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 109;
        }

        /// <summary>
        /// 74 is ASCII 'J'; IsLowerJ below tests 106, 'j', separately.
        /// </summary>
        [SpecialName]
        private bool IsUpperJ(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 74;
        }

        [SpecialName]
        private bool IsLowerJ(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 106;
        }

        /// <summary>
        /// 80 is ASCII 'P'.
        /// </summary>
        [SpecialName]
        private bool IsUpperP(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 80;
        }

        /// <summary>
        /// 68 is ASCII 'D'.
        /// </summary>
        [SpecialName]
        private bool IsUpperD(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 68;
        }

        /// <summary>
        /// True only for byte 121, the same test as IsLowerY1.
        /// </summary>
        [SpecialName]
        private bool tx(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 121;
        }

        /// <summary>
        /// The first-time block runs once per instance, but the external-area lookups below sit
        /// outside it and run on every call, so the local data always holds current array and
        /// offset pairs.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == (int)(00U + 0))
            {
                _MF_FIRST_TIME_1 = 1;
                // 65 + 6287 = 6352, the whole working-storage block allocated in the constructor.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, (int)(65U + 6287));
                mf = 0;
                mg = 0;
                mh = 0;
                mi = 0;
                mj = 0;
                mk = 0;
                ml = 0;
                mm = 0;
                mo = 0;
                mp = 0;
                mq = 0;
                mr = 0U;
                ms = 0U;
                mt = 0U;
                mu = 0U;
                mv = 0;
                mw = 0;
            }

            // Each area is found by name and length, and its array and offset go into a field
            // pair; MFU-MD-TESTCASE, 31 bytes, lands in bom and bon.
            Reference _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-TESTCASE", 31, this);
            _MF_LCDATA.bom = _MF_ADDR1.Bytes;
            _MF_LCDATA.bon = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-TESTCASE-DESCRIPTION", 128, this);
            _MF_LCDATA.boo = _MF_ADDR1.Bytes;
            _MF_LCDATA.bop = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-TIMEOUT-IN-MS", 4, this);
            _MF_LCDATA.boq = _MF_ADDR1.Bytes;
            _MF_LCDATA.bor = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-TRAITS", 128, this);
            _MF_LCDATA.bos = _MF_ADDR1.Bytes;
            _MF_LCDATA.bot = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-SKIP-TESTCASE-FLAG", 1, this);
            _MF_LCDATA.bou = _MF_ADDR1.Bytes;
            _MF_LCDATA.bov = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-TESTCASE-PRIORITY", 4, this);
            _MF_LCDATA.bow = _MF_ADDR1.Bytes;
            _MF_LCDATA.box = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-DD", 521, this);
            _MF_LCDATA.boy = _MF_ADDR1.Bytes;
            _MF_LCDATA.boz = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-JCL", 273, this);
            _MF_LCDATA.bpa = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpb = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-TESTCASE-OWNER", 128, this);
            _MF_LCDATA.bpc = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpd = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-PP-CONTROLLER", 80, this);
            _MF_LCDATA.bpe = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpf = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-PP-REDIRECTOR", 80, this);
            _MF_LCDATA.bpg = _MF_ADDR1.Bytes;
            _MF_LCDATA.bph = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-EXEC-CONTROLLER", 80, this);
            _MF_LCDATA.bpi = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpj = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-ENABLE-FH-TRANS-FLAG", 1, this);
            _MF_LCDATA.bpk = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpl = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-FAIL-EXPECTED-FLAG", 1, this);
            _MF_LCDATA.bpm = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpn = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-MD-ERROR-EXPECTED-FLAG", 1, this);
            _MF_LCDATA.bpo = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpp = _MF_ADDR1.Index;
            // MFU-INFO-GRP, 8196 bytes, is bound to bpq and bpr.
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-INFO-GRP", 8196, this);
            _MF_LCDATA.bpq = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpr = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-NLS", 6400, this);
            _MF_LCDATA.bps = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpt = _MF_ADDR1.Index;
            // The results area is about 79 MB; quadaro_api_msg looks it up with the same name and
            // length, so both programs address one block.
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
            _MF_LCDATA.bpu = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpv = _MF_ADDR1.Index;
            _MF_ADDR1 = ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
            _MF_LCDATA.bpw = _MF_ADDR1.Bytes;
            _MF_LCDATA.bpx = _MF_ADDR1.Index;
            // Copies 21 bytes from literal-pool offset 3385 into local storage at offset 8192,
            // then clears bre for this call.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 8192, _MF_LITBLOCK, 3385, 21);
            _MF_LCDATA.bre = 0;
            return ;
        }

        /// <summary>
        /// After this, the next call space-fills working storage and zeroes the fields again.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (this._MF_FIRST_TIME_1 != 0)
            {
                this._MF_FIRST_TIME_1 = (int)(00U + 0);
            }

            return ;
        }

        /// <summary>
        /// Array and offset pairs for the external areas run from bom/bon to bpw/bpx, followed by
        /// work fields, the local block and the return slot.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] bom;
            public int bon;
            public byte[] boo;
            public int bop;
            public byte[] boq;
            public int bor;
            public byte[] bos;
            public int bot;
            public byte[] bou;
            public int bov;
            public byte[] bow;
            public int box;
            public byte[] boy;
            public int boz;
            public byte[] bpa;
            public int bpb;
            public byte[] bpc;
            public int bpd;
            public byte[] bpe;
            public int bpf;
            public byte[] bpg;
            public int bph;
            public byte[] bpi;
            public int bpj;
            public byte[] bpk;
            public int bpl;
            public byte[] bpm;
            public int bpn;
            public byte[] bpo;
            public int bpp;
            public byte[] bpq;
            public int bpr;
            public byte[] bps;
            public int bpt;
            public byte[] bpu;
            public int bpv;
            public byte[] bpw;
            public int bpx;
            public byte[] bpy;
            public int bpz;
            public int bqa;
            public byte[] bqb;
            public int bqc;
            public int bqd;
            public int bqe;
            public ulong bqf;
            public byte[] bqg;
            public int bqh;
            public int bqi;
            public byte[] bqj;
            public int bqk;
            public uint bql;
            public uint bqm;
            public uint bqn;
            public uint bqo;
            public uint bqp;
            public uint bqq;
            public uint bqr;
            public int bqs;
            public int bqt;
            public int bqu;
            public int bqv;
            public int bqw;
            public int bqx;
            public int bqy;
            public int bqz;
            public int bra;
            public ulong brb;
            public uint brc;
            public uint brd;
            public byte bre;
            public int brf;
            public int brg;
            public byte[] _MF_LCBLOCK;
            public long _MF_RETTEMP;
        }

        /// <summary>
        /// Allocates 6352 bytes, the same size the first initialisation space-fills.
        /// </summary>
        public quadaro_cmdline()
        {
            this._MF_FIRST_TIME_1 = (int)(00U + 0);
            this._MF_WSBLOCK = new byte[6352];
        }
    }
}
