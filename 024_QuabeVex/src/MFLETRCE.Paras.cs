using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

public partial class MFLETRCE
{
	/// <summary>
	/// Formats one trace record and writes it: converts the 1000-byte text, trims trailing blanks,
	/// builds the header-plus-text line and calls CBL_CTF_TRACE.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		do
		{
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 248, _MF_LITBLOCK, 0, 4);

			// These two 4-byte fields sit past the 1000 text bytes that start at offset 12 of the
			// record.
			Buffer.BlockCopy(_MF_LCDATA.tracmBytes, (_MF_LCDATA.tracmIndex)+(1016), _MF_WSBLOCK, 252, 4);

			Buffer.BlockCopy(_MF_LCDATA.tracmBytes, (_MF_LCDATA.tracmIndex)+(1012), _MF_WSBLOCK, 256, 4);

			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 40, _MF_LITBLOCK, 0, 4);

			Comp5.Store32bit(1, _MF_WSBLOCK, 276);

			// The text is converted in a local copy so the caller's record text is left untouched.
			Buffer.BlockCopy(_MF_LCDATA.tracmBytes, (_MF_LCDATA.tracmIndex)+(12), _MF_LCDATA._MF_LCBLOCK, 1072, 1000);

			mb = 0;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 224, _MF_LITBLOCK, 4, 4);

			this.mc = (_MF_CIPTR_1 == null) ? ((CODESET)(_MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this)))._CODESET(ref mb, new Reference(_MF_WSBLOCK, 224, 4, 168345603), new Reference(_MF_LCDATA._MF_LCBLOCK, 1072, 1000, -1744830464)) : ((CODESET)_MF_CIPTR_1)._CODESET(ref mb, new Reference(_MF_WSBLOCK, 224, 4, 168345603), new Reference(_MF_LCDATA._MF_LCBLOCK, 1072, 1000, -1744830464));

			// Trims trailing spaces and control bytes; stops at length 0 when the text is all
			// blank.
			Comp5.Store32bit(1000, _MF_LCDATA._MF_LCBLOCK, 1064);
			while (!(_MF_LCDATA._MF_LCBLOCK[1072 + (Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4) - 1] > 32 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4) < 1))
			{
				Comp5.Store32bit((Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4) + -1, _MF_LCDATA._MF_LCBLOCK, 1064);
			}
			;

			mb = 0;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 224, _MF_LITBLOCK, 8, 4);

			// The 8-byte name at the start of the caller's record is converted in place.
			this.mc = (_MF_CIPTR_2 == null) ? ((CODESET)(_MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this)))._CODESET(ref mb, new Reference(_MF_WSBLOCK, 224, 4, 168345603), new Reference(_MF_LCDATA.tracmBytes, _MF_LCDATA.tracmIndex, 8, -1744830464)) : ((CODESET)_MF_CIPTR_2)._CODESET(ref mb, new Reference(_MF_WSBLOCK, 224, 4, 168345603), new Reference(_MF_LCDATA.tracmBytes, _MF_LCDATA.tracmIndex, 8, -1744830464));

			// The output line is pre-filled with spaces, so anything not written stays blank.
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 44, 32, 1008);

			Int32 _MF_textLength = (Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4);
			Int32 _MF_ptr = (Int32)(Comp5.Load32bitU(_MF_WSBLOCK, 276, 4) - 1);
			// The pointer starts at 1, so this guard always passes here; it keeps the string build
			// within 1008 bytes.
			if (_MF_ptr < 1008 && _MF_ptr >= 0)
			{
				Int32 _MF_delimited = 0;
				// The name ends at its first space, up to 8 bytes, e.g. "ABC     " gives 3 bytes.
				do
				{
					if (_MF_LCDATA.tracmBytes[_MF_LCDATA.tracmIndex + _MF_delimited] == 32)
					{
						break;
					}
					_MF_delimited++;
				}
				while (_MF_delimited < 8);

				Int32 _MF_count = Math.Min(_MF_delimited, 1008 - _MF_ptr);
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44 + _MF_ptr, _MF_LCDATA.tracmBytes, _MF_LCDATA.tracmIndex, _MF_count);
				_MF_ptr += _MF_count;
				if (_MF_ptr < 1008)
				{
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44 + _MF_ptr, _MF_LITBLOCK, 12, 1);
					_MF_ptr++;
					// The text is truncated to the room left; e.g. at pointer 9 at most 999 bytes
					// fit.
					_MF_count = Math.Min(_MF_textLength, 1008 - _MF_ptr);
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44 + _MF_ptr, _MF_LCDATA._MF_LCBLOCK, 1072, _MF_count);
					_MF_ptr += _MF_count;
				}
				Comp5.Store32bit(_MF_ptr + 1, _MF_WSBLOCK, 276);
			}
			;

			Comp5.Store32bit(Reference.GetPointer32(_MF_LCDATA._MF_LCBLOCK, 44, 0, this), _MF_WSBLOCK, 676);

			Comp5.Store32bit(1, _MF_WSBLOCK, 476);

			// The running sequence number in local storage is incremented and copied into the
			// trace block.
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 40, 4))+1, _MF_LCDATA._MF_LCBLOCK, 40);
			Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 40, _MF_WSBLOCK, 260, 4);

			this.mc = ConsolidatedTracingFacility.CBL_CTF_TRACE(0u, new Reference(_MF_WSBLOCK, 240, 4, 185122819), new Reference(_MF_WSBLOCK, 244, 32, -1744830464));

			// A failed write is only reported on the console; execution continues.
			if(mc != (0))
			{
				ConsoleIO.Write("CBL_CTF_TRACE (rc = ");
				ConsoleIO.Write(mc, 9, 2);
				ConsoleIO.WriteLine(")");
			}
			;
		  }
		while (false);
	}

	[SpecialName]
	private bool _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		// Only records whose flag word at offset 8 equals 1 are traced; all others are skipped
		// silently.
		if(!(Comp5.Load32bitU(_MF_LCDATA.tracmBytes, (_MF_LCDATA.tracmIndex)+(8), 4) == 1))
		{
			return true;
		}
		else
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);

			return true;
		}
		;
	}

	[SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The component name is addressed through a pointer held at offset 20 of the callback
			// message.
			Reference _MF_ref1_16 = Reference.GetReference((int)Comp5.Load32bitU(_MF_LCDATA.messageBytes, (_MF_LCDATA.messageIndex)+(20), 4), 0, this);
			_MF_LCDATA.componentBytes = _MF_ref1_16.Bytes;
			_MF_LCDATA.componentIndex = _MF_ref1_16.Index;

		Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 32);
		while (true)
		{
			Int32 _MF_sub = (Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 32, 4) - 1;
			// The component table holds 17 entries of 10 bytes; an index outside that range raises
			// an overflow exception.
			if (_MF_sub >= 17 || _MF_sub < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			// An entry matching the literal fill character marks the end of the used table.
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 48 + _MF_sub * 10, _MF_LITBLOCK, 13, 10, 1) == 0)
			{
				break;
			}
			// The compare length comes from the message, so names are matched over that many
			// bytes.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 48 + _MF_sub * 10, _MF_LCDATA.componentBytes, _MF_LCDATA.componentIndex, 10, (Int32)Comp5.Load32bitU(_MF_LCDATA.messageBytes, (_MF_LCDATA.messageIndex)+(8), 4)) == 0)
			{
				Buffer.BlockCopy(_MF_LCDATA.messageBytes, (_MF_LCDATA.messageIndex)+(16), _MF_LCDATA._MF_LCBLOCK, 36, 4);

				 _MF_PERFORM_169_1(ref _MF_LCDATA);
				break;
			}
			Comp5.Store32bit((Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 32, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 32);
		}
		;
	}

	[SpecialName]
	private bool _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		// Message length 0 carries a component property change; 1 carries a new trace level;
		// others are ignored.
		switch (_MF_LCDATA.callbackMessageLength)
		{
			case 0:
				_MF_PERFORM_169_2(ref _MF_LCDATA);

				break;
			case 1:
				Buffer.BlockCopy(_MF_LCDATA.messageBytes, (_MF_LCDATA.messageIndex), _MF_WSBLOCK, 232, 4);

				break;
			default:
				break;
		}
		return true;
	}

	/// <summary>
	/// Applies the flag for table entry N: entry 1 sets or clears all bits, and entry N&gt;1
	/// controls bit N-2.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 32, 4) == 1)
		{
			if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 36, 4) != 0)
			{
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(_MF_WSBLOCK, 236, 4)) | -1, _MF_WSBLOCK, 236);
				  // COBOL OR
			}
			else
			{
				Alphanumeric.CopyBlock(_MF_WSBLOCK,236, _MF_LITBLOCK, 0, 4);

			}
			;
		}
		else
		{
			// Bit mask 2^(N-2), e.g. entry 4 gives 4.
			BigDecimal.StoreComp5S((BigDecimal.Exponentiate(BigDecimal.LoadUInt(2), BigDecimal.LoadUInt(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 32, 4)-2))), _MF_LCDATA._MF_LCBLOCK, 1060, 4, 0, 0);
			if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 36, 4) != 0)
			{
				Comp5.Store32bit((Int32)((Comp5.Load32bitU(_MF_WSBLOCK, 236, 4) | Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1060, 4))), _MF_WSBLOCK, 236);
				  // COBOL OR
			}
			else
			{
				Comp5.Store32bit((Int32)((Comp5.Load32bitU(_MF_WSBLOCK, 236, 4) & ~(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1060, 4)))), _MF_WSBLOCK, 236);
				  // COBOL AND
			}
			;
		}
		;
	}

	/// <summary>
	/// One-time set-up: finds the tracer, reads component flags and level, registers the callback
	/// and writes a start-up entry.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		// 'Y' marks set-up as done, so repeated calls return at once.
		if(_MF_WSBLOCK[40] == 89)
		{
			return;
		}
		;

		_MF_WSBLOCK[40] = 89;

		Alphanumeric.CopyBlock(_MF_WSBLOCK,232, _MF_LITBLOCK, 0, 4);

		Alphanumeric.CopyBlock(_MF_WSBLOCK,236, _MF_LITBLOCK, 0, 4);

		Comp5.Store32bit(1073741824, _MF_LCDATA._MF_LCBLOCK, 0);

		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 14, _MF_LCDATA._MF_LCBLOCK, 4, 12, 16);

		this.mc = ConsolidatedTracingFacility.CBL_CTF_TRACER_GET(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 0, 4), new Reference(_MF_LCDATA._MF_LCBLOCK, 4, 16, -1744830464), new Reference(_MF_WSBLOCK, 240, 4, 185122819));

		if(mc != (0))
		{
			// Return code 14 ends set-up quietly, without the console message or stop run; the
			// flag stays 'Y', so set-up is not retried.
			if(14 == (mc))
			{
				return;
			}

			ConsoleIO.Write("CBL_CTF_TRACER_GET (rc = ");
			ConsoleIO.Write(mc, 9, 2);
			ConsoleIO.WriteLine(")");
			Control.StopRun(mc, this);
			return;
		}
		;

		Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 0);

		Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 32);
		while (true)
		{
			Int32 _MF_sub = (Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 32, 4) - 1;
			if (_MF_sub >= 17 || _MF_sub < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 48 + _MF_sub * 10, _MF_LITBLOCK, 13, 10, 1) == 0)
			{
				break;
			}

			this.mc = ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 0, 4), new Reference(_MF_WSBLOCK, 240, 4, 185122819), new Reference(_MF_WSBLOCK, 48 + _MF_sub * 10, 10, -1744830464), Reference.getNull(), new Reference(_MF_LCDATA._MF_LCBLOCK, 36, 4, 185122819));

			// A component whose property cannot be read leaves its flag bit unchanged.
			if(0 == (mc))
			{
				 _MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			;

			Comp5.Store32bit((Int32)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 32, 4))+1, _MF_LCDATA._MF_LCBLOCK, 32);
		}
		;

		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 0, _MF_LITBLOCK, 0, 4);

		this.mc = ConsolidatedTracingFacility.CBL_CTF_TRACER_LEVEL_GET(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 0, 4), new Reference(_MF_WSBLOCK, 240, 4, 185122819), new Reference(_MF_WSBLOCK, 232, 4, 185122819));

		if(mc != (0))
		{
			ConsoleIO.Write("CBL_TRACER_LEVEL_GET (rc = ");
			ConsoleIO.Write(mc, 9, 2);
			ConsoleIO.WriteLine(")");
			Control.StopRun(mc, this);
			return;
		}
		;

		Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 20, 0, 12);
		Buffer.BlockCopy(_MF_WSBLOCK, 240, _MF_LCDATA._MF_LCBLOCK, 24, 4);

		// The tracer invokes le37-trace-call-back whenever levels or properties change.
		Comp5.Store32bit(ProcedurePointer.GetProcedurePointer32Handle("le37-trace-call-back", this), _MF_LCDATA._MF_LCBLOCK, 28);

		this.mc = ConsolidatedTracingFacility.CBL_CTF_TRACER_NOTIFY(0u, new Reference(_MF_LCDATA._MF_LCBLOCK, 20, 12, -1744830464));

		if(mc != (0))
		{
			ConsoleIO.Write("CBL_CTF_TRACER_NOTIFY (rc = ");
			ConsoleIO.Write(mc, 9, 2);
			ConsoleIO.WriteLine(")");
			Control.StopRun(mc, this);
			return;
		}
		;

		Alphanumeric.InitBlock(_MF_WSBLOCK, 244, 0, 32);

		// The trace block points at the three parallel length, type and data arrays of the record
		// descriptor.
		Comp5.Store32bit(Reference.GetPointer32(_MF_WSBLOCK, 276, 0, this), _MF_WSBLOCK, 264);

		Comp5.Store32bit(Reference.GetPointer32(_MF_WSBLOCK, 476, 0, this), _MF_WSBLOCK, 268);

		Comp5.Store32bit(Reference.GetPointer32(_MF_WSBLOCK, 676, 0, this), _MF_WSBLOCK, 272);
		// The start-up entry is written only when at least one component flag bit is set.
		if(Comp5.Load32bitU(_MF_WSBLOCK, 236, 4) > 0)
		{
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1056, _MF_LITBLOCK, 0, 4);

			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1052, _MF_LITBLOCK, 0, 4);

			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1072, 32, 1000);
			Comp5.Store32bit(40, _MF_LCDATA._MF_LCBLOCK, 1064);
			// Trims trailing blanks from the 40-byte field at the start of working storage.
			while (!(_MF_WSBLOCK[(Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4) - 1] > 32 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4) < 1))
			{
				Comp5.Store32bit((Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4) + -1, _MF_LCDATA._MF_LCBLOCK, 1064);
			}
			;
			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 1068);
			// Finds the first '$'; the name starts after it, or at byte 1 when there is none.
			while (!(_MF_WSBLOCK[(Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4) - 1] == 36 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4) > 40))
			{
				Comp5.Store32bit((Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 1068);
			}
			;
			if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4) < 40)
			{
					if(_MF_WSBLOCK[(Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4) - 1] == 36)
					{
						Comp5.Store32bit((Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 1068);
					}
					;
			}
			;

			if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4) < 40 && Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4) > Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4))
			{
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4) - Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4)), _MF_LCDATA._MF_LCBLOCK, 1064);
			}
			else
			{
				Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 1068);
			}
			;

			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 44, 32, 1008);

			Comp5.Store32bit(1, _MF_WSBLOCK, 276);

			Int32 _MF_nameStart = (Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1068, 4) - 1;
			Int32 _MF_nameLength = (Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1064, 4);
			Int32 _MF_ptr = (Int32)(Comp5.Load32bitU(_MF_WSBLOCK, 276, 4) - 1);
			if (_MF_ptr < 1008 && _MF_ptr >= 0)
			{
				Int32 _MF_count = Math.Min(8, 1008 - _MF_ptr);
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44 + _MF_ptr, _MF_LITBLOCK, 26, _MF_count);
				_MF_ptr += _MF_count;
				_MF_count = Math.Min(_MF_nameLength, 1008 - _MF_ptr);
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44 + _MF_ptr, _MF_WSBLOCK, _MF_nameStart, _MF_count);
				_MF_ptr += _MF_count;
				if (_MF_ptr < 1008)
				{
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44 + _MF_ptr, _MF_LITBLOCK, 13, 1);
					_MF_ptr++;
					_MF_count = Math.Min(6, 1008 - _MF_ptr);
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44 + _MF_ptr, _MF_LITBLOCK, 34, _MF_count);
					_MF_ptr += _MF_count;
				}
				Comp5.Store32bit(_MF_ptr + 1, _MF_WSBLOCK, 276);
			}
			;

			Comp5.Store32bit(Reference.GetPointer32(_MF_LCDATA._MF_LCBLOCK, 44, 0, this), _MF_WSBLOCK, 676);

			Comp5.Store32bit(1, _MF_WSBLOCK, 476);

			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 40);
			Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 40, _MF_WSBLOCK, 260, 4);

			this.mc = ConsolidatedTracingFacility.CBL_CTF_TRACE(0u, new Reference(_MF_WSBLOCK, 240, 4, 185122819), new Reference(_MF_WSBLOCK, 244, 32, -1744830464));
		}
		;
	}

	[SpecialName]
	private bool _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		 _MF_PERFORM_169_0(ref _MF_LCDATA);

		// Returns the tracer handle and record descriptor (636 bytes) to the caller.
		Buffer.BlockCopy(_MF_WSBLOCK, 240, _MF_LCDATA.callbackBytes, _MF_LCDATA.callbackIndex, 636);

		// Returns the level and flag words as 8 bytes.
		Buffer.BlockCopy(_MF_WSBLOCK, 232, _MF_LCDATA.optionsBytes, _MF_LCDATA.optionsIndex, 8);

		return true;
	}

	/// <summary>
	/// True when the last conversion left the status byte at 0.
	/// </summary>
	[SpecialName]
	private bool EBC2ASC_0000CA34()
	{
		return 0 == mb;
	}

	[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		// Working storage is initialised only once per instance or after _MF_CANCEL.
		if(_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;

			Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 888);

			Alphanumeric.CopyBlock(_MF_WSBLOCK,0, _MF_LITBLOCK, 40, 40);

			_MF_WSBLOCK[40] = 78;
			Alphanumeric.CopyBlock(_MF_WSBLOCK,48, _MF_LITBLOCK, 80, 170);

			 mb = 1;
			Alphanumeric.CopyBlock(_MF_WSBLOCK,224, _MF_LITBLOCK, 250, 4);

			Alphanumeric.InitBlock(_MF_WSBLOCK, 236, 0, 4);

			 mc = 0;
		}
		;

		// Runs on every entry because local storage is freshly allocated each call.
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,2527, _MF_LITBLOCK, 254, 16);

	}
}
