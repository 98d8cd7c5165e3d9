using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.AcceptDisplay
{

/// <summary>
/// The body of run_emu: it finds the screen (lines and columns go to dyna_screen_pos) and the
/// keyboard (keyboardstatus gets whether a key waits), and screen_status is 0 when the screen
/// answered, else 1.
/// </summary>
public partial class ADISINIT
{
    [SpecialName]
    private void _MF_INITDAT_00000452(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 6320);
            Alphanumeric.InitBlock(_MF_WSBLOCK, 6320, (byte)0, 216);
            // The file starts closed (128 and over at +7), so a cancel sends no close.
            _MF_WSBLOCK[6320 + 7] = 128;
            FILLER_ADISINIT0_WS1_00000152 = 0;
            FILLER_ADISINIT0_WS1_00000154 = 0;
            FILLER_ADISINIT0_WS1_00000155 = 0;
            FILLER_ADISINIT0_WS1_00000156 = 0;
            FILLER_ADISINIT0_WS1_00000157 = 0;
            RET_0_00000004 = 0;
        }
    }

    [SpecialName]
    private bool _MF_PERFORM_1106_6(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] size = new byte[2];
        RET_0_00000004 = QuabeVex.COBOL.Runtime.ScreenAPI.CBL_GET_SCR_SIZE(new Reference(size, 0, 1, 167886848), new Reference(size, 1, 1, 167886848));
        FILLER_ADISINIT0_WS1_00000154 = size[0];
        FILLER_ADISINIT0_WS1_00000155 = size[1];
        _MF_LCDATA.FILLER_3_00000194_Bytes[_MF_LCDATA.FILLER_3_00000194_Index] = FILLER_ADISINIT0_WS1_00000154;
        _MF_LCDATA.FILLER_3_00000194_Bytes[_MF_LCDATA.FILLER_3_00000194_Index + 1] = FILLER_ADISINIT0_WS1_00000155;
        QuabeVex.COBOL.Runtime.KeyboardAPI.CBL_GET_KBD_STATUS(new Reference(_MF_LCDATA.FILLER_1_0000017A_Bytes, _MF_LCDATA.FILLER_1_0000017A_Index, 1, 167886848));
        FILLER_ADISINIT0_WS1_00000156 = (byte)(RET_0_00000004 == 0 ? 0 : 1);
        _MF_LCDATA.FILLER_2_00000190 = FILLER_ADISINIT0_WS1_00000156;
        return RET_0_00000004 == 0;
    }
}
}
