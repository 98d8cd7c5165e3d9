using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

// The set-up paragraph and literal pool of the century-window services. The window lives in the
// shared MF-LE-EXTERNAL block: +642 the years back from today, +644/+646 the year and century of
// its start (display digits). CEEDAYS reads two-digit years through it.

public partial class CEESCEN
{
    static CEESCEN()
    {
        _MF_LITBLOCK = new byte[] {
            0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
            0x4B, 0x6B,             // 4 decimal point and comma (EBCDIC)
            0x00, 0x03,             // 6 severity 3
            0x09, 0xDA,             // 8 2522 CEE2EQ, century start not in 0 to 100
            0xC3, 0xC5, 0xC5,       // 10 facility 'CEE' in EBCDIC
            0x00,                   // 13
            0x00                    // 14 the all-zero feedback code
        };
    }

    /// <summary>Finds whether the caller is an ASCII program, clears the feedback code and checks the century start.</summary>
    [SpecialName]
    private void _MF_PERFORM_169_0(ref CEESCEN._MF_LCTYPE_1 _MF_LCDATA)
    {
        _parentIsAscii = 0;
        _platformQuery = 2;
        byte[] query = new byte[2];
        Comp5.Store16bit((short)_platformQuery, query, 0);
        _returnCode = ((CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
        _platformQuery = (ushort)Comp5.Load32bitU(query, 0, 2);
        if (_platformQuery == 3)
        {
            _parentIsAscii = 1;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
        int centuryStart = LoadBigEndianInt32(_MF_LCDATA._MF_LINK_CenturyStart, _MF_LCDATA._MF_LNKO_CenturyStart);
        if (centuryStart < 0 || centuryStart > 100)
        {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 6, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 8, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 10, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
        }
    }
}

namespace QuabeVex.SEE.LE370.Safe
{
    public partial class CEEQCEN
    {
        static CEEQCEN()
        {
            _MF_LITBLOCK = new byte[] {
                0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
                0x00                    // 4 the all-zero feedback code
            };
        }

        /// <summary>Finds whether the caller is an ASCII program and clears the feedback code.</summary>
        [SpecialName]
        private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            this.LS_CODESETS_SUPPORTED = 0;
            this.LS_CLASS_ID = 2;
            byte[] query = new byte[2];
            Comp5.Store16bit((short)this.LS_CLASS_ID, query, 0);
            this.L_CODESET = ((global::CGPIINFO)(this._MF_CIPTR_2 ?? (this._MF_CIPTR_2 = Control.Load(typeof(global::CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
            this.LS_CLASS_ID = (ushort)Comp5.Load32bitU(query, 0, 2);
            if (this.LS_CLASS_ID == 3)
            {
                this.LS_CODESETS_SUPPORTED = 1;
            }
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
        }
    }
}
