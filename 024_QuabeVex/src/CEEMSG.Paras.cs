using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

// The set-up paragraph of the two message services, and CEEMGET's literal pool. Each set-up asks
// CGPIINFO whether the caller is an ASCII program (answer 3) and clears the feedback code; 169_2
// then gives the fixed feedback code of the pool (CEEMSG's pool is its own).

public partial class CEEMSG
{
    [SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        this.MESSAGE_REF = 0;
        this.MESSAGE_CB = 2;
        byte[] query = new byte[2];
        Comp5.Store16bit((short)this.MESSAGE_CB, query, 0);
        this.MESSAGE_VAL = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
        this.MESSAGE_CB = (ushort)Comp5.Load32bitU(query, 0, 2);
        if (this.MESSAGE_CB == 3)
        {
            this.MESSAGE_REF = 1;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
    }
}

public partial class CEEMGET
{
    static CEEMGET()
    {
        // The feedback code's parts are CEEMSG's (the sibling service that 169_2 mirrors): the
        // service is not available here, severity 4, message 3295 (CEE36V).
        _MF_LITBLOCK = new byte[] {
            0x00, 0x04,             // 0 severity
            0x0C, 0xDF,             // 2 message number
            0xC3, 0xC5, 0xC5,       // 4 facility ID 'CEE' (EBCDIC)
            0x00, 0x00, 0x00, 0x03, // 7 CODESET length of the facility ID
            0x00, 0x00, 0x00, 0x50, // 11 CODESET length of the 80-byte message area
            0x00                    // 15 the all-zero feedback code
        };
    }

    [SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        parentIsAsciiFlag = 0;
        halfwordWork = 2;
        byte[] query = new byte[2];
        Comp5.Store16bit((short)halfwordWork, query, 0);
        returnCode = ((CGPIINFO)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
        halfwordWork = (ushort)Comp5.Load32bitU(query, 0, 2);
        if (halfwordWork == 3)
        {
            parentIsAsciiFlag = 1;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
    }
}
