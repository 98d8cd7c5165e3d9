/*
 * Runs request handling for gardeLio through private handlers that all share one byte array,
 * _MF_WSBLOCK, in which each fixed offset holds a selector, flag or status byte. Dispatchers such
 * as _MF_PERFORM_802794_4, _MF_PERFORM_802794_73, _MF_PERFORM_802794_938 and
 * _MF_PERFORM_802794_926 read selector bytes and call one handler per value; smaller methods set a
 * byte and forward, or run a fixed sequence of calls. Many steps call a handler and then branch on
 * byte 35296, so that byte must be read again after each call rather than kept from earlier. The
 * _MF_LCDATA struct is passed by reference down every call, and no method here touches it except
 * to pass it on. Callers must set the selector bytes before entering a dispatcher, because
 * unmatched values either do nothing or go to a default handler.
 */
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Native;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler {
public partial class gardeLio : QuabeVex.COBOL.Program.IObjectControl 
{
#region Internal methods.

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_12(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		// Assigning an array only copies the reference, so every write through this local alias
		// lands in the shared _MF_WSBLOCK that all the other handlers read.
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Byte 34366 is set to 1 here; _MF_PERFORM_802794_13 writes 2 to the same byte, so
		// whichever of the two ran last decides its value.
		_MF_IM_WSBLOCK[34366] = 1;
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_943(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// The only work is to forward to _MF_PERFORM_802794_944, which _MF_PERFORM_802794_932 and
		// _MF_PERFORM_802794_941 also call once byte 65078 is above zero.
		_MF_PERFORM_802794_944(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_938(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Two-level dispatch, with byte 37174 as the outer selector and byte 64969 as the inner
		// one. For example, 37174 = 2 and 64969 = 3 reaches _MF_PERFORM_802794_712.
		// _MF_PERFORM_802794_426 stores 4 and _MF_PERFORM_802794_320 stores 255 in 37174, and
		// neither value matches a case, so after those calls nothing is dispatched here.
		switch (_MF_IM_WSBLOCK[37174])
		{
			case 1:
				// When the outer selector is 1, inner values 0 and 1 share one handler, and any
				// value above 2 does nothing.
				switch (_MF_IM_WSBLOCK[64969])
				{
					case 0:
					case 1:
						_MF_PERFORM_802794_939(ref _MF_LCDATA);
						break;
					case 2:
						_MF_PERFORM_802794_940(ref _MF_LCDATA);
						break;
				}
				break;
			case 2:
				switch (_MF_IM_WSBLOCK[64969])
				{
					case 2:
						_MF_PERFORM_802794_941(ref _MF_LCDATA);
						break;
					case 3:
						_MF_PERFORM_802794_712(ref _MF_LCDATA);
						break;
				}
				break;
			case 3:
				// When the outer selector is 3, every inner value other than 2, including 0 and
				// 255, goes to _MF_PERFORM_802794_943 and from there to _MF_PERFORM_802794_944.
				if (_MF_IM_WSBLOCK[64969] == 2)
				{
					_MF_PERFORM_802794_942(ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_943(ref _MF_LCDATA);
				}
				break;
			case 0:
				if (_MF_IM_WSBLOCK[64969] == 2)
				{
					_MF_PERFORM_802794_906(ref _MF_LCDATA);
				}
				break;
		}
		// Byte 37040 is cleared after whichever branch ran, and also when no case matched, so it
		// is zero every time this method returns normally.
		_MF_IM_WSBLOCK[37040] = 0;
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_932(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// _MF_PERFORM_802794_945 always runs first. Byte 65078 then picks _MF_PERFORM_802794_177
		// when it is zero and _MF_PERFORM_802794_947 otherwise. _MF_PERFORM_802794_952 runs in
		// both cases.
		_MF_PERFORM_802794_945(ref _MF_LCDATA);
		if (_MF_IM_WSBLOCK[65078] == 0)
		{
			_MF_PERFORM_802794_177(ref _MF_LCDATA);
		}
		else
		{
			_MF_PERFORM_802794_947(ref _MF_LCDATA);
		}
		_MF_PERFORM_802794_952(ref _MF_LCDATA);
		// Byte 65078 is read again here, after _MF_PERFORM_802794_177 or _MF_PERFORM_802794_947
		// and _MF_PERFORM_802794_952 have run, so a change those calls make decides whether
		// _MF_PERFORM_802794_944 follows.
		if (_MF_IM_WSBLOCK[65078] > 0)
		_MF_PERFORM_802794_944(ref _MF_LCDATA);	// conditional
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_931(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Only forwards to _MF_PERFORM_802794_941, which _MF_PERFORM_802794_938 also reaches
		// directly when 37174 = 2 and 64969 = 2.
		_MF_PERFORM_802794_941(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_926(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Same selector pair as _MF_PERFORM_802794_938 but with different handlers. Here outer 1
		// with inner 3 reaches _MF_PERFORM_802794_712, which _MF_PERFORM_802794_938 reaches with
		// outer 2 and inner 3. Both methods share the outer-0, inner-2 path to
		// _MF_PERFORM_802794_906.
		switch (_MF_IM_WSBLOCK[37174])
		{
			case 1:
				switch (_MF_IM_WSBLOCK[64969])
				{
					case 0:
					case 1:
						_MF_PERFORM_802794_930(ref _MF_LCDATA);
						break;
					case 2:
						_MF_PERFORM_802794_931(ref _MF_LCDATA);
						break;
					case 3:
						_MF_PERFORM_802794_712(ref _MF_LCDATA);
						break;
				}
				break;
			case 2:
				// With outer selector 2, only inner value 2 does anything; it runs the full
				// _MF_PERFORM_802794_932 sequence.
				if (_MF_IM_WSBLOCK[64969] == 2)
				{
					_MF_PERFORM_802794_932(ref _MF_LCDATA);
				}
				break;
			case 3:
				switch (_MF_IM_WSBLOCK[64969])
				{
					case 0:
					case 1:
						_MF_PERFORM_802794_933(ref _MF_LCDATA);
						break;
					case 2:
						_MF_PERFORM_802794_934(ref _MF_LCDATA);
						break;
					case 3:
						_MF_PERFORM_802794_935(ref _MF_LCDATA);
						break;
				}
				break;
			case 0:
				if (_MF_IM_WSBLOCK[64969] == 2)
				{
					_MF_PERFORM_802794_906(ref _MF_LCDATA);
				}
				break;
		}
		// Clears byte 37040 on every normal return, as _MF_PERFORM_802794_938 does.
		_MF_IM_WSBLOCK[37040] = 0;
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_14(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Each of sa, sc and sd is set to 1 or 0 from one bit of byte 37449 (bit values 4, 2 and
		// 128), so all three are overwritten on every call. For example, 134 (128 + 4 + 2) sets
		// all three to 1, and 6 sets sa and sc to 1 and sd to 0.
		if ((_MF_IM_WSBLOCK[37449] & 4) != 0)
		{
			sa = 1;
		}
		else
		{
			sa = 0;
		}
		if ((_MF_IM_WSBLOCK[37449] & 2) == 2)
		{
			sc = 1;
		}
		else
		{
			sc = 0;
		}
		if ((_MF_IM_WSBLOCK[37449] & 128) == 128)
		{
			sd = 1;
		}
		else
		{
			sd = 0;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_13(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Writes 2 into byte 34366, the byte that _MF_PERFORM_802794_12 sets to 1.
		_MF_IM_WSBLOCK[34366] = 2;
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool _MF_PERFORM_802794_1024(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Runs _MF_PERFORM_802794_0, _MF_PERFORM_802794_10 and _MF_PERFORM_802794_9 in that order
		// and returns true whenever they return normally; no path here returns false.
		_MF_PERFORM_802794_0(ref _MF_LCDATA);
		_MF_PERFORM_802794_10(ref _MF_LCDATA);
		_MF_PERFORM_802794_9(ref _MF_LCDATA);
		return true;
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_690(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Forwards to _MF_PERFORM_802794_703 in the same way as _MF_PERFORM_802794_736. The
		// dispatcher _MF_PERFORM_802794_4 reaches this method for request codes 11 and 12.
		_MF_PERFORM_802794_703(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_4(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Main dispatch on the code in byte 37081. Codes 5 and 9 share one handler, as do 11 and
		// 12, and code 17 also ends in the code-6 handler. Every code without a case, such as 0,
		// 2, 14, 15, 23 to 127 and 130 to 255, goes to _MF_PERFORM_802794_74.
		switch (_MF_IM_WSBLOCK[37081])
		{
			case 5:
			case 9:
				_MF_PERFORM_802794_683(ref _MF_LCDATA);
				break;
			case 6:
				_MF_PERFORM_802794_684(ref _MF_LCDATA);
				break;
			case 3:
				_MF_PERFORM_802794_685(ref _MF_LCDATA);
				break;
			case 4:
				_MF_PERFORM_802794_686(ref _MF_LCDATA);
				break;
			case 7:
				_MF_PERFORM_802794_687(ref _MF_LCDATA);
				break;
			case 10:
				_MF_PERFORM_802794_688(ref _MF_LCDATA);
				break;
			case 17:
				// Code 17 sets bytes 37455 and 37454 before sharing the code-6 handler. 37455
				// later makes _MF_PERFORM_802794_732 call _MF_PERFORM_802794_784 instead of
				// _MF_PERFORM_802794_74.
				_MF_IM_WSBLOCK[37455] = 1;
				_MF_IM_WSBLOCK[37454] = 1;
				_MF_PERFORM_802794_684(ref _MF_LCDATA);
				break;
			case 1:
				_MF_PERFORM_802794_689(ref _MF_LCDATA);
				break;
			case 8:
				_MF_PERFORM_802794_62(ref _MF_LCDATA);
				break;
			case 11:
			case 12:
				_MF_PERFORM_802794_690(ref _MF_LCDATA);
				break;
			case 13:
				_MF_PERFORM_802794_691(ref _MF_LCDATA);
				break;
			case 16:
				_MF_PERFORM_802794_692(ref _MF_LCDATA);
				break;
			case 18:
				_MF_PERFORM_802794_639(ref _MF_LCDATA);
				break;
			case 19:
				_MF_PERFORM_802794_640(ref _MF_LCDATA);
				break;
			case 20:
				_MF_PERFORM_802794_635(ref _MF_LCDATA);
				break;
			case 21:
				_MF_PERFORM_802794_637(ref _MF_LCDATA);
				break;
			case 22:
				_MF_PERFORM_802794_693(ref _MF_LCDATA);
				break;
			case 128:
				// Code 128 goes to its own handler. Code 129 goes to _MF_PERFORM_802794_695, which
				// dispatches again on byte 37079.
				_MF_PERFORM_802794_694(ref _MF_LCDATA);
				break;
			case 129:
				_MF_PERFORM_802794_695(ref _MF_LCDATA);
				break;
			default:
				_MF_PERFORM_802794_74(ref _MF_LCDATA);
				break;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_315(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// _MF_PERFORM_802794_315 and _MF_PERFORM_802794_156 both begin with _MF_PERFORM_802794_279
		// and differ only in the second call.
		_MF_PERFORM_802794_279(ref _MF_LCDATA);
		_MF_PERFORM_802794_286(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_312(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_157(ref _MF_LCDATA);
		// Byte 64549 becomes 5 only for request code 5, and 4 for any other code. Code 9 shares a
		// handler with 5 in _MF_PERFORM_802794_4, but here it gives 4.
		if (_MF_IM_WSBLOCK[37081] == 5)
		{
			_MF_IM_WSBLOCK[64549] = 5;
		}
		else
		{
			_MF_IM_WSBLOCK[64549] = 4;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_306(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_307(ref _MF_LCDATA);
		// The rest runs only when the status byte 35296 holds 48 after _MF_PERFORM_802794_307.
		// Byte 37091 is first reset to 0, so an old value never survives, and it becomes 1 only
		// for request code 9.
		if (_MF_IM_WSBLOCK[35296] == 48)
		{
			_MF_IM_WSBLOCK[37091] = 0;
			if (_MF_IM_WSBLOCK[37081] == 9)
			{
				_MF_IM_WSBLOCK[37091] = 1;
			}
			_MF_PERFORM_802794_322(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_112(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// uh is given this value before _MF_PERFORM_802794_666 runs. This method is the handler
		// that _MF_PERFORM_802794_73 picks for selector value 51.
		uh = 12336;
		_MF_PERFORM_802794_666(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_73(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Dispatch on byte 37079. Values 48 to 51 each have their own handler, 160 has another,
		// and everything else falls to _MF_PERFORM_802794_114. That method can still do nothing,
		// for example for 130 when byte 64971 is zero.
		switch (_MF_IM_WSBLOCK[37079])
		{
			case 48:
				_MF_PERFORM_802794_109(ref _MF_LCDATA);
				break;
			case 49:
				_MF_PERFORM_802794_110(ref _MF_LCDATA);
				break;
			case 50:
				_MF_PERFORM_802794_111(ref _MF_LCDATA);
				break;
			case 51:
				_MF_PERFORM_802794_112(ref _MF_LCDATA);
				break;
			case 160:
				_MF_PERFORM_802794_113(ref _MF_LCDATA);
				break;
			default:
				_MF_PERFORM_802794_114(ref _MF_LCDATA);
				break;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_81(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Sets byte 35740 to 1 before _MF_PERFORM_802794_438. _MF_PERFORM_802794_56 calls the same
		// method with 0 in that byte, so the byte selects its behaviour.
		_MF_IM_WSBLOCK[35740] = 1;
		_MF_PERFORM_802794_438(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_646(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Fixed sequence: _MF_PERFORM_802794_264, _MF_PERFORM_802794_119, _MF_PERFORM_802794_189,
		// then _MF_PERFORM_802794_634.
		_MF_PERFORM_802794_264(ref _MF_LCDATA);
		_MF_PERFORM_802794_119(ref _MF_LCDATA);
		_MF_PERFORM_802794_189(ref _MF_LCDATA);
		_MF_PERFORM_802794_634(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_104(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Nothing happens unless byte 64969 is 2. In that case _MF_PERFORM_802794_634 runs only if
		// bit value 4 of byte 37434 is set, while byte 64987 is set to 1 whatever that bit holds.
		if (_MF_IM_WSBLOCK[64969] == 2)
		{
			if ((_MF_IM_WSBLOCK[37434] & 4) != 0)
			{
				_MF_PERFORM_802794_634(ref _MF_LCDATA);
			}
			_MF_IM_WSBLOCK[64987] = 1;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_370(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// The same call-then-check pattern appears in _MF_PERFORM_802794_302 and
		// _MF_PERFORM_802794_294. A zero status after the first call leads to
		// _MF_PERFORM_802794_327 and then, only if the status has become 48, to the follow-up. Any
		// nonzero status, 48 included, goes to _MF_PERFORM_802794_301 instead.
		_MF_PERFORM_802794_371(ref _MF_LCDATA);
		if (_MF_IM_WSBLOCK[35296] == 0)
		{
			_MF_PERFORM_802794_327(ref _MF_LCDATA);
			if (_MF_IM_WSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_372(ref _MF_LCDATA);
			}
		}
		else
		{
			_MF_PERFORM_802794_301(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_64(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Forwards to _MF_PERFORM_802794_257, which acts only when byte 64555 is at least 2.
		// _MF_PERFORM_802794_691 forwards there as well.
		_MF_PERFORM_802794_257(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_651(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_478(ref _MF_LCDATA);
		// _MF_PERFORM_802794_234 runs only when _MF_PERFORM_802794_478 leaves 48 in the status
		// byte.
		if (_MF_IM_WSBLOCK[35296] == 48)
		{
			_MF_PERFORM_802794_234(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_156(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_279(ref _MF_LCDATA);
		_MF_PERFORM_802794_287(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_126(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Byte 64585 is set to 1 when 64544 is 1 or 3, or when it is 2 and 64545 is nonzero; in
		// any other case it keeps its previous value. For example, 64544 = 2 with 64545 = 0 leaves
		// it unchanged.
		if (_MF_IM_WSBLOCK[64544] == 1 || _MF_IM_WSBLOCK[64544] == 3 || (_MF_IM_WSBLOCK[64544] == 2 && _MF_IM_WSBLOCK[64545] != 0))
		{
			_MF_IM_WSBLOCK[64585] = 1;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_150(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_127(ref _MF_LCDATA);
		
		// All three tests are made after _MF_PERFORM_802794_127 has run. Only a status of 48,
		// together with 64545 = 8 and a nonzero byte 40262, rewrites 64545 from 8 to 1.
		if (_MF_IM_WSBLOCK[35296] == 48 && _MF_IM_WSBLOCK[64545] == 8 && _MF_IM_WSBLOCK[40262] != 0)
		{
			_MF_IM_WSBLOCK[64545] = 1;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_187(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Sets byte 64980 by the first rule that matches: 0 when 64971 is 1 or 64991 is nonzero,
		// then 3 when 37085 is 1, 2 or 3, otherwise 2 whatever 65074 holds. For example, 64971 = 1
		// with 37085 = 2 gives 0. _MF_PERFORM_802794_435 and _MF_PERFORM_802794_458 read this byte
		// later.
		if (_MF_IM_WSBLOCK[64971] == 1 || _MF_IM_WSBLOCK[64991] != 0)
		{
			_MF_IM_WSBLOCK[64980] = 0;
		}
		else
		if (_MF_IM_WSBLOCK[37085] == 1 || _MF_IM_WSBLOCK[37085] == 2 || _MF_IM_WSBLOCK[37085] == 3)
		{
			_MF_IM_WSBLOCK[64980] = 3;
		}
		else
		if (_MF_IM_WSBLOCK[65074] == 0)
		{
			_MF_IM_WSBLOCK[64980] = 2;
		}
		else
		{
			_MF_IM_WSBLOCK[64980] = 2;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_61(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Clearing byte 37085 before _MF_PERFORM_802794_78 means _MF_PERFORM_802794_187 cannot
		// take its value-3 branch until that byte is set again.
		_MF_IM_WSBLOCK[37085] = 0;
		_MF_PERFORM_802794_78(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_400(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Byte 37174 is the outer selector read by _MF_PERFORM_802794_938 and
		// _MF_PERFORM_802794_926; this method stores 2 there before calling
		// _MF_PERFORM_802794_821.
		_MF_IM_WSBLOCK[37174] = 2;
		_MF_PERFORM_802794_821(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_426(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Stores 4 in the outer selector before the same call. Neither _MF_PERFORM_802794_938 nor
		// _MF_PERFORM_802794_926 has a case for 4.
		_MF_IM_WSBLOCK[37174] = 4;
		_MF_PERFORM_802794_821(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_397(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Runs _MF_PERFORM_802794_22 and then _MF_PERFORM_802794_25.
		_MF_PERFORM_802794_22(ref _MF_LCDATA);
		_MF_PERFORM_802794_25(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_302(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Same status pattern as _MF_PERFORM_802794_370, starting with _MF_PERFORM_802794_510
		// instead.
		_MF_PERFORM_802794_510(ref _MF_LCDATA);
		if (_MF_IM_WSBLOCK[35296] == 0)
		{
			_MF_PERFORM_802794_327(ref _MF_LCDATA);
			if (_MF_IM_WSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_372(ref _MF_LCDATA);
			}
		}
		else
		{
			_MF_PERFORM_802794_301(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_114(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Fallback for byte 37079, reached from the defaults of _MF_PERFORM_802794_73 and
		// _MF_PERFORM_802794_695. Values 129 and 130 reach _MF_PERFORM_802794_115 only when byte
		// 64971 is nonzero and otherwise do nothing; every other value goes to
		// _MF_PERFORM_802794_74.
		switch (_MF_IM_WSBLOCK[37079])
		{
			case 129:
			case 130:
				if (_MF_IM_WSBLOCK[64971] != 0)
				{
					_MF_PERFORM_802794_115(ref _MF_LCDATA);
				}
				break;
			default:
				_MF_PERFORM_802794_74(ref _MF_LCDATA);
				break;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_695(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Request code 129 arrives here from _MF_PERFORM_802794_4. Selector 48 has its own
		// handler, and every other value takes the _MF_PERFORM_802794_114 fallback.
		switch (_MF_IM_WSBLOCK[37079])
		{
			case 48:
				_MF_PERFORM_802794_752(ref _MF_LCDATA);
				break;
			default:
				_MF_PERFORM_802794_114(ref _MF_LCDATA);
				break;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_941(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Like _MF_PERFORM_802794_932, this begins with _MF_PERFORM_802794_945, but it then sets
		// bytes 37036 and 37039. It has no zero-case call to _MF_PERFORM_802794_177, and it ends
		// with _MF_PERFORM_802794_953 instead of _MF_PERFORM_802794_952.
		_MF_PERFORM_802794_945(ref _MF_LCDATA);
		_MF_IM_WSBLOCK[37036] = 2;
		_MF_IM_WSBLOCK[37039] = 1;
		if (_MF_IM_WSBLOCK[65078] > 0)
		{
			_MF_PERFORM_802794_947(ref _MF_LCDATA);
		}
		_MF_PERFORM_802794_953(ref _MF_LCDATA);
		// Byte 65078 is tested again after _MF_PERFORM_802794_953, so that call decides whether
		// _MF_PERFORM_802794_944 runs.
		if (_MF_IM_WSBLOCK[65078] > 0)
		_MF_PERFORM_802794_944(ref _MF_LCDATA);	// conditional
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_948(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// ve is set to 1 here; _MF_PERFORM_802794_451 calls _MF_PERFORM_802794_452 only when ve is
		// 2. va receives the largest uint value, with all 32 bits set, before the three calls run.
		ve = 1;
		va = 4294967295U;
		_MF_PERFORM_802794_177(ref _MF_LCDATA);
		_MF_PERFORM_802794_335(ref _MF_LCDATA);
		_MF_PERFORM_802794_402(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_294(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Same status pattern as _MF_PERFORM_802794_370, using _MF_PERFORM_802794_560 first and
		// _MF_PERFORM_802794_564 as the follow-up.
		_MF_PERFORM_802794_560(ref _MF_LCDATA);
		if (_MF_IM_WSBLOCK[35296] == 0)
		{
			_MF_PERFORM_802794_327(ref _MF_LCDATA);
			if (_MF_IM_WSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_564(ref _MF_LCDATA);
			}
		}
		else
		{
			_MF_PERFORM_802794_301(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_293(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_294(ref _MF_LCDATA);
		// Raises a low status by one, up to a limit of 2: 0 becomes 1 and 1 becomes 2. A status of
		// 2 or more, such as 48, stays as it is.
		if (_MF_IM_WSBLOCK[35296] < 2)
		{
			_MF_IM_WSBLOCK[35296] = (byte)((_MF_IM_WSBLOCK[35296] + 1));
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_291(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Fixed sequence: _MF_PERFORM_802794_554, _MF_PERFORM_802794_555, then
		// _MF_PERFORM_802794_559.
		_MF_PERFORM_802794_554(ref _MF_LCDATA);
		_MF_PERFORM_802794_555(ref _MF_LCDATA);
		_MF_PERFORM_802794_559(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_723(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_182(ref _MF_LCDATA);
		// This test reads byte 35298, not the status byte 35296 that the neighbouring methods
		// check.
		if (_MF_IM_WSBLOCK[35298] == 0)
		{
			_MF_PERFORM_802794_893(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_56(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Counterpart of _MF_PERFORM_802794_81: it sets byte 35740 to 0 before the same call to
		// _MF_PERFORM_802794_438.
		_MF_IM_WSBLOCK[35740] = 0;
		_MF_PERFORM_802794_438(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_955(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_127(ref _MF_LCDATA);
		_MF_PERFORM_802794_283(ref _MF_LCDATA);
		// ux is set after _MF_PERFORM_802794_127 and _MF_PERFORM_802794_283 and before
		// _MF_PERFORM_802794_292, which first clears byte 37092 and then calls
		// _MF_PERFORM_802794_455.
		ux = 1;
		_MF_PERFORM_802794_292(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_298(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Byte 64550 is set to 2 here; a later _MF_PERFORM_802794_561 changes a 2 in that byte to
		// 1 before calling _MF_PERFORM_802794_555.
		_MF_IM_WSBLOCK[64550] = 2;
		_MF_PERFORM_802794_461(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_465(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// A zero in byte 65132 is treated as 1, as in _MF_PERFORM_802794_435 and
		// _MF_PERFORM_802794_458, so later readers never see 0 there after this call.
		if (_MF_IM_WSBLOCK[65132] == 0)
		{
			_MF_IM_WSBLOCK[65132] = 1;
		}
		_MF_PERFORM_802794_236(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_451(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_408(ref _MF_LCDATA);
		// The branch is chosen by the status left by _MF_PERFORM_802794_408. With 0,
		// _MF_PERFORM_802794_452 runs only when ve is 2; with 1, _MF_PERFORM_802794_453 runs; any
		// other status does nothing more.
		switch (_MF_IM_WSBLOCK[35296])
		{
			case 0:
				if (2 == ve)
				{
					_MF_PERFORM_802794_452(ref _MF_LCDATA);
				}
				break;
			case 1:
				_MF_PERFORM_802794_453(ref _MF_LCDATA);
				break;
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_561(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		if (_MF_IM_WSBLOCK[64550] == 2)
		{
			_MF_IM_WSBLOCK[64550] = 1;
		}
		_MF_PERFORM_802794_555(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_292(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_IM_WSBLOCK[37092] = 0;
		_MF_PERFORM_802794_455(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_435(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		if (_MF_IM_WSBLOCK[65132] == 0)
		{
			_MF_IM_WSBLOCK[65132] = 1;
		}
		// _MF_PERFORM_802794_235 runs when byte 64980 is 0 or 1, or when it is 2 and byte 65132 is
		// above 1. For example, 64980 = 2 with 65132 originally 0 is raised to 1 above and then
		// skips the call. _MF_PERFORM_802794_236 runs in every case.
		if (_MF_IM_WSBLOCK[64980] <= 1 || (_MF_IM_WSBLOCK[64980] == 2 && _MF_IM_WSBLOCK[65132] > 1))
		{
			_MF_PERFORM_802794_235(ref _MF_LCDATA);
		}
		_MF_PERFORM_802794_236(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_458(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		if (_MF_IM_WSBLOCK[65132] == 0)
		{
			_MF_IM_WSBLOCK[65132] = 1;
		}
		// This rule differs from _MF_PERFORM_802794_435: any 64980 value passes once 65132 is
		// exactly 3. For example, 64980 = 2 with 65132 = 2 calls _MF_PERFORM_802794_235 there but
		// not here, and 64980 = 3 with 65132 = 3 calls it only here.
		if (_MF_IM_WSBLOCK[64980] <= 1 || _MF_IM_WSBLOCK[65132] == 3)
		{
			_MF_PERFORM_802794_235(ref _MF_LCDATA);
		}
		_MF_PERFORM_802794_236(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_939(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// This is the handler _MF_PERFORM_802794_938 picks for outer 1 with inner 0 or 1. It
		// clears bytes 64556 and 64973 and calls nothing else.
		_MF_IM_WSBLOCK[64556] = 0;
		_MF_IM_WSBLOCK[64973] = 0;
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_226(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Fixed sequence: _MF_PERFORM_802794_220, _MF_PERFORM_802794_625, then
		// _MF_PERFORM_802794_76.
		_MF_PERFORM_802794_220(ref _MF_LCDATA);
		_MF_PERFORM_802794_625(ref _MF_LCDATA);
		_MF_PERFORM_802794_76(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_268(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		if (_MF_IM_WSBLOCK[64559] != 0)
		{
			_MF_PERFORM_802794_995(ref _MF_LCDATA);
		}
		// Byte 64559 is tested again after _MF_PERFORM_802794_995. If that call sets it to zero,
		// _MF_PERFORM_802794_998 and _MF_PERFORM_802794_996 are skipped.
		if (_MF_IM_WSBLOCK[64559] != 0)
		{
			_MF_PERFORM_802794_998(ref _MF_LCDATA);
			_MF_PERFORM_802794_996(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_225(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_620(ref _MF_LCDATA);
		// Byte 64979 is read only after _MF_PERFORM_802794_620 has run. Values of 3 or more choose
		// _MF_PERFORM_802794_621, and 0 to 2 choose _MF_PERFORM_802794_622.
		if (_MF_IM_WSBLOCK[64979] >= 3)
		{
			_MF_PERFORM_802794_621(ref _MF_LCDATA);
		}
		else
		{
			_MF_PERFORM_802794_622(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_215(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Sets byte 64988, a different byte from the 64989 that _MF_PERFORM_802794_216 clears.
		_MF_IM_WSBLOCK[64988] = 1;
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_216(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_IM_WSBLOCK[64989] = 0;
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_320(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// 255 matches no case in _MF_PERFORM_802794_938 or _MF_PERFORM_802794_926, so once it is
		// stored those dispatchers do nothing until 37174 is set again. The branches below run
		// only when byte 35548 is zero after _MF_PERFORM_802794_274. Byte 65078 then chooses
		// between a single call and a sequence of three.
		_MF_IM_WSBLOCK[37174] = 255;
		_MF_PERFORM_802794_274(ref _MF_LCDATA);
		if (_MF_IM_WSBLOCK[35548] == 0)
		{
			if (_MF_IM_WSBLOCK[65078] == 0)
			{
				_MF_PERFORM_802794_338(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_299(ref _MF_LCDATA);
				_MF_PERFORM_802794_339(ref _MF_LCDATA);
				_MF_PERFORM_802794_340(ref _MF_LCDATA);
			}
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_360(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Byte 64994 is saved into vx, forced to 1 while _MF_PERFORM_802794_542 runs, and then
		// restored. Any value _MF_PERFORM_802794_542 writes to that byte is therefore replaced
		// once it returns.
		vx = _MF_IM_WSBLOCK[64994];
		_MF_IM_WSBLOCK[64994] = 1;
		_MF_PERFORM_802794_542(ref _MF_LCDATA);
		_MF_IM_WSBLOCK[64994] = vx;
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_257(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// A threshold test: 64555 values 0 and 1 skip _MF_PERFORM_802794_115, and 2 to 255 call
		// it.
		if (_MF_IM_WSBLOCK[64555] >= 2)
		{
			_MF_PERFORM_802794_115(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_691(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_257(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_736(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		_MF_PERFORM_802794_703(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_265(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// On status 48, the bit with value 1 is ORed into byte 37451, leaving its other bits as
		// they were. For example, 6 becomes 7. Any other status leaves the byte untouched.
		if (_MF_IM_WSBLOCK[35296] == 48)
		{
			_MF_IM_WSBLOCK[37451] = (byte)((_MF_IM_WSBLOCK[37451] | 1));
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_757(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// When byte 64969 is zero, 64985 is set to 2 and nothing else happens. Otherwise, bit
		// value 1 of byte 37435 may set 64985 to 1, and that write makes the second half of the
		// test below false.
		if (_MF_IM_WSBLOCK[64969] == 0)
		{
			_MF_IM_WSBLOCK[64985] = 2;
		}
		else
		{
			if ((_MF_IM_WSBLOCK[37435] & 1) != 0)
			{
				_MF_IM_WSBLOCK[64985] = 1;
			}
			// Byte 64579 changes only when 37441 is 11, or when 64539 is nonzero while 64985 is
			// still 0. Bit value 32 of 64584 then gives 2 and takes priority over bit value 64,
			// which gives 1; for example, 96 gives 2. With neither bit set the byte is left as it
			// was.
			if (_MF_IM_WSBLOCK[37441] == 11 || (_MF_IM_WSBLOCK[64539] != 0 && _MF_IM_WSBLOCK[64985] == 0))
			{
				if ((_MF_IM_WSBLOCK[64584] & 32) != 0)
				{
					_MF_IM_WSBLOCK[64579] = 2;
				}
				else
				if ((_MF_IM_WSBLOCK[64584] & 64) != 0)
				{
					_MF_IM_WSBLOCK[64579] = 1;
				}
			}
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_734(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Sets byte 37454 before _MF_PERFORM_802794_784, which is the same byte that request code
		// 17 sets in _MF_PERFORM_802794_4.
		_MF_IM_WSBLOCK[37454] = 1;
		_MF_PERFORM_802794_784(ref _MF_LCDATA);
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_732(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// Byte 37455 is set to 1 by request code 17 in _MF_PERFORM_802794_4. When it is nonzero
		// the call goes to _MF_PERFORM_802794_784, and when it is zero it goes to
		// _MF_PERFORM_802794_74.
		if (_MF_IM_WSBLOCK[37455] == 0)
		{
			_MF_PERFORM_802794_74(ref _MF_LCDATA);
		}
		else
		{
			_MF_PERFORM_802794_784(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// <b>Code Address</b> - Internal method  
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_802794_731(ref QuabeVex.COBOL.FileHandler.gardeLio._MF_LCTYPE_3 _MF_LCDATA) 
	{
		byte[] _MF_IM_WSBLOCK = _MF_WSBLOCK;
		// _MF_PERFORM_802794_788 runs only when byte 64580 is nonzero, while
		// _MF_PERFORM_802794_789 runs on every call.
		if (_MF_IM_WSBLOCK[64580] != 0)
		{
			_MF_PERFORM_802794_788(ref _MF_LCDATA);
		}
		_MF_PERFORM_802794_789(ref _MF_LCDATA);
	}

#endregion
}

} // QuabeVex.COBOL.FileHandler
