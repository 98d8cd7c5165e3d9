using QuabeVex.COBOL.Program;
using System.Runtime.CompilerServices;

// The set-up paragraph and literal pool of the four bit services. Each set-up asks CGPIINFO whether
// the caller is an ASCII program (answer 3) and clears the feedback code; no argument check comes
// before the bit work.

public partial class CEESITST
{
    static CEESITST()
    {
        _MF_LITBLOCK = new byte[] {
            0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
            0x00, 0x00, 0x00, 0x00, // 4 a clear bit
            0x00, 0x00, 0x00, 0x01, // 8 the result for a set bit
            0x00                    // 12 the all-zero feedback code
        };
    }

    [SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        parentAsciiFlag = 0;
        workFlag = 2;
        byte[] query = new byte[2];
        Comp5.Store16bit((short)workFlag, query, 0);
        returnCode = ((CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
        workFlag = (ushort)Comp5.Load32bitU(query, 0, 2);
        if (workFlag == 3)
        {
            parentAsciiFlag = 1;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
    }
}

public partial class CEESISHF
{
    static CEESISHF()
    {
        _MF_LITBLOCK = new byte[] {
            0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
            0x00,                   // 4 the all-zero feedback code
            0x7F, 0xFF, 0xFF, 0xFF  // 5 the mask that clears the sign after a right shift
        };
    }

    [SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        parentAsciiFlag = 0;
        workFlag = 2;
        byte[] query = new byte[2];
        Comp5.Store16bit((short)workFlag, query, 0);
        returnCode = ((CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
        workFlag = (ushort)Comp5.Load32bitU(query, 0, 2);
        if (workFlag == 3)
        {
            parentAsciiFlag = 1;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
    }
}

public partial class CEESISET
{
    static CEESISET()
    {
        _MF_LITBLOCK = new byte[] {
            0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
            0x00                    // 4 the all-zero feedback code
        };
    }

    [SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        this.OutCodePage = 0;
        this.MemFirstVal = 2;
        byte[] query = new byte[2];
        Comp5.Store16bit((short)this.MemFirstVal, query, 0);
        this.RETURN_CODE = ((CGPIINFO)(this._MF_CIPTR_2 ?? (this._MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
        this.MemFirstVal = (ushort)Comp5.Load32bitU(query, 0, 2);
        if (this.MemFirstVal == 3)
        {
            this.OutCodePage = 1;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
    }
}

public partial class CEESICLR
{
    static CEESICLR()
    {
        _MF_LITBLOCK = new byte[] {
            0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
            0x00                    // 4 the all-zero feedback code
        };
    }

    [SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        this.OutCodePage = 0;
        this.MemFirstVal = 2;
        byte[] query = new byte[2];
        Comp5.Store16bit((short)this.MemFirstVal, query, 0);
        this.RETURN_CODE = ((CGPIINFO)(this._MF_CIPTR_2 ?? (this._MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
        this.MemFirstVal = (ushort)Comp5.Load32bitU(query, 0, 2);
        if (this.MemFirstVal == 3)
        {
            this.OutCodePage = 1;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
    }
}
