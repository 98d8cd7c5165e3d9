using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.AcceptDisplay
{

/// <summary>
/// The set-up, the key-file step and the record step of run_key. Every function hands the screen
/// size back in the caller's screen area (lines, then columns); function 0 also reads the key
/// file through the FCD at 4184 (each record's first character becomes a separator, in both
/// cases) and then redraws the screen.
/// </summary>
public partial class ADISKEY
{
    [SpecialName]
    private void _MF_INITDAT_00000452(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 4184);
            Alphanumeric.InitBlock(_MF_WSBLOCK, 4184, (byte)0, 216);
            // The file starts closed (128 and over at +7), so a cancel sends no close.
            _MF_WSBLOCK[4184 + 7] = 128;
            ADIS_KEY_KEY_HIT_00001018 = 0;
            ADIS_KEY_KEY_FROM_VENDOR_0000101A = 0;
            ADIS_KEY_VIRTUAL_0000101E = 0;
            RET_0_00001020 = 0;
        }
    }

    [SpecialName]
    private void _MF_PERFORM_1106_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_PERFORM_1106_14(ref _MF_LCDATA);
        _MF_LCDATA.FILLER_1_00001025_Bytes[_MF_LCDATA.FILLER_1_00001025_Index] = ADIS_KEY_KEY_HIT_00001018;
        _MF_LCDATA.FILLER_1_00001025_Bytes[_MF_LCDATA.FILLER_1_00001025_Index + 1] = ADIS_KEY_KEY_FROM_VENDOR_0000101A;
    }

    [SpecialName]
    private void _MF_PERFORM_1106_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        // Open input (250, 0); the records are read only when the open gives status '0', and
        // the screen is then redrawn with the new keys.
        MF_Exit_Statement_8697(0, ref _MF_LCDATA);
        if (_MF_THIS_MEMBER[168] == 48)
        {
            _MF_PERFORM_1106_7(ref _MF_LCDATA);
            MF_Exit_Statement_8697(128, ref _MF_LCDATA);
            _MF_PERFORM_1106_4(ref _MF_LCDATA);
        }
    }

    [SpecialName]
    private void _MF_PERFORM_1106_8(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        _MF_THIS_MEMBER[240] = _MF_THIS_MEMBER[0];
        _MF_LCDATA.FILLER_3_00001046_Bytes[_MF_LCDATA.FILLER_3_00001046_Index + _MF_THIS_MEMBER[240]] = 1;
        // A letter counts in both cases.
        if ((_MF_THIS_MEMBER[240] | 32) >= 97 && (_MF_THIS_MEMBER[240] | 32) <= 122)
        {
            _MF_PERFORM_1106_10(ref _MF_LCDATA);
            _MF_LCDATA.FILLER_3_00001046_Bytes[_MF_LCDATA.FILLER_3_00001046_Index + _MF_THIS_MEMBER[240]] = 1;
        }
    }
}
}
