/// <summary>
/// ControlCheckProgram's check (_MF_PERFORM_9547_4) and its literal pool. What stands fixes the
/// table the check reads (the first-time setup in ControlCheckProgram.TableSetUp.cs): from working
/// storage 920, 86 code entries of 4 bytes (COMP-5), each the 1-based byte offset of a list in the
/// words from 168, or spaces for a code with no list; the lists are words ended by a 0 word and share
/// their tails (entries 40, 45 and 52 point into one list). The walk below is that reading:
/// ProcessPair takes the code in firstValue and a position in its list (0 = the first word) in
/// secondValue, and gives back the word at that position in firstValue (250-255 included, as they
/// stand) and the next position in secondValue; at the end of the list, for a code with no list or
/// beyond the 86, firstValue is 0 and secondValue stays. The native checker that calls it is not in
/// the repo, so what the codes and words stand for is not known.
/// The literal pool: the setup copies a 7-byte text (4) and nine 12-byte names (11, 23, ... 107) of
/// the ten flag bits 1-512 at 8-167 from it; those texts stand nowhere in the repo, so the pool holds
/// spaces in their place (nothing the check reads).
/// </summary>
public partial class ControlCheckProgram
{
	private const int CodeTable = 920, CodeCount = 86, ListBase = 168, ListEnd = 920;

	static ControlCheckProgram()
	{
		_MF_LITBLOCK = new byte[119];
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LITBLOCK, 0, (byte)32, 119);
	}

	private void _MF_PERFORM_9547_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		uint code = _MF_LCDATA.FirstValue;
		_MF_LCDATA.FirstValue = 0u;
		if (code >= CodeCount || ws[CodeTable + 4 * (int)code] == 32)
		{
			_MF_LCDATA.ResultCode = 1L;
			return;
		}
		// the last list runs up to the code table without a 0 word: the table ends it
		int at = ListBase + (int)QuabeVex.COBOL.Program.Comp5.Load32bit(ws, CodeTable + 4 * (int)code) - 1;
		for (uint n = 0; n <= _MF_LCDATA.SecondValue; n++, at += 4)
		{
			if (at >= ListEnd || QuabeVex.COBOL.Program.Comp5.Load32bit(ws, at) == 0)
			{
				_MF_LCDATA.ResultCode = 1L;
				return;
			}
		}
		at -= 4;
		_MF_LCDATA.FirstValue = (uint)QuabeVex.COBOL.Program.Comp5.Load32bit(ws, at);
		_MF_LCDATA.SecondValue++;
	}
}
