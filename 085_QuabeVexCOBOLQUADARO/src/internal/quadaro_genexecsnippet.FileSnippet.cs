/*
 * Two paragraph bodies of quadaro_genexecsnippet work on the shared byte array _MF_WSBLOCK and on
 * the local block in _MF_LCDATA, which every performed paragraph receives by ref.
 * _MF_PERFORM_1261562_2 runs its body only when _MF_PERFORM_1261562_23 returns false. That body
 * fills a control block and calls _MF_CALLFH_jsnippets_0013431E with 1, then either writes a
 * message into _MF_LCBLOCK before performing _MF_PERFORM_1261562_17, or feeds a series of literals
 * to _MF_PERFORM_1261562_9 and calls the handler again with 128. _MF_PERFORM_1261562_29 builds two
 * paths from a space-terminated name and checks each with CBL_CHECK_FILE_EXIST, writing a message
 * when both checks return zero. In both methods message text uses the first 4096 bytes of
 * _MF_LCBLOCK.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.QUADARO.@internal
{
	public partial class quadaro_genexecsnippet : IObjectControl
	{
		/// <summary>
		/// Returns true with no further work when _MF_PERFORM_1261562_23 returns true; otherwise
		/// runs the body below and returns false.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_1261562_2(ref quadaro_genexecsnippet._MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (!_MF_PERFORM_1261562_23(ref _MF_LCDATA))
			{
				{
					{
						// Seeds the two-byte field at 127200 with the literal at 113, so the
						// comparison after the handler call shows whether the call changed it.
						Buffer.BlockCopy(_MF_LITBLOCK, 113, _MF_WSBLOCK, 127200, 2);
						// The copied text at 2485832 and the area at 63496 have their addresses
						// stored at offsets 168 and 160 of the block at 2486352, so the block
						// holds both addresses when the handler is called.
						Buffer.BlockCopy(_MF_WSBLOCK, 2477992, _MF_WSBLOCK, 2485832, 265);
						_MF_WSBLOCK[2486352 + 28] = 0;
						Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 2485832, 0, this), _MF_WSBLOCK, 2486352 + 168);
						Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 63496, 0, this), _MF_WSBLOCK, 2486352 + 160);
						// Passes 1 to the handler; the same routine is called with 128 at the end
						// of the other branch.
						_MF_CALLFH_jsnippets_0013431E(1, ref _MF_LCDATA);
					}
					// A nonzero result means the field at 127200 no longer equals the seed
					// literal.
					if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 127200, _MF_LITBLOCK, 113, 2))
					{
						byte[] _MF_SN_EXEC = _MF_LCDATA._MF_LCBLOCK;
						int _MF_SN_IDX = 0;
						byte[] _MF_SN_ETK = _MF_SN_EXEC;
						// Trims the 1024-byte text at 2477992 with mode 2; the length of the
						// returned bytes bounds the copy below.
						var _MF_SN_EVK = Intrinsic.TrimIBM(_MF_WSBLOCK, 2477992, 1024, 2);
						int _MF_SN_EXLEN = _MF_SN_EVK.Length;
						int _MF_SN_EVP = 0;
						byte[] _MF_SN_EVV = _MF_SN_EVK;
						int _MF_SN_EXE = 0;
						int _MF_SN_FA = 27;
						Alphanumeric.CopyBlock(_MF_SN_ETK, _MF_SN_IDX + _MF_SN_EXE, _MF_LITBLOCK, 5425, _MF_SN_FA);
						_MF_SN_EXE = _MF_SN_FA + _MF_SN_EXE;
						// Caps the text so prefix plus text never passes 4096 bytes. With the
						// 27-byte prefix and a 50-byte trimmed text, the room is 4069, all 50
						// bytes go in, and the end offset is 77.
						_MF_SN_FA = 4096 - _MF_SN_EXE;
						if (_MF_SN_EXLEN < _MF_SN_FA)
							_MF_SN_FA = _MF_SN_EXLEN;
						Alphanumeric.CopyBlock(_MF_SN_ETK, _MF_SN_IDX + _MF_SN_EXE, _MF_SN_EVV, _MF_SN_EVP, _MF_SN_FA);
						_MF_SN_EXE = _MF_SN_FA + _MF_SN_EXE;
						// The one-byte literal at offset 0 is appended only when room is left. In
						// the example it lands at 77 and the length becomes 78, while a text of
						// 4069 bytes or more fills the buffer and gets no terminator.
						if (4096 > _MF_SN_EXE)
						{
							Alphanumeric.CopyBlock(_MF_SN_ETK, _MF_SN_IDX + _MF_SN_EXE, _MF_LITBLOCK, 0, 1);
							_MF_SN_EXE = 1 + _MF_SN_EXE;
						}
						// Performed only after the message is complete in _MF_LCBLOCK.
						_MF_PERFORM_1261562_17(ref _MF_LCDATA);
					}
					else
					{
						// Builds the same kind of message with a 31-byte prefix, only when bcr
						// returns true; the room left for the text is then 4065 bytes.
						if (bcr(_MF_LCDATA.cca, _MF_LCDATA.ccb))
						{
							byte[] _MF_SN_EXEC0 = _MF_LCDATA._MF_LCBLOCK;
							int _MF_SN_IDX0 = 0;
							byte[] _MF_SN_ETK0 = _MF_SN_EXEC0;
							var _MF_SN_EVK0 = Intrinsic.TrimIBM(_MF_WSBLOCK, 2477992, 1024, 2);
							int _MF_SN_EXLEN0 = _MF_SN_EVK0.Length;
							int _MF_SN_EVP0 = 0;
							byte[] _MF_SN_EVV0 = _MF_SN_EVK0;
							int _MF_SN_EXE0 = 0;
							int _MF_SN_FA0 = 31;
							Alphanumeric.CopyBlock(_MF_SN_ETK0, _MF_SN_IDX0 + _MF_SN_EXE0, _MF_LITBLOCK, 5452, _MF_SN_FA0);
							_MF_SN_EXE0 = _MF_SN_FA0 + _MF_SN_EXE0;
							_MF_SN_FA0 = 4096 - _MF_SN_EXE0;
							if (_MF_SN_EXLEN0 < _MF_SN_FA0)
								_MF_SN_FA0 = _MF_SN_EXLEN0;
							Alphanumeric.CopyBlock(_MF_SN_ETK0, _MF_SN_IDX0 + _MF_SN_EXE0, _MF_SN_EVV0, _MF_SN_EVP0, _MF_SN_FA0);
							_MF_SN_EXE0 = _MF_SN_FA0 + _MF_SN_EXE0;
							if (4096 > _MF_SN_EXE0)
							{
								Alphanumeric.CopyBlock(_MF_SN_ETK0, _MF_SN_IDX0 + _MF_SN_EXE0, _MF_LITBLOCK, 0, 1);
								_MF_SN_EXE0 = 1 + _MF_SN_EXE0;
							}
							_MF_PERFORM_1261562_17(ref _MF_LCDATA);
						}
						// Each literal is moved into the 8157-byte field at 2458600 and
						// _MF_PERFORM_1261562_9 is performed before the next move overwrites it,
						// so _9 sees the literals in exactly this order.
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5483, _MF_WSBLOCK, 2458600, 72, 8157);
						_MF_PERFORM_1261562_9(ref _MF_LCDATA);
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5555, _MF_WSBLOCK, 2458600, 55, 8157);
						_MF_PERFORM_1261562_9(ref _MF_LCDATA);
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5610, _MF_WSBLOCK, 2458600, 55, 8157);
						_MF_PERFORM_1261562_9(ref _MF_LCDATA);
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5665, _MF_WSBLOCK, 2458600, 60, 8157);
						_MF_PERFORM_1261562_9(ref _MF_LCDATA);
						// A fifth, 44-byte literal is added only when bcy returns true.
						if (bcy(_MF_LCDATA.cca, _MF_LCDATA.ccb))
						{
							Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 5725, _MF_WSBLOCK, 2458600, 44, 8157);
							_MF_PERFORM_1261562_9(ref _MF_LCDATA);
						}
						// Reached on this branch whether or not bcr or bcy returned true.
						_MF_CALLFH_jsnippets_0013431E(128, ref _MF_LCDATA);
					}
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when both existence checks below return zero, leaving that zero in
		/// _MF_RETTEMP.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_1261562_29(ref quadaro_genexecsnippet._MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			{
				// Clears the 1024-byte path field to spaces so bytes from a longer earlier path do
				// not remain after the new one.
				Alphanumeric.InitBlock(_MF_WSBLOCK, 2481064, 0x20, 1024);
				byte[] _MF_MM_TGT = _MF_WSBLOCK;
				int _MF_MM_TGT_P = 2481064;
				int _MF_MM_SRC_P = 0;
				int _MF_MM_LTH1 = 0;
				byte[] _MF_MEM_CFD = _MF_WSBLOCK;
				var _MF_MEM_INP = 2394808;
				byte[] _MF_MEM_CDP = _MF_MEM_CFD;
				int _MF_MEM_ISC = 0;
				{
					var loopConditionVariable = (128);
					// Counts bytes of the name at 2394808 up to the first space, at most 128: "AB
					// C" gives 2, and a name with no space in its first 128 bytes gives 128.
					for (int _MF_MEM_ISC_Index_temp = 0; _MF_MEM_ISC_Index_temp < loopConditionVariable; _MF_MEM_ISC_Index_temp++)
					{
						if (0x20 == _MF_MEM_CDP[unchecked(_MF_MEM_INP + _MF_MEM_ISC)])
							break;
						_MF_MEM_ISC += 1;
					}
				}
				_MF_MM_LTH1 = _MF_MEM_ISC;
				Alphanumeric.CopyBlock(_MF_MM_TGT, _MF_MM_TGT_P + _MF_MM_SRC_P, _MF_WSBLOCK, 2394808, _MF_MM_LTH1);
				_MF_MM_SRC_P = _MF_MM_LTH1 + _MF_MM_SRC_P;
				_MF_MM_LTH1 = 13;
				Alphanumeric.CopyBlock(_MF_MM_TGT, _MF_MM_TGT_P + _MF_MM_SRC_P, _MF_LITBLOCK, 5769, _MF_MM_LTH1);
				_MF_MM_SRC_P = _MF_MM_LTH1 + _MF_MM_SRC_P;
				// Name plus the 13-byte suffix is at most 141 bytes, so the one-byte literal at 43
				// is always appended within 1024.
				if (1024 > _MF_MM_SRC_P)
				{
					Alphanumeric.CopyBlock(_MF_MM_TGT, _MF_MM_TGT_P + _MF_MM_SRC_P, _MF_LITBLOCK, 43, 1);
					_MF_MM_SRC_P = 1 + _MF_MM_SRC_P;
				}
				// The path field is passed with its full 1024-byte length. The 16 bytes at offset
				// 4096 of _MF_LCBLOCK lie past the 4096 bytes used for message text, so the two do
				// not overlap.
				bbx = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_WSBLOCK, 2481064, 1024, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, -1744830464));
				// Only a zero result leads on to the second path.
				if (0L == bbx)
				{
					// Rebuilds the path from the same name, this time with the 21-byte suffix at
					// 5782.
					Alphanumeric.InitBlock(_MF_WSBLOCK, 2481064, 0x20, 1024);
					byte[] _MF_MM_TGT0 = _MF_WSBLOCK;
					int _MF_MM_TGT_P0 = 2481064;
					int _MF_MM_SRC_P0 = 0;
					int _MF_MM_LTH10 = 0;
					byte[] _MF_MEM_CFD0 = _MF_WSBLOCK;
					var _MF_MEM_INP0 = 2394808;
					byte[] _MF_MEM_CDP0 = _MF_MEM_CFD0;
					int _MF_MEM_ISC0 = 0;
					{
						var loopConditionVariable = (128);
						for (int _MF_MEM_ISC_Index_temp = 0; _MF_MEM_ISC_Index_temp < loopConditionVariable; _MF_MEM_ISC_Index_temp++)
						{
							if (0x20 == _MF_MEM_CDP0[unchecked(_MF_MEM_INP0 + _MF_MEM_ISC0)])
								break;
							_MF_MEM_ISC0 += 1;
						}
					}
					_MF_MM_LTH10 = _MF_MEM_ISC0;
					Alphanumeric.CopyBlock(_MF_MM_TGT0, _MF_MM_TGT_P0 + _MF_MM_SRC_P0, _MF_WSBLOCK, 2394808, _MF_MM_LTH10);
					_MF_MM_SRC_P0 = _MF_MM_LTH10 + _MF_MM_SRC_P0;
					_MF_MM_LTH10 = 21;
					Alphanumeric.CopyBlock(_MF_MM_TGT0, _MF_MM_TGT_P0 + _MF_MM_SRC_P0, _MF_LITBLOCK, 5782, _MF_MM_LTH10);
					_MF_MM_SRC_P0 = _MF_MM_LTH10 + _MF_MM_SRC_P0;
					if (1024 > _MF_MM_SRC_P0)
					{
						Alphanumeric.CopyBlock(_MF_MM_TGT0, _MF_MM_TGT_P0 + _MF_MM_SRC_P0, _MF_LITBLOCK, 43, 1);
						_MF_MM_SRC_P0 = 1 + _MF_MM_SRC_P0;
					}
					bbx = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_WSBLOCK, 2481064, 1024, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, -1744830464));
					if (0L == bbx)
					{
						// The message is a 43-byte literal, the name, a 17-byte literal, the name
						// again, the 21-byte suffix and a 24-byte literal. At most this is
						// 43+128+17+128+21+24 = 361 bytes, so the terminator test below always
						// passes.
						byte[] _MF_MM_TGT1 = _MF_LCDATA._MF_LCBLOCK;
						int _MF_MM_TGT_P1 = 0;
						int _MF_MM_SRC_P1 = 0;
						int _MF_MM_LTH11 = 0;
						_MF_MM_LTH11 = 43;
						Alphanumeric.CopyBlock(_MF_MM_TGT1, _MF_MM_TGT_P1 + _MF_MM_SRC_P1, _MF_LITBLOCK, 2555, _MF_MM_LTH11);
						_MF_MM_SRC_P1 = _MF_MM_LTH11 + _MF_MM_SRC_P1;
						byte[] _MF_MEM_CFD1 = _MF_WSBLOCK;
						var _MF_MEM_INP1 = 2394808;
						byte[] _MF_MEM_CDP1 = _MF_MEM_CFD1;
						int _MF_MEM_ISC1 = 0;
						{
							var loopConditionVariable = (128);
							for (int _MF_MEM_ISC_Index_temp = 0; _MF_MEM_ISC_Index_temp < loopConditionVariable; _MF_MEM_ISC_Index_temp++)
							{
								if (0x20 == _MF_MEM_CDP1[unchecked(_MF_MEM_INP1 + _MF_MEM_ISC1)])
									break;
								_MF_MEM_ISC1 += 1;
							}
						}
						_MF_MM_LTH11 = _MF_MEM_ISC1;
						Alphanumeric.CopyBlock(_MF_MM_TGT1, _MF_MM_TGT_P1 + _MF_MM_SRC_P1, _MF_WSBLOCK, 2394808, _MF_MM_LTH11);
						_MF_MM_SRC_P1 = _MF_MM_LTH11 + _MF_MM_SRC_P1;
						_MF_MM_LTH11 = 17;
						Alphanumeric.CopyBlock(_MF_MM_TGT1, _MF_MM_TGT_P1 + _MF_MM_SRC_P1, _MF_LITBLOCK, 5803, _MF_MM_LTH11);
						_MF_MM_SRC_P1 = _MF_MM_LTH11 + _MF_MM_SRC_P1;
						byte[] _MF_MEM_CFD2 = _MF_WSBLOCK;
						var _MF_MEM_INP2 = 2394808;
						byte[] _MF_MEM_CDP2 = _MF_MEM_CFD2;
						int _MF_MEM_ISC2 = 0;
						{
							var loopConditionVariable = (128);
							for (int _MF_MEM_ISC_Index_temp = 0; _MF_MEM_ISC_Index_temp < loopConditionVariable; _MF_MEM_ISC_Index_temp++)
							{
								if (0x20 == _MF_MEM_CDP2[unchecked(_MF_MEM_INP2 + _MF_MEM_ISC2)])
									break;
								_MF_MEM_ISC2 += 1;
							}
						}
						_MF_MM_LTH11 = _MF_MEM_ISC2;
						Alphanumeric.CopyBlock(_MF_MM_TGT1, _MF_MM_TGT_P1 + _MF_MM_SRC_P1, _MF_WSBLOCK, 2394808, _MF_MM_LTH11);
						_MF_MM_SRC_P1 = _MF_MM_LTH11 + _MF_MM_SRC_P1;
						_MF_MM_LTH11 = 21;
						Alphanumeric.CopyBlock(_MF_MM_TGT1, _MF_MM_TGT_P1 + _MF_MM_SRC_P1, _MF_LITBLOCK, 5782, _MF_MM_LTH11);
						_MF_MM_SRC_P1 = _MF_MM_LTH11 + _MF_MM_SRC_P1;
						_MF_MM_LTH11 = 24;
						Alphanumeric.CopyBlock(_MF_MM_TGT1, _MF_MM_TGT_P1 + _MF_MM_SRC_P1, _MF_LITBLOCK, 1277, _MF_MM_LTH11);
						_MF_MM_SRC_P1 = _MF_MM_LTH11 + _MF_MM_SRC_P1;
						if (4096 > _MF_MM_SRC_P1)
						{
							Alphanumeric.CopyBlock(_MF_MM_TGT1, _MF_MM_TGT_P1 + _MF_MM_SRC_P1, _MF_LITBLOCK, 0, 1);
							_MF_MM_SRC_P1 = 1 + _MF_MM_SRC_P1;
						}
						_MF_PERFORM_1261562_17(ref _MF_LCDATA);
						// bbx is zero here, since this branch runs only after a zero result.
						_MF_LCDATA._MF_RETTEMP = bbx;
						return true;
					}
				}
			}
			// Reached when either existence check returns nonzero.
			return false;
		}
	}
}
