using QuabeVex.COBOL.Program;

/// <summary>
/// TextManager's missing paragraphs. The class has no entry point in the repo, so nothing reaches
/// these; they are written from the paragraphs beside them: 617 is the file's open flag (the close
/// _14 clears it), 2031 the open mode (_22 sets 2 before _16 opens), 1744 the 9-byte number that
/// _41 blanks the leading zeros of after _23 fills it, and eq/er the blanks before and after it
/// (_7 and _8 set 3/0 and 0/3 before _42). The field the number and blanks go to (1760, 12 bytes)
/// is mine.
/// </summary>
public partial class TextManager
{
	// The file is already open.
	private bool _MF_PERFORM_92380_30(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		return _MF_WSBLOCK[617] != 0;
	}

	// Opens it in I-O mode (_22), and tells whether that worked.
	private bool _MF_PERFORM_92380_31(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_92380_22(ref _MF_LCDATA);
		return _MF_WSBLOCK[617] != 0;
	}

	// Opens the file in the mode at 2031 (the EXTFH open codes 0 input, 1 output, 2 I-O, 3 extend);
	// 617 is set when the status is "0x".
	private void _MF_PERFORM_92380_16(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_CALLFH_F1_00016AB6(_MF_WSBLOCK[2031], ref _MF_LCDATA);
		_MF_WSBLOCK[617] = (byte)(_MF_WSBLOCK[920] == 48 ? 1 : 0);
	}

	// The sequence number as nine digits at 1744.
	private void _MF_PERFORM_92380_23(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		System.Text.Encoding.ASCII.GetBytes((Sequence % 1000000000L).ToString("D9")).CopyTo(_MF_WSBLOCK, 1744);
	}

	// Whether the file is open.
	private bool _MF_PERFORM_92380_24(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		return _MF_WSBLOCK[617] != 0;
	}

	// The number at 1744 with eq blanks before it and er after it, at 1760.
	private void _MF_PERFORM_92380_42(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_92380_41(ref _MF_LCDATA);
		Alphanumeric.InitBlock(_MF_WSBLOCK, 1760, (byte)32, 12);
		Alphanumeric.CopyBlock(_MF_WSBLOCK, 1760 + (int)eq, _MF_WSBLOCK, 1744, 12 - (int)eq - (int)er);
	}
}
