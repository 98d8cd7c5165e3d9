using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// The main step of io and the modifier steps. The key is a type byte and a code. A modifier key
/// comes back from the type check (14) as type 53 with code 1, 3, 5 or 7 for the flags at 1352,
/// 1353, 1354 and 1355; the main step turns the code into the flag's number at 1317 and the bail
/// check (22) sets a clear flag (25) or clears a set one (4). A type-51 key goes through the
/// shift fold (19) by way of 18.
/// </summary>
public partial class ADISKEY2
{
    [SpecialName]
    private void _MF_INITDAT_00000452(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)0, 1584);
            Alphanumeric.InitBlock(_MF_WSBLOCK, 1584, (byte)0, 216);
            // The file starts closed (128 and over at +7), so a cancel sends no close.
            _MF_WSBLOCK[1584 + 7] = 128;
            initialisedFlag = 0;
            translateFlag = 0;
            passThroughFlag = 0;
            shiftFlag1 = 0;
            shiftFlag2 = 0;
            returnCode = 0;
        }
    }

    [SpecialName]
    private void _MF_PERFORM_1106_0(int _MF_PERFORM_RANGE, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw = _MF_WSBLOCK;
        initialisedFlag = 1;
        returnCode = 0;
        _MF_PERFORM_1106_14(ref _MF_LCDATA);
        byte type = _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex];
        byte code = _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex + 1];
        if (type == 53 && code >= 1 && code <= 7 && (code & 1) == 1)
        {
            pw[1317] = (byte)((code + 1) / 2);
            _MF_PERFORM_1106_22(ref _MF_LCDATA);
        }
    }

    [SpecialName]
    private void _MF_PERFORM_1106_18(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_PERFORM_1106_19(ref _MF_LCDATA);
    }

    [SpecialName]
    private void _MF_PERFORM_1106_25(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw = _MF_WSBLOCK;
        pw[1352 + pw[1317] - 1] = 1;
        CompX.Store16bit((short)pw[1317], pw, 1314);
        _MF_PERFORM_1106_2(ref _MF_LCDATA);
    }

    [SpecialName]
    private void _MF_PERFORM_1106_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw = _MF_WSBLOCK;
        pw[1352 + pw[1317] - 1] = 0;
        CompX.Store16bit((short)pw[1317], pw, 1314);
        _MF_PERFORM_1106_3(ref _MF_LCDATA);
    }

    static ADISKEY2()
    {
        // Offset 26 is the low-value that the flags at 1352 are compared with (all clear).
        _MF_LITBLOCK = new byte[27];
    }
}
