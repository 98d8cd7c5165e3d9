/*
 * Dispatches one request held as a two-byte code at working-storage offset 37078.
 * _MF_PERFORM_802794_72 compares that code with a long chain of two-byte literals in _MF_LITBLOCK
 * and runs the paragraph, buffer copy or field updates bound to the first match; anything
 * unmatched falls back to the _74 paragraph (paragraphs are named below by their numeric suffix).
 * The other paragraphs set an 8-byte value at 64424 or 35320 and a one-byte state at 64549. They
 * choose their path by byte 64979 (below 3 or not) and by whether byte 64551 lies in 18..21. They
 * share state only through the _MF_WSBLOCK array, _MF_LITBLOCK (which the code here only reads)
 * and the _MF_LCDATA struct passed by reference, so each call sees the fields earlier calls wrote.
 */
using System;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Only the first matching test in the if/else chain acts. Paired codes such as 2606/2907
		/// share one branch, and the eight codes named in the gate are also tested again further
		/// down the chain. The codes outside the gate are 1093, 2915, 2639, 719 and every code
		/// tested after 1214. These reach their branches only while byte 64544 is below 128. With
		/// 64544 at 128 or more they are turned away at the gate.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		private void _MF_PERFORM_802794_72(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Only the reference is copied, so every write through this local lands in
			// this._MF_WSBLOCK, where the called paragraphs see it.
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			
			// A CompareAlphaToAlpha result of 0 counts as a match throughout this method. A code
			// that is none of the eight listed here, arriving while byte 64544 is 128 or more,
			// gets literal 1208 in 35296 and nothing else runs.
			if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 600, 2) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1210, 2) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1214, 2) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1212, 2) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1011, 2) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1216, 2) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1218, 2) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 571, 2) != 0) && _MF_WSBLOCK[64544] >= (byte)128))
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1208, 2);
			}
			else
			{
				// Every request past the gate first gets literal 324 in 35296. A branch whose
				// calls leave 35296 alone therefore returns with that value, and the 1210 case
				// tests for it both before and after its calls.
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				// For 571, _52 runs first. Next, 14 bytes go from the apj buffer at offset apk
				// into the art buffer at aru + 22, and byte 64987 is set to 1. _75 runs only after
				// both, so it sees the copied bytes and the flag.
				if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 571, 2) == 0)
				{
					_MF_PERFORM_802794_52(ref _MF_LCDATA);
					global::System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk, _MF_LCDATA.art, _MF_LCDATA.aru + 22, 14);
					_MF_WSBLOCK[64987] = (byte)1;
					_MF_PERFORM_802794_75(ref _MF_LCDATA);
				}
				else
				{
					// Scratch for the two byte-by-byte decodes in the 1093 branch: temp24 is the
					// source buffer, temp22 the moving index and temp23 the last index to read.
					int   temp22;
					int   temp23;
					byte[]   temp24;
					// For 1093, _52 runs, then 256 bytes flow from art at aru into apj at apk, the
					// opposite direction to 2915. After that, two big-endian numbers are pulled
					// out of the art buffer.
					if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1093, 2) == 0)
					{
						_MF_PERFORM_802794_52(ref _MF_LCDATA);
						global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LCDATA.apj, _MF_LCDATA.apk, 256);
						temp24 = _MF_LCDATA.art;
						temp22 = _MF_LCDATA.aru + 172;
						temp23 = temp22 + 3;
						// Reads the four bytes aru+172..aru+175, most significant first. The first
						// byte seeds the value, and each pass shifts left 8 and adds the next byte
						// until temp22 reaches temp23. Bytes 00 00 01 02 give 0x102 = 258, which
						// goes to 37388 as a 32-bit number.
						uint temp25 = (uint)temp24[temp22];
						do
						{
							temp25 = (temp25 << 8) + temp24[++temp22];
						} while (temp22 != temp23);
						global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)temp25, _MF_WSBLOCK, 37388);
						temp24 = _MF_LCDATA.art;
						temp22 = _MF_LCDATA.aru + 64;
						temp23 = temp22 + 7;
						// The same loop runs over the eight bytes aru+64..aru+71 into a long,
						// which is stored as 64 bits at 37296. For example, bytes 00 00 00 00 00
						// 01 00 00 give 0x10000 = 65536.
						long temp26 = (int)temp24[temp22];
						do
						{
							temp26 = (temp26 << 8) + temp24[++temp22];
						} while (temp22 != temp23);
						global::QuabeVex.COBOL.Program.Comp5.Store64bit(temp26, _MF_WSBLOCK, 37296);
					}
					else
					{
						// For 2915, 256 bytes are copied from apj at apk into art at aru before
						// _76 runs. No paragraph is called beforehand, unlike 1093.
						if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2915, 2) == 0)
						{
							global::System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk, _MF_LCDATA.art, _MF_LCDATA.aru, 256);
							_MF_PERFORM_802794_76(ref _MF_LCDATA);
						}
						else
						{
							// 2639 and 719 both run _45 first, then move 16 bytes between apj at
							// apk and art at aru + 82. 2639 copies out of art into apj and stops;
							// 719 copies from apj into art and then runs _77, which sees the new
							// bytes.
							if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2639, 2) == 0)
							{
								_MF_PERFORM_802794_45(ref _MF_LCDATA);
								global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 82, _MF_LCDATA.apj, _MF_LCDATA.apk, 16);
							}
							else
							{
								if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 719, 2) == 0)
								{
									_MF_PERFORM_802794_45(ref _MF_LCDATA);
									global::System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk, _MF_LCDATA.art, _MF_LCDATA.aru + 82, 16);
									_MF_PERFORM_802794_77(ref _MF_LCDATA);
								}
								else
								{
									if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 600, 2) == 0)
									{
										_MF_PERFORM_802794_38(ref _MF_LCDATA);
									}
									else
									{
										// For 1210, the inner block runs only when bit value 8 of
										// byte 37459 is clear and 35296 still holds literal 324.
										if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1210, 2) == 0)
										{
											if ((_MF_WSBLOCK[37459] & (byte)8) == (byte)0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2) == 0)
											{
												// 35690 is cleared before _40 runs, and 64716 is
												// loaded from literal offset 0 before _48 runs.
												// Afterwards, a value of 1 in the 32-bit number at
												// 64716 together with 35296 still at literal 324
												// counts as the accepted outcome.
												_MF_WSBLOCK[35690] = (byte)0;
												_MF_PERFORM_802794_40(ref _MF_LCDATA);
												global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 64716, _MF_LITBLOCK, 0, 4);
												_MF_PERFORM_802794_48(ref _MF_LCDATA);
												if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64716, 4) == (uint)1 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2) == 0)
												{
													// On the accepted outcome, 37442 is set to 1 and the
													// unsigned 32-bit number at 64712 is widened into
													// the 8-byte field at 37312; for example, 4096 stays
													// 4096.
													_MF_WSBLOCK[37442] = (byte)1;
													global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64712, 4), _MF_WSBLOCK, 37312);
												}
												else
												{
													// Any other outcome puts literal 324 back into
													// 35296, replacing whatever _40 or _48 left there.
													global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
												}
											}
											// This runs on every 1210 request, whether or not the
											// block above ran. The code at 37078 is overwritten
											// with literal 656, so after this method returns,
											// 37078 no longer holds the code that arrived.
											_MF_WSBLOCK[37434] = (byte)0;
											global::System.Buffer.BlockCopy(_MF_LITBLOCK, 656, _MF_WSBLOCK, 37078, 2);
											// 37081 and 37085 are set just before _78, which six
											// cases share with different settings. 1210 uses code
											// 656 with 37085 = 1. 1212 and 1011 use 61 with 2.
											// 1216 uses 656 with 2, 1218 uses 656 with 3, and 1214
											// uses 656 with 4.
											_MF_WSBLOCK[37081] = (byte)1;
											_MF_WSBLOCK[37085] = (byte)1;
											_MF_PERFORM_802794_78(ref _MF_LCDATA);
											// 64560 is set after _78 returns. 1210 sets it on
											// every call; 1011 sets it only on its guarded path.
											_MF_WSBLOCK[64560] = (byte)1;
										}
										else
										{
											if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1212, 2) == 0)
											{
												global::System.Buffer.BlockCopy(_MF_LITBLOCK, 61, _MF_WSBLOCK, 37078, 2);
												_MF_WSBLOCK[37081] = (byte)1;
												_MF_WSBLOCK[37085] = (byte)2;
												_MF_PERFORM_802794_78(ref _MF_LCDATA);
											}
											else
											{
												if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1011, 2) == 0)
												{
													global::System.Buffer.BlockCopy(_MF_LITBLOCK, 61, _MF_WSBLOCK, 37078, 2);
													_MF_WSBLOCK[37081] = (byte)1;
													_MF_WSBLOCK[37085] = (byte)2;
													_MF_PERFORM_802794_78(ref _MF_LCDATA);
													// 1011 goes on only if the first byte of 35296 is 48
													// after _78. The two bytes are saved at 37096 before
													// _79 runs, and if the first byte is still 48
													// afterwards the saved pair is put back. So _79's
													// value is kept only when it changes that first
													// byte.
													if (_MF_WSBLOCK[35296] == (byte)48)
													{
														global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35296, _MF_WSBLOCK, 37096, 2);
														_MF_PERFORM_802794_79(ref _MF_LCDATA);
														if (_MF_WSBLOCK[35296] == (byte)48)
														{
															global::System.Buffer.BlockCopy(_MF_WSBLOCK, 37096, _MF_WSBLOCK, 35296, 2);
														}
														// The three flags 64560 to 64562 are set on this
														// path whatever _79 returned.
														_MF_WSBLOCK[64560] = (byte)1;
														_MF_WSBLOCK[64561] = (byte)1;
														_MF_WSBLOCK[64562] = (byte)1;
													}
												}
												else
												{
													if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1216, 2) == 0)
													{
														global::System.Buffer.BlockCopy(_MF_LITBLOCK, 656, _MF_WSBLOCK, 37078, 2);
														_MF_WSBLOCK[37081] = (byte)1;
														_MF_WSBLOCK[37085] = (byte)2;
														_MF_PERFORM_802794_78(ref _MF_LCDATA);
													}
													else
													{
														if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1218, 2) == 0)
														{
															global::System.Buffer.BlockCopy(_MF_LITBLOCK, 656, _MF_WSBLOCK, 37078, 2);
															_MF_WSBLOCK[37081] = (byte)1;
															_MF_WSBLOCK[37085] = (byte)3;
															_MF_PERFORM_802794_78(ref _MF_LCDATA);
														}
														else
														{
															if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 1214, 2) == 0)
															{
																global::System.Buffer.BlockCopy(_MF_LITBLOCK, 656, _MF_WSBLOCK, 37078, 2);
																_MF_WSBLOCK[37081] = (byte)1;
																_MF_WSBLOCK[37085] = (byte)4;
																tz = (byte)0;
																_MF_PERFORM_802794_78(ref _MF_LCDATA);
															}
															else
															{
																// 2606 and 2907 share _80 with no other setup.
																if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2606, 2) == 0) || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2907, 2) == 0)
																{
																	_MF_PERFORM_802794_80(ref _MF_LCDATA);
																}
																else
																{
																	// For 2917, when 64982 is zero the 4 bytes at 64796
																	// first replace 37388. If 65075 is nonzero, a block
																	// is then copied from apj into 61288. It starts at
																	// apk plus the 32-bit number at 37388, read after
																	// that replacement, and its length is the 32-bit
																	// number at 65056. For example, apk 0, 37388 = 40
																	// and 65056 = 12 copy apj[40..51]. _56 runs last.
																	if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2917, 2) == 0)
																	{
																		if (_MF_WSBLOCK[64982] == (byte)0)
																		{
																			global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64796, _MF_WSBLOCK, 37388, 4);
																		}
																		if (_MF_WSBLOCK[65075] != (byte)0)
																		{
																			global::System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37388, 4), _MF_WSBLOCK, 61288, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65056, 4));
																		}
																		_MF_PERFORM_802794_56(ref _MF_LCDATA);
																	}
																	else
																	{
																		// 2919 does the same 64796-to-37388 step as 2917 but
																		// copies nothing and ends in _81.
																		if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2919, 2) == 0)
																		{
																			if (_MF_WSBLOCK[64982] == (byte)0)
																			{
																				global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64796, _MF_WSBLOCK, 37388, 4);
																			}
																			_MF_PERFORM_802794_81(ref _MF_LCDATA);
																		}
																		else
																		{
																			// 899 differs from 2917 in two ways. Its copy offset
																			// is read from 64796 directly rather than from
																			// 37388, so the two agree only while 64982 is zero.
																			// It also ends in _81, shared with 2919, instead of
																			// _56.
																			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 899, 2) == 0)
																			{
																				if (_MF_WSBLOCK[64982] == (byte)0)
																				{
																					global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64796, _MF_WSBLOCK, 37388, 4);
																				}
																				if (_MF_WSBLOCK[65075] != (byte)0)
																				{
																					global::System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64796, 4), _MF_WSBLOCK, 61288, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65056, 4));
																				}
																				_MF_PERFORM_802794_81(ref _MF_LCDATA);
																			}
																			else
																			{
																				if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2604, 2) == 0)
																				{
																					_MF_PERFORM_802794_82(ref _MF_LCDATA);
																				}
																				else
																				{
																					// 2911, 2282 and 2913 all run _83.
																					if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2911, 2) == 0) || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2282, 2) == 0 || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2913, 2) == 0)
																					{
																						_MF_PERFORM_802794_83(ref _MF_LCDATA);
																					}
																					else
																					{
																						if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2921, 2) == 0)
																						{
																							// 2921 calls no paragraph; it only sets 64549 to 1,
																							// the value the 2929 case also sets and the 2925
																							// case tests.
																							_MF_WSBLOCK[64549] = (byte)1;
																						}
																						else
																						{
																							// From here most codes map to one paragraph each:
																							// 2923 to _84, 2576 to _85, 2574 to _86, 2588 to
																							// _65, 2584 to _87, 2586 to _88 and 2572 to _89.
																							if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2923, 2) == 0)
																							{
																								_MF_PERFORM_802794_84(ref _MF_LCDATA);
																							}
																							else
																							{
																								if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2576, 2) == 0)
																								{
																									_MF_PERFORM_802794_85(ref _MF_LCDATA);
																								}
																								else
																								{
																									if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2574, 2) == 0)
																									{
																										_MF_PERFORM_802794_86(ref _MF_LCDATA);
																									}
																									else
																									{
																										if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2588, 2) == 0)
																										{
																											_MF_PERFORM_802794_65(ref _MF_LCDATA);
																										}
																										else
																										{
																											if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2584, 2) == 0)
																											{
																												_MF_PERFORM_802794_87(ref _MF_LCDATA);
																											}
																											else
																											{
																												if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2586, 2) == 0)
																												{
																													_MF_PERFORM_802794_88(ref _MF_LCDATA);
																												}
																												else
																												{
																													if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2572, 2) == 0)
																													{
																														_MF_PERFORM_802794_89(ref _MF_LCDATA);
																													}
																													else
																													{
																														if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2925, 2) == 0)
																														{
																															// _90 runs only while the 32-bit number at 64880 is
																															// nonzero. Afterwards 64880 is reloaded from literal
																															// offset 0, and the 2929 case refills it from 64884.
																															if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64880, 4) != (uint)0)
																															{
																																_MF_PERFORM_802794_90(ref _MF_LCDATA);
																																global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 64880, _MF_LITBLOCK, 0, 4);
																															}
																															// The data ends where the writes have put the next record (64672, the
																															// end the close writes in the header); 91 cuts the file there.
																															global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64672, _MF_WSBLOCK, 35320, 8);
																															_MF_PERFORM_802794_91(ref _MF_LCDATA);
																															// rbldsub sends this end of the data (its 371) after it has copied
																															// the records and again after each read-back (2929 sets 64549 to
																															// 1 for that). At the first, the file begins its index again (in
																															// it or in a file of its own), for the sorted keys the rebuild then
																															// adds (2604, 2911).
																															if (_MF_WSBLOCK[64549] != 1)
																															{
																																_MF_MFFH_NEWINDEX(ref _MF_LCDATA);
																															}
																															// _92 runs on every 2925 request, after the optional
																															// _MF_MFFH_NEWINDEX call, so it sees whatever that
																															// call left.
																															_MF_PERFORM_802794_92(ref _MF_LCDATA);
																														}
																														else
																														{
																															if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2927, 2) == 0)
																															{
																																_MF_PERFORM_802794_93(ref _MF_LCDATA);
																															}
																															else
																															{
																																if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2929, 2) == 0)
																																{
																																	// 2929 widens the 32-bit number at 64772 into the
																																	// 8-byte field at 64424, the field _71 copies into
																																	// 37296. It sets 64549 to 1 and copies the 4 bytes
																																	// at 64884 into 64880. These last two decide what a
																																	// following 2925 does: it skips _MF_MFFH_NEWINDEX,
																																	// and it runs _90 only if 64880 is nonzero.
																																	global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64772, 4), _MF_WSBLOCK, 64424);
																																	_MF_WSBLOCK[64549] = (byte)1;
																																	global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64884, _MF_WSBLOCK, 64880, 4);
																																}
																																else
																																{
																																	if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2931, 2) == 0)
																																	{
																																		// 2931 sets 37043 and 37455 to 1 before _59. The
																																		// paragraphs _68, _69 and _70 reset 37455 to 0 when
																																		// they start.
																																		_MF_WSBLOCK[37043] = (byte)1;
																																		_MF_WSBLOCK[37455] = (byte)1;
																																		_MF_PERFORM_802794_59(ref _MF_LCDATA);
																																	}
																																	else
																																	{
																																		if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2933, 2) == 0)
																																		{
																																			// 2933 makes the same 256-byte copy from art at aru
																																			// into apj at apk as 1093, but after _45 instead of
																																			// _52 and with no decoding afterwards.
																																			_MF_PERFORM_802794_45(ref _MF_LCDATA);
																																			global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LCDATA.apj, _MF_LCDATA.apk, 256);
																																		}
																																		else
																																		{
																																			// 2935 and 2909 share _94; the next two tests send
																																			// 2877 to _95 and 2937 to _96.
																																			if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2935, 2) == 0) || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2909, 2) == 0)
																																			{
																																				_MF_PERFORM_802794_94(ref _MF_LCDATA);
																																			}
																																			else
																																			{
																																				if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2877, 2) == 0)
																																				{
																																					_MF_PERFORM_802794_95(ref _MF_LCDATA);
																																				}
																																				else
																																				{
																																					if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2937, 2) == 0)
																																					{
																																						_MF_PERFORM_802794_96(ref _MF_LCDATA);
																																					}
																																					else
																																					{
																																						// Six groups run _97 to _102 in turn: 305/301,
																																						// 2939/2941, 307/303, 287, 2943/2945 and 2947/289.
																																						// After each one, 35296 is replaced with literal
																																						// 1188 if the called paragraph left byte 64992 at 1.
																																						// Code 291 and the codes after it run _103 to _108
																																						// without that check.
																																						if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 305, 2) == 0) || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 301, 2) == 0)
																																						{
																																							_MF_PERFORM_802794_97(ref _MF_LCDATA);
																																							if (_MF_WSBLOCK[64992] == (byte)1)
																																							{
																																								global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1188, 2);
																																							}
																																						}
																																						else
																																						{
																																							if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2939, 2) == 0) || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2941, 2) == 0)
																																							{
																																								_MF_PERFORM_802794_98(ref _MF_LCDATA);
																																								if (_MF_WSBLOCK[64992] == (byte)1)
																																								{
																																									global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1188, 2);
																																								}
																																							}
																																							else
																																							{
																																								if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 307, 2) == 0) || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 303, 2) == 0)
																																								{
																																									_MF_PERFORM_802794_99(ref _MF_LCDATA);
																																									if (_MF_WSBLOCK[64992] == (byte)1)
																																									{
																																										global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1188, 2);
																																									}
																																								}
																																								else
																																								{
																																									if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 287, 2) == 0)
																																									{
																																										_MF_PERFORM_802794_100(ref _MF_LCDATA);
																																										if (_MF_WSBLOCK[64992] == (byte)1)
																																										{
																																											global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1188, 2);
																																										}
																																									}
																																									else
																																									{
																																										if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2943, 2) == 0) || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2945, 2) == 0)
																																										{
																																											_MF_PERFORM_802794_101(ref _MF_LCDATA);
																																											if (_MF_WSBLOCK[64992] == (byte)1)
																																											{
																																												global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1188, 2);
																																											}
																																										}
																																										else
																																										{
																																											if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2947, 2) == 0) || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 289, 2) == 0)
																																											{
																																												_MF_PERFORM_802794_102(ref _MF_LCDATA);
																																												if (_MF_WSBLOCK[64992] == (byte)1)
																																												{
																																													global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1188, 2);
																																												}
																																											}
																																											else
																																											{
																																												if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 291, 2) == 0)
																																												{
																																													_MF_PERFORM_802794_103(ref _MF_LCDATA);
																																												}
																																												else
																																												{
																																													if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2949, 2) == 0)
																																													{
																																														_MF_PERFORM_802794_104(ref _MF_LCDATA);
																																													}
																																													else
																																													{
																																														if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2951, 2) == 0)
																																														{
																																															_MF_PERFORM_802794_105(ref _MF_LCDATA);
																																														}
																																														else
																																														{
																																															if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2953, 2) == 0)
																																															{
																																																_MF_PERFORM_802794_106(ref _MF_LCDATA);
																																															}
																																															else
																																															{
																																																if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2955, 2) == 0)
																																																{
																																																	_MF_PERFORM_802794_107(ref _MF_LCDATA);
																																																}
																																																else
																																																{
																																																	if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2957, 2) == 0)
																																																	{
																																																		_MF_PERFORM_802794_108(ref _MF_LCDATA);
																																																	}
																																																	else
																																																	{
																																																		// Any code that passed the gate but matched none of
																																																		// the tests above ends in _74, which starts with
																																																		// 35296 holding literal 324.
																																																		_MF_PERFORM_802794_74(ref _MF_LCDATA);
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
					}
				}
			}
		}
		
		/// <summary>
		/// _71 fills 37296 from one of two 8-byte fields. When byte 64551 is 18 to 21, it takes
		/// 64440 and touches nothing else. Otherwise it takes 64424 and also sets 37410 and,
		/// depending on the state at 64549, 35296.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		private void _MF_PERFORM_802794_71(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			
			if ((_MF_WSBLOCK[64551] >= (byte)18 && _MF_WSBLOCK[64551] <= (byte)21))
			{
				global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64440, _MF_WSBLOCK, 37296, 8);
			}
			else
			{
				global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64424, _MF_WSBLOCK, 37296, 8);
				// The short cast keeps only the low 16 bits of the 32-bit number at 64512. For
				// example, 300 stays 300, but 70000 becomes 4464 (70000 − 65536).
				global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64512, 4)), _MF_WSBLOCK, 37410);
				// The state byte 64549 selects the value of 35296. States 0, 9 and 20 give literal
				// 2959, and 12 and 13 give literal 1196. Any other state, such as the 5 set by
				// _637 and _640 or the 1 set by 2929, leaves 35296 as it was.
				switch (_MF_WSBLOCK[64549])
				{
					case (byte)0:
					case (byte)9:
					case (byte)20:
					{
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2959, 2);
					}
					break;
					case (byte)12:
					case (byte)13:
					{
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// _637 runs between _704 and _705. It starts from the 8-byte value at 64680 and subtracts
		/// the 32-bit number at 64800. If the result is nonzero, it subtracts that number once
		/// more. The result goes to 64424, and 64549 becomes 0 when it is zero or 5 otherwise.
		/// Example: 64680 = 1000 with 64800 = 100 gives 900, then 800, state 5. With 64680 = 100
		/// the first subtraction gives 0, so there is no second one and the state is 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		private void _MF_PERFORM_802794_637(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			
			_MF_PERFORM_802794_704(ref _MF_LCDATA);
			global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64680, _MF_WSBLOCK, 35320, 8);
			global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8) - global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64800, 4), _MF_WSBLOCK, 35320);
			// Load64bitU reads the field unsigned, so this greater-than-zero test is the same as a
			// nonzero test.
			if (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8) > (ulong)0)
			{
				global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8) - global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64800, 4), _MF_WSBLOCK, 35320);
			}
			global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35320, _MF_WSBLOCK, 64424, 8);
			if (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 64424, 8) == (ulong)0)
			{
				_MF_WSBLOCK[64549] = (byte)0;
			}
			else
			{
				_MF_WSBLOCK[64549] = (byte)5;
			}
			_MF_PERFORM_802794_705(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// _70 clears 37455 on both paths. When 64979 is below 3, it takes the _637 path. Otherwise
		/// it copies 64680 into 35320 unchanged, without the subtraction or the _704/_705 calls,
		/// and hands that to _638.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		private void _MF_PERFORM_802794_70(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			
			_MF_WSBLOCK[37455] = (byte)0;
			if (_MF_WSBLOCK[64979] < (byte)3)
			{
				_MF_PERFORM_802794_637(ref _MF_LCDATA);
			}
			else
			{
				global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64680, _MF_WSBLOCK, 35320, 8);
				_MF_PERFORM_802794_638(ref _MF_LCDATA);
			}
		}
		
		/// <summary>
		/// _635 runs between _704 and _705 and sets the state at 64549 to 0. It loads 64424 with
		/// 128 when byte 64981 is 1, and otherwise with the 8 bytes at literal offset 2590.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		private void _MF_PERFORM_802794_635(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			
			_MF_PERFORM_802794_704(ref _MF_LCDATA);
			_MF_WSBLOCK[64549] = (byte)0;
			if (_MF_WSBLOCK[64981] == (byte)1)
			{
				global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)128, _MF_WSBLOCK, 64424);
			}
			else
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 64424, _MF_LITBLOCK, 2590, 8);
			}
			_MF_PERFORM_802794_705(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// _69 clears 37455. When 64979 is below 3, it runs _635. Otherwise it resets 35296 and
		/// 37096 from literal 324, widens the 32-bit number at 64772 into 35320 and runs _636.
		/// 64772 is the same number the 2929 case widens into 64424.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		private void _MF_PERFORM_802794_69(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			
			_MF_WSBLOCK[37455] = (byte)0;
			if (_MF_WSBLOCK[64979] < (byte)3)
			{
				_MF_PERFORM_802794_635(ref _MF_LCDATA);
			}
			else
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 37096, _MF_LITBLOCK, 324, 2);
				global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64772, 4), _MF_WSBLOCK, 35320);
				_MF_PERFORM_802794_636(ref _MF_LCDATA);
			}
		}
		
		/// <summary>
		/// _640 runs between _704 and _705 and always sets the state to 5. It replaces 64424 with
		/// 64440 only when 64551 is 18 to 21, the same choice _71 makes for 37296.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		private void _MF_PERFORM_802794_640(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			
			_MF_PERFORM_802794_704(ref _MF_LCDATA);
			if ((_MF_WSBLOCK[64551] >= (byte)18 && _MF_WSBLOCK[64551] <= (byte)21))
			{
				global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64440, _MF_WSBLOCK, 64424, 8);
			}
			_MF_WSBLOCK[64549] = (byte)5;
			_MF_PERFORM_802794_705(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// _68 clears 37455. When 64979 is below 3, it runs _640. Otherwise it resets 35296 and
		/// 37096 from literal 324 and copies into 35320 either 64440 (when 64551 is 18 to 21) or
		/// 64424.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		private void _MF_PERFORM_802794_68(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			
			_MF_WSBLOCK[37455] = (byte)0;
			if (_MF_WSBLOCK[64979] < (byte)3)
			{
				_MF_PERFORM_802794_640(ref _MF_LCDATA);
			}
			else
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 37096, _MF_LITBLOCK, 324, 2);
				if ((_MF_WSBLOCK[64551] >= (byte)18 && _MF_WSBLOCK[64551] <= (byte)21))
				{
					global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64440, _MF_WSBLOCK, 35320, 8);
				}
				else
				{
					global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64424, _MF_WSBLOCK, 35320, 8);
				}
				// The value goes to _638 only when it is larger than the 32-bit number at 64772.
				// For example, with 64772 = 512, a value of 512 or less puts literal 1087 into
				// 35296 and skips _638, while 600 runs _638.
				if (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8) <= (ulong)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64772, 4))
				{
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 1087, 2);
				}
				else
				{
					_MF_PERFORM_802794_638(ref _MF_LCDATA);
				}
			}
		}
		
	}
}
