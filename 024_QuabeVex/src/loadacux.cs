/*
 * Works out a three-byte code at offset 338 and a two-byte number at offset 640 of the caller's
 * record (_MF_LCDATA.awa from offset awb), and keeps that number in dz. The sources are tried in
 * order: an external program through Control.Call when MVSIDE_000022A9 holds, then environment
 * variables, then literal tables. _MF_PERFORM_169_7 produces the code and calls _MF_PERFORM_169_22
 * to get dz, which it uses as an index into a 14-entry table. _MF_PERFORM_169_22 in turn calls
 * _MF_PERFORM_169_25 when its environment variables leave the value blank. All of them share the
 * working-storage array, chiefly the 10-byte scratch field at offset 1992. Each one writes a trace
 * through _MF_PERFORM_169_1 when the trace condition on offsets 200 and 204 holds.
 */
using System;
using QuabeVex.COBOL.Program;
using filehandler = QuabeVex.COBOL.FileHandler;

public partial class a : IObjectControl
{
	#region Methods

	/// <summary>
	/// Fills the 3-byte code at awa[338+awb]. The ef/ei case takes the literal at 2753. The
	/// MVSIDE_000022A9 case maps a status returned by an external call onto one of three literals.
	/// Otherwise the code comes from an environment variable, and a blank or matching value is
	/// swapped for an entry from the table at working-storage offset 1714.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// This is the same array as _MF_WSBLOCK, not a copy, so every write below changes the
		// shared working storage.
		var wsMf_AreaB = _MF_WSBLOCK;
		if (ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			System.Buffer.BlockCopy(_MF_LITBLOCK, 2753, _MF_LCDATA.awa, 338+_MF_LCDATA.awb, 3);
		}
		else
		{
			if (MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
			{
				uidProject_00014D8B = 0X00040000;
				uidRelation_00014DF4 = (UInt32)(0X000020C3);
				Alphanumeric.MoveAlphaToAlphaE (_MF_LITBLOCK, 3993, wsMf_AreaB, 2512, 18, 30);
				// Only element 2 is read back after the call. That is how the callee hands back
				// nValueOption; changes it makes to the other elements are dropped.
				var loc__MF_CallArgs__0 = new object[] { (UInt32)(this.uidProject_00014D8B), (UInt32)(this.uidRelation_00014DF4), (UInt32)(this.nValueOption_00014E5E), (UInt32)(this.nWidth_00014D26) };
				this.ISIGNAL_00014CC0 = (Int32)(Control.Call(0, Helper.MoveAlphaEToString(wsMf_AreaB, 2512, 30, (IObjectControl)this), loc__MF_CallArgs__0, (IObjectControl)this));
				this.nValueOption_00014E5E = (UInt32)(loc__MF_CallArgs__0[2]);
				if (ISIGNAL_00014CC0 == 0)
				{
					// A status outside 0 to 2 writes nothing, so the code field keeps whatever it
					// held before.
					switch ((uint)(nValueOption_00014E5E))
					{
						case 0:
							System.Buffer.BlockCopy(_MF_LITBLOCK, 2753, _MF_LCDATA.awa, 338+_MF_LCDATA.awb, 3);
							break;
						case 1:
							System.Buffer.BlockCopy(_MF_LITBLOCK, 2756, _MF_LCDATA.awa, 338+_MF_LCDATA.awb, 3);
							break;
						case 2:
							System.Buffer.BlockCopy(_MF_LITBLOCK, 2759, _MF_LCDATA.awa, 338+_MF_LCDATA.awb, 3);
							break;
					}

				}
				else
				{
					// A nonzero return from the called program falls back to the same default
					// literal as the ef/ei case.
					System.Buffer.BlockCopy(_MF_LITBLOCK, 2753, _MF_LCDATA.awa, 338+_MF_LCDATA.awb, 3);
				}
			}
			else
			{
				// The variable name is the 7 bytes at 1626. If reading the variable raises an
				// exception, the field is left untouched and the tests below judge its old
				// content.
				EnvVar.SetName (Helper.MoveAlphaEToString(wsMf_AreaB, 1626, 7, (IObjectControl)this), (IObjectControl)this);
				{
					var _MF_tmp_0 = @EnvVar.GetEnvVar ((IObjectControl)this);
					if (!EnvVar.IsOnException ((IObjectControl)this))
					{
						Helper.MoveStringToAlphaE(_MF_LCDATA.awa, 338+_MF_LCDATA.awb, 3, _MF_tmp_0, (IObjectControl)this);
					}
				}

				// A value above a run of the single literal byte at 49 is cleared to byte 64
				// before the equality test below.
				if (Alphanumeric.CompareAlphaToAllAlpha (_MF_LCDATA.awa, 338+_MF_LCDATA.awb, _MF_LITBLOCK, 49, 3, 1) > 0)
				{
					Alphanumeric.InitBlock (_MF_LCDATA.awa, 338+_MF_LCDATA.awb, 64, 3);
				}

				if (Alphanumeric.CompareAlphaToAllAlpha (_MF_LCDATA.awa, 338+_MF_LCDATA.awb, _MF_LITBLOCK, 49, 3, 1) == 0)
				{
					// dz must lie between 1 and 14. Entries are 21 bytes apart and the first 3
					// bytes of each are copied. For example, dz = 3 gives index 2 and offset 1714
					// + 42 = 1756, while dz = 0 or dz = 15 throws COBOLSubscriptOverflowException.
					_MF_PERFORM_169_22 (ref _MF_LCDATA);
					int loc_idx_0 = dz - 1;
					if (loc_idx_0 >= 14 || loc_idx_0 < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					System.Buffer.BlockCopy (wsMf_AreaB, 1714 + loc_idx_0 * 21, _MF_LCDATA.awa, 338+_MF_LCDATA.awb, 3);
				}
				else
				{
					// The literal at 2728 is a second value that triggers the same table lookup.
					if (Alphanumeric.CompareAlphaToAlpha (_MF_LCDATA.awa, 338+_MF_LCDATA.awb, _MF_LITBLOCK, 2728, 3) == 0)
					{
						_MF_PERFORM_169_22 (ref _MF_LCDATA);
						int loc_idx_1 = dz - 1;
						if (loc_idx_1 >= 14 || loc_idx_1 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						System.Buffer.BlockCopy (wsMf_AreaB, 1714 + loc_idx_1 * 21, _MF_LCDATA.awa, 338+_MF_LCDATA.awb, 3);
					}

				}
			}
		}
	}

	/// <summary>
	/// Writes nWidth_00014D26 into 4 bytes at 2864, most significant byte first. It then passes
	/// those bytes and the 260-byte area at 2248 to the CODESET handler and keeps the handler's
	/// result in ea.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	void _MF_PERFORM_169_21(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var wsMf_AreaB = _MF_WSBLOCK;
		UInt32 loc_ui_00000C92 = (UInt32)(nWidth_00014D26);
		byte[] _MF_str39;

		{
			_MF_str39 = wsMf_AreaB;
			int _MF_value39 = (int)loc_ui_00000C92;
			// The shifts store the value big-endian. For example, 0x00000104 becomes the bytes 00
			// 00 01 04 at offsets 2864 to 2867.
			_MF_str39[2864+3] = (byte)(_MF_value39);
			_MF_str39[2864+2] = (byte)(_MF_value39 >>= 8);
			_MF_str39[2864+1] = (byte)(_MF_value39 >>= 8);
			_MF_str39[2864] = (byte)(_MF_value39 >> 8);
		}

		// The handler is loaded on the first call only; later calls reuse the instance cached in
		// _MF_CIPTR_26.
		_MF_CIPTR_26=_MF_CIPTR_26 ?? Control.Load(typeof(filehandler::CODESET).TypeHandle,(IObjectControl)this);
		{
			var tmpOwner = ((filehandler::CODESET)_MF_CIPTR_26);
			ea = tmpOwner._CODESET(ref dv, new Reference(_MF_str39, 2864, 4, 168345603),  new Reference(wsMf_AreaB, 2248, 260, -1207959552));
		}
	}

	/// <summary>
	/// Produces the 10-byte value at 1992. The MVSIDE_000022A9 case gets it from an external call.
	/// Otherwise a 4-byte code is read from an environment variable into 2008 and translated
	/// through a chain of literal comparisons. The ef/ei case returns early and writes nothing
	/// beyond the reset.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	void _MF_PERFORM_169_25(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var wsMf_AreaB = _MF_WSBLOCK;
		// The field is reset on every call: all ten bytes are set to 64, then the literal byte at
		// 4057 goes into the first position.
		Alphanumeric.InitBlock(wsMf_AreaB, 1992, 64, 10);
		wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4057]); 
		if (MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			uidProject_00014D8B = 0X00040000;
			nWidth_00014D26 = (UInt32)(0X00000004);
			uidRelation_00014DF4 = (UInt32)(0X0000206C);
			Alphanumeric.MoveAlphaToAlphaE (_MF_LITBLOCK, 3719, wsMf_AreaB, 2512, 18, 30);
			// Passing a Reference to offset 1992 lets the called program write the result straight
			// into the field. The status it returns goes to cy and is not checked here.
			var loc__MF_CallArgs__1 = new object[] { (UInt32)(this.uidProject_00014D8B), (UInt32)(this.uidRelation_00014DF4), new Reference(wsMf_AreaB, 1992, 10, -1207959552), (UInt32)(this.nWidth_00014D26) };
			this.cy = (Int32)(Control.Call(0, Helper.MoveAlphaEToString(wsMf_AreaB, 2512, 30, (IObjectControl)this), loc__MF_CallArgs__1, (IObjectControl)this));
		}
		else
		{
			if (ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
			{
				// Returning here also skips the code translation and the closing trace, so the
				// field keeps the value set on entry.
				return;
			}

			// Trace condition: the 2 bit of the word at 204 is set and the unsigned word at 200 is
			// zero. The 1000-byte message buffer is filled with byte 64 before the text is copied
			// in.
			if (0 < (Comp5.Load32bitU (wsMf_AreaB, 204, 4) & (System.UInt32)(2)) && 0 >= Comp5.Load32bitU (wsMf_AreaB, 200, 4))
			{
				_MF_LCDATA.awp = 0;
				_MF_LCDATA.awo = 3;
				Alphanumeric.InitBlock (_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
				System.Buffer.BlockCopy(_MF_LITBLOCK, 4058, _MF_LCDATA._MF_LCBLOCK, 0, 9);
				System.Buffer.BlockCopy(wsMf_AreaB, 1641, _MF_LCDATA._MF_LCBLOCK, 0+9, 9);
				_MF_PERFORM_169_1 (ref _MF_LCDATA);
			}

			// The variable name is the 9 bytes at 1641 and its value goes into the 4-byte code at
			// 2008. On an exception the code keeps its earlier content, which the MVSIDE_000022A9
			// path never sets.
			EnvVar.SetName (Helper.MoveAlphaEToString(wsMf_AreaB, 1641, 9, (IObjectControl)this), (IObjectControl)this);
			{
				var _MF_tmp_1 = @EnvVar.GetEnvVar ((IObjectControl)this);
				if (!EnvVar.IsOnException ((IObjectControl)this))
				{
					Helper.MoveStringToAlphaE(wsMf_AreaB, 2008, 4, _MF_tmp_1, (IObjectControl)this);
				}
			}

			if (0 < (Comp5.Load32bitU (wsMf_AreaB, 204, 4) & (System.UInt32)(2)) && 0 >= Comp5.Load32bitU (wsMf_AreaB, 200, 4))
			{
				_MF_LCDATA.awp = 0;
				_MF_LCDATA.awo = 3;
				Alphanumeric.InitBlock (_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
				System.Buffer.BlockCopy(_MF_LITBLOCK, 4067, _MF_LCDATA._MF_LCBLOCK, 0, 5);
				System.Buffer.BlockCopy(wsMf_AreaB, 1641, _MF_LCDATA._MF_LCBLOCK, 0+5, 9);
				System.Buffer.BlockCopy(_MF_LITBLOCK, 4072, _MF_LCDATA._MF_LCBLOCK, 0+14, 2);
				System.Buffer.BlockCopy(wsMf_AreaB, 2008, _MF_LCDATA._MF_LCBLOCK, 0+16, 4);
				_MF_PERFORM_169_1 (ref _MF_LCDATA);
			}

		};
		// Derives a code from the two bytes at 2025 and 2026, read as a big-endian number modulo
		// 10000. For example, bytes 0x01 and 0x02 give 258, stored as four display digits 0258 and
		// copied over the code at 2008.
		if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 1945, 4) == 0)
		{
			Display.Store32bitUUE (checked((UInt32)((((wsMf_AreaB[2025] << 8)+wsMf_AreaB[2026])) % 10000)), wsMf_AreaB, 2048, 4);
			System.Buffer.BlockCopy(wsMf_AreaB, 2048, wsMf_AreaB, 2008, 4);
		}

		// This test stands apart from the chain below, so a later match in the chain can still
		// overwrite its result.
		if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4074, 4) == 0)
		{
			wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4057]); 
		}

		// Each match writes only the first one or two bytes of the field; the remaining bytes keep
		// what the reset or the external call left there. A code that matches nothing leaves the
		// field unchanged.
		if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4078, 4) == 0)
		{
			wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4082]); 
		}
		else
		{
			if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4083, 4) == 0)
			{
				wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4087]); 
			}
			else
			{
				if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4088, 4) == 0)
				{
					System.Buffer.BlockCopy(_MF_LITBLOCK, 4092, wsMf_AreaB, 1992, 2);
				}
				else
				{
					if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4094, 4) == 0)
					{
						wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4098]); 
					}
					else
					{
						if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4099, 4) == 0 || Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4103, 4) == 0)
						{
							wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4107]); 
						}
						else
						{
							if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4108, 4) == 0)
							{
								wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4112]); 
							}
							else
							{
								if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4113, 4) == 0)
								{
									wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4117]); 
								}
								else
								{
									if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4118, 4) == 0)
									{
										System.Buffer.BlockCopy(_MF_LITBLOCK, 4122, wsMf_AreaB, 1992, 2);
									}
									else
									{
										if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4124, 4) == 0)
										{
											System.Buffer.BlockCopy(_MF_LITBLOCK, 4128, wsMf_AreaB, 1992, 2);
										}
										else
										{
											if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4130, 4) == 0)
											{
												System.Buffer.BlockCopy(_MF_LITBLOCK, 4134, wsMf_AreaB, 1992, 2);
											}
											else
											{
												if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4136, 4) == 0)
												{
													wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4140]); 
												}
												else
												{
													if (Alphanumeric.CompareAlphaToAlpha (wsMf_AreaB, 2008, _MF_LITBLOCK, 4141, 4) == 0)
													{
														wsMf_AreaB[1992] = (byte)(_MF_LITBLOCK[4145]); 
													}

												}

											}

										}

									}

								}

							}

						}

					}

				}

			}

		};
		// Traces the final 10-byte value after a 19-byte literal label.
		if (0 < (Comp5.Load32bitU (wsMf_AreaB, 204, 4) & (System.UInt32)(2)) && 0 >= Comp5.Load32bitU (wsMf_AreaB, 200, 4))
		{
			_MF_LCDATA.awp = 0;
			_MF_LCDATA.awo = 3;
			Alphanumeric.InitBlock (_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
			System.Buffer.BlockCopy(_MF_LITBLOCK, 4147, _MF_LCDATA._MF_LCBLOCK, 0, 19);
			System.Buffer.BlockCopy(wsMf_AreaB, 1992, _MF_LCDATA._MF_LCBLOCK, 0+19, 10);
			_MF_PERFORM_169_1 (ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// Sets the 2-byte number at awa[640+awb] and dz from an environment-variable value in the
	/// field at 1992. It falls back to a second variable, then to _MF_PERFORM_169_25, and finally
	/// makes the first two bytes numeric.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	void _MF_PERFORM_169_22(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var wsMf_AreaB = _MF_WSBLOCK;
		// The method carries on after this block, and its closing lines set the 2-byte field and
		// dz again from the field at 1992.
		if (ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			System.Buffer.BlockCopy(_MF_LITBLOCK, 4057, wsMf_AreaB, 1992+1, 1);
			wsMf_AreaB[1992] = (byte)(240); 
			System.Buffer.BlockCopy(wsMf_AreaB, 1992, _MF_LCDATA.awa, 640+_MF_LCDATA.awb, 2);
			dz = (Int32)(Display.Load32bitU (_MF_LCDATA.awa, 640+_MF_LCDATA.awb, 2));
		}

		if (0 < (Comp5.Load32bitU (wsMf_AreaB, 204, 4) & (System.UInt32)(2)) && 0 >= Comp5.Load32bitU (wsMf_AreaB, 200, 4))
		{
			_MF_LCDATA.awp = 0;
			_MF_LCDATA.awo = 3;
			Alphanumeric.InitBlock (_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
			System.Buffer.BlockCopy(_MF_LITBLOCK, 4058, _MF_LCDATA._MF_LCBLOCK, 0, 9);
			System.Buffer.BlockCopy(wsMf_AreaB, 1612, _MF_LCDATA._MF_LCBLOCK, 0+9, 7);
			_MF_PERFORM_169_1 (ref _MF_LCDATA);
		}

		// The primary variable name is the 7 bytes at 1612 and its value fills the 10-byte field.
		EnvVar.SetName (Helper.MoveAlphaEToString(wsMf_AreaB, 1612, 7, (IObjectControl)this), (IObjectControl)this);
		{
			var _MF_tmp_2 = @EnvVar.GetEnvVar ((IObjectControl)this);
			if (!EnvVar.IsOnException ((IObjectControl)this))
			{
				Helper.MoveStringToAlphaE(wsMf_AreaB, 1992, 10, _MF_tmp_2, (IObjectControl)this);
			}
		}

		// A first byte below 64 makes the whole field count as blank, so it is refilled with byte
		// 64.
		if ((byte)(wsMf_AreaB[1992]) < 64)
		{
			Alphanumeric.InitBlock (wsMf_AreaB, 1992, 64, 10);
		}

		// The message is built by adding lengths as it goes: a 5-byte label, the 7-byte name, a
		// 3-byte literal, the value trimmed at its first 64 byte, and then a closing byte.
		if (0 < (Comp5.Load32bitU (wsMf_AreaB, 204, 4) & (System.UInt32)(2)) && 0 >= Comp5.Load32bitU (wsMf_AreaB, 200, 4))
		{
			_MF_LCDATA.awp = 0;
			_MF_LCDATA.awo = 3;
			Alphanumeric.InitBlock (_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
			Int32 loc_fx_00000CFB = (Int32)(0);
			Int32 loc_fx_00000CFD = (Int32)(5);
			Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000CFB, _MF_LITBLOCK, 4067, loc_fx_00000CFD);
			loc_fx_00000CFB = (Int32)((int)(loc_fx_00000CFD) + loc_fx_00000CFB);
			loc_fx_00000CFD = (Int32)(7);
			Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000CFB, wsMf_AreaB, 1612, loc_fx_00000CFD);
			loc_fx_00000CFB = (Int32)((int)(loc_fx_00000CFD) + loc_fx_00000CFB);
			loc_fx_00000CFD = (Int32)(3);
			Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000CFB, _MF_LITBLOCK, 4166, loc_fx_00000CFD);
			loc_fx_00000CFB = (Int32)((int)(loc_fx_00000CFD) + loc_fx_00000CFB);
			Int32 loc_fx_00000D40 = (Int32)(0);
			Int32 loc_fx_00000D41 = (Int32)(0);
			// The loop stops at the first 64 byte and the length is one less than the counter. For
			// example, three bytes followed by a 64 give length 3, a first byte of 64 gives 0, and
			// no 64 at all leaves the counter at 11 and gives 10.
			while (loc_fx_00000D41++ < 10)
			{
				if ((byte)(wsMf_AreaB[1992+loc_fx_00000D40+loc_fx_00000D41-1]) == 64)
				{
					break;
				}

			};
			loc_fx_00000CFD = (Int32)(loc_fx_00000D41 - 1);
			Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000CFB, wsMf_AreaB, 1992, loc_fx_00000CFD);
			loc_fx_00000CFB = (Int32)((int)(loc_fx_00000CFD) + loc_fx_00000CFB);
			// At most 25 bytes have been written by this point, so this test against 1000 always
			// passes here.
			if (loc_fx_00000CFB < 1000)
			{
				Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000CFB, _MF_LITBLOCK, 4169, 1);
				loc_fx_00000CFB = (Int32)(1 + loc_fx_00000CFB);
			}

			_MF_PERFORM_169_1 (ref _MF_LCDATA);
		}

		// A blank result triggers the fallback variable, whose name is the 4 bytes at 1608.
		if ((byte)(wsMf_AreaB[1992]) == 64)
		{
			if (0 < (Comp5.Load32bitU (wsMf_AreaB, 204, 4) & (System.UInt32)(2)) && 0 >= Comp5.Load32bitU (wsMf_AreaB, 200, 4))
			{
				_MF_LCDATA.awp = 0;
				_MF_LCDATA.awo = 3;
				Alphanumeric.InitBlock (_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
				System.Buffer.BlockCopy(_MF_LITBLOCK, 4058, _MF_LCDATA._MF_LCBLOCK, 0, 9);
				System.Buffer.BlockCopy(wsMf_AreaB, 1608, _MF_LCDATA._MF_LCBLOCK, 0+9, 4);
				_MF_PERFORM_169_1 (ref _MF_LCDATA);
			}

			EnvVar.SetName (Helper.MoveAlphaEToString(wsMf_AreaB, 1608, 4, (IObjectControl)this), (IObjectControl)this);
			{
				var _MF_tmp_3 = @EnvVar.GetEnvVar ((IObjectControl)this);
				if (!EnvVar.IsOnException ((IObjectControl)this))
				{
					Helper.MoveStringToAlphaE(wsMf_AreaB, 1992, 10, _MF_tmp_3, (IObjectControl)this);
				}
			}

			if ((byte)(wsMf_AreaB[1992]) < 64)
			{
				Alphanumeric.InitBlock (wsMf_AreaB, 1992, 64, 10);
			}

			if (0 < (Comp5.Load32bitU (wsMf_AreaB, 204, 4) & (System.UInt32)(2)) && 0 >= Comp5.Load32bitU (wsMf_AreaB, 200, 4))
			{
				_MF_LCDATA.awp = 0;
				_MF_LCDATA.awo = 3;
				Alphanumeric.InitBlock (_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
				Int32 loc_fx_00000D92 = (Int32)(0);
				Int32 loc_fx_00000D94 = (Int32)(5);
				Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000D92, _MF_LITBLOCK, 4067, loc_fx_00000D94);
				loc_fx_00000D92 = (Int32)((int)(loc_fx_00000D94) + loc_fx_00000D92);
				loc_fx_00000D94 = (Int32)(4);
				Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000D92, wsMf_AreaB, 1608, loc_fx_00000D94);
				loc_fx_00000D92 = (Int32)((int)(loc_fx_00000D94) + loc_fx_00000D92);
				loc_fx_00000D94 = (Int32)(2);
				Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000D92, _MF_LITBLOCK, 4072, loc_fx_00000D94);
				loc_fx_00000D92 = (Int32)((int)(loc_fx_00000D94) + loc_fx_00000D92);
				loc_fx_00000D94 = (Int32)(10);
				Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000D92, wsMf_AreaB, 1992, loc_fx_00000D94);
				_MF_PERFORM_169_1 (ref _MF_LCDATA);
			}

			// If both variables leave the field blank, _MF_PERFORM_169_25 supplies the value.
			if ((byte)(wsMf_AreaB[1992]) == 64)
			{
				_MF_PERFORM_169_25 (ref _MF_LCDATA);
			}

			// When the field equals the 7-byte literal at 4170, the fallback variable is read
			// again. _MF_PERFORM_169_25 is used if that read leaves a blank value or the literal
			// at 4177.
			if (Alphanumeric.CompareAlphaToAlphaE (wsMf_AreaB, 1992, _MF_LITBLOCK, 4170, 7, 7) == 0)
			{
				if (0 < (Comp5.Load32bitU (wsMf_AreaB, 204, 4) & (System.UInt32)(2)) && 0 >= Comp5.Load32bitU (wsMf_AreaB, 200, 4))
				{
					_MF_LCDATA.awp = 0;
					_MF_LCDATA.awo = 3;
					Alphanumeric.InitBlock (_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
					System.Buffer.BlockCopy(_MF_LITBLOCK, 4058, _MF_LCDATA._MF_LCBLOCK, 0, 9);
					System.Buffer.BlockCopy(wsMf_AreaB, 1608, _MF_LCDATA._MF_LCBLOCK, 0+9, 4);
					_MF_PERFORM_169_1 (ref _MF_LCDATA);
				}

				EnvVar.SetName (Helper.MoveAlphaEToString(wsMf_AreaB, 1608, 4, (IObjectControl)this), (IObjectControl)this);
				{
					var _MF_tmp_4 = @EnvVar.GetEnvVar ((IObjectControl)this);
					if (!EnvVar.IsOnException ((IObjectControl)this))
					{
						Helper.MoveStringToAlphaE(wsMf_AreaB, 1992, 10, _MF_tmp_4, (IObjectControl)this);
					}
				}

				if (0 < (Comp5.Load32bitU (wsMf_AreaB, 204, 4) & (System.UInt32)(2)) && 0 >= Comp5.Load32bitU (wsMf_AreaB, 200, 4))
				{
					_MF_LCDATA.awp = 0;
					_MF_LCDATA.awo = 3;
					Alphanumeric.InitBlock (_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
					Int32 loc_fx_00000F0E = (Int32)(0);
					Int32 loc_fx_00000F10 = (Int32)(5);
					Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000F0E, _MF_LITBLOCK, 4067, loc_fx_00000F10);
					loc_fx_00000F0E = (Int32)((int)(loc_fx_00000F10) + loc_fx_00000F0E);
					loc_fx_00000F10 = (Int32)(4);
					Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000F0E, wsMf_AreaB, 1608, loc_fx_00000F10);
					loc_fx_00000F0E = (Int32)((int)(loc_fx_00000F10) + loc_fx_00000F0E);
					loc_fx_00000F10 = (Int32)(2);
					Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000F0E, _MF_LITBLOCK, 4072, loc_fx_00000F10);
					loc_fx_00000F0E = (Int32)((int)(loc_fx_00000F10) + loc_fx_00000F0E);
					loc_fx_00000F10 = (Int32)(10);
					Alphanumeric.CopyBlock (_MF_LCDATA._MF_LCBLOCK, 0+loc_fx_00000F0E, wsMf_AreaB, 1992, loc_fx_00000F10);
					_MF_PERFORM_169_1 (ref _MF_LCDATA);
				}

				if ((byte)(wsMf_AreaB[1992]) <= 64 || Alphanumeric.CompareAlphaToAlphaE (wsMf_AreaB, 1992, _MF_LITBLOCK, 4177, 4, 4) == 0)
				{
					_MF_PERFORM_169_25 (ref _MF_LCDATA);
				}

			}

		}

		// A nonnumeric first byte replaces the first two bytes with byte 240 followed by the
		// literal byte at 4057.
		if (!Display.IsNumericAlphaE (wsMf_AreaB, 1992, 1))
		{
			System.Buffer.BlockCopy(_MF_LITBLOCK, 4057, wsMf_AreaB, 1992+1, 1);
			wsMf_AreaB[1992] = (byte)(240); 
		}

		// When only the first byte is numeric, it moves to the second position and byte 240 fills
		// the first. A one-character value therefore ends up right-aligned in two positions.
		if (!Display.IsNumericAlphaE (wsMf_AreaB, 1992+1, 1))
		{
			wsMf_AreaB[1992+1] = (byte)(wsMf_AreaB[1992]); 
			wsMf_AreaB[1992] = (byte)(240); 
		}

		// dz is the display value of these two bytes. _MF_PERFORM_169_7 uses it as a table index
		// and throws unless it is between 1 and 14.
		System.Buffer.BlockCopy(wsMf_AreaB, 1992, _MF_LCDATA.awa, 640+_MF_LCDATA.awb, 2);
		dz = (Int32)(Display.Load32bitU (_MF_LCDATA.awa, 640+_MF_LCDATA.awb, 2));
	}

	#endregion Methods
}
