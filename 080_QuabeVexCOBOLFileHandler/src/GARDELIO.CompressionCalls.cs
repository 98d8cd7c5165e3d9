/*
 * Passes two buffers and their lengths to one of several helper programs, picked by the selector
 * byte at 64990. It then uses the outcome to decode the leading bytes of the art/aru buffer and to
 * step a 32-bit working value at 35396 through a series of items. _MF_PERFORM_802794_903 is the
 * shared call point; _MF_PERFORM_802794_344 sets up its length slots and flag byte. The call
 * returns a big-endian status at 15464, and the 2-byte code at 35296 is set only when a named
 * program is not found. _MF_PERFORM_802794_542, _MF_PERFORM_802794_891 and _MF_PERFORM_802794_885
 * set or advance 35396 and then call _MF_PERFORM_802794_331 and _MF_PERFORM_802794_541, which
 * writes a type byte at 37082 and a new value into 35396. All the methods share the _MF_WSBLOCK
 * array and the _MF_LCDATA struct passed by reference, so they rely on the same fixed offsets.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Calls one helper picked by the selector byte at 64990 (5, 1, 101, 3, 103 or 4); for any
		/// other value it calls a nested program named by 8 bytes at 64720. Each call receives the
		/// buffer at arh/ari, an in/out length, the buffer at arj/ark, a second in/out length and
		/// the flag byte at 35584. Selectors 101 and 103 use the 4-byte length slots at
		/// 35580/35576, and all others use the 2-byte slots at 35574/35572.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_802794_903(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK_M = this._MF_WSBLOCK;
			int _MF_RC_1 = 0;
			if(_MF_WSBLOCK_M[64990] == 5)
			{
				_MF_RC_1 = 0;
				// Each helper instance is created once through Control.Load and cached in its own
				// _MF_CIPTR field, so later calls on this object reuse it.
				CBLDC005 _MF_OPT_CA = (CBLDC005)this._MF_CIPTR_82;
				if(_MF_OPT_CA == null)
				{
					this._MF_CIPTR_82 = Control.Load(typeof(CBLDC005).TypeHandle, this);
					_MF_OPT_CA = (CBLDC005)this._MF_CIPTR_82;
				}
				// The first buffer comes from arh/ari and the second from arj/ark; the callee gets
				// both lengths by reference and can change them.
				Reference _L_SELECTOR_1 = new Reference(_MF_LCDATA.arh, _MF_LCDATA.ari, 65536, -1744830464);
				ushort _L_LENGTH_1 = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35574, 2);
				Reference _L_RECORD_1 = new Reference(_MF_LCDATA.arj, _MF_LCDATA.ark, 65536, -1744830464);
				ushort _L_LENGTH_2 = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35572, 2);
				// 35584 is passed as a ref to the array element, so any change the callee makes
				// lands in working storage directly and needs no copy-back.
				int _L_STATUS_1 = _MF_OPT_CA.jv(_L_SELECTOR_1, ref _L_LENGTH_1, _L_RECORD_1, ref _L_LENGTH_2, ref _MF_WSBLOCK_M[35584]);
				byte[] _MF_WSBLOCK_M_44 = _MF_WSBLOCK_M;
				// Stores the status big-endian, with the high byte at 15464 and the low byte at
				// 15467; a status of 0x00000102 leaves 00 00 01 02 in 15464..15467.
				int _MF_TEMP_590 = _L_STATUS_1;
				_MF_WSBLOCK_M_44[15467] = (byte)_MF_TEMP_590;
				_MF_TEMP_590 = _MF_TEMP_590 >> 8;
				_MF_WSBLOCK_M_44[15466] = (byte)_MF_TEMP_590;
				_MF_TEMP_590 = _MF_TEMP_590 >> 8;
				_MF_WSBLOCK_M_44[15465] = (byte)_MF_TEMP_590;
				_MF_WSBLOCK_M[15464] = (byte)(_MF_TEMP_590 >> 8);
				// The updated lengths go back into the same 2-byte slots they were read from,
				// truncated to 16 bits.
				Comp5.Store16bit((short)_L_LENGTH_1, _MF_WSBLOCK_M, 35574);
				Comp5.Store16bit((short)_L_LENGTH_2, _MF_WSBLOCK_M, 35572);
				if (_MF_RC_1 != 0)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 758, 2);
				}
			}
			else if(_MF_WSBLOCK_M[64990] == 1)
			{
				_MF_RC_1 = 0;
				CBLDC001 _MF_OPT_CA_1 = (CBLDC001)this._MF_CIPTR_83;
				if(_MF_OPT_CA_1 == null)
				{
					this._MF_CIPTR_83 = Control.Load(typeof(CBLDC001).TypeHandle, this);
					_MF_OPT_CA_1 = (CBLDC001)this._MF_CIPTR_83;
				}
				Reference _L_RECORD_2 = new Reference(_MF_LCDATA.arh, _MF_LCDATA.ari, 65536, -1744830464);
				ushort _L_LENGTH_3 = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35574, 2);
				Reference _L_RECORD_3 = new Reference(_MF_LCDATA.arj, _MF_LCDATA.ark, 65536, -1744830464);
				ushort _L_LENGTH_4 = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35572, 2);
				int _L_STATUS_2 = _MF_OPT_CA_1.ft(_L_RECORD_2, ref _L_LENGTH_3, _L_RECORD_3, ref _L_LENGTH_4, ref _MF_WSBLOCK_M[35584]);
				byte[] _MF_WSBLOCK_M_45 = _MF_WSBLOCK_M;
				int _MF_TEMP_591 = _L_STATUS_2;
				_MF_WSBLOCK_M_45[15467] = (byte)_MF_TEMP_591;
				_MF_TEMP_591 = _MF_TEMP_591 >> 8;
				_MF_WSBLOCK_M_45[15466] = (byte)_MF_TEMP_591;
				_MF_TEMP_591 = _MF_TEMP_591 >> 8;
				_MF_WSBLOCK_M_45[15465] = (byte)_MF_TEMP_591;
				_MF_WSBLOCK_M[15464] = (byte)(_MF_TEMP_591 >> 8);
				Comp5.Store16bit((short)_L_LENGTH_3, _MF_WSBLOCK_M, 35574);
				Comp5.Store16bit((short)_L_LENGTH_4, _MF_WSBLOCK_M, 35572);
				if (_MF_RC_1 != 0)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 758, 2);
				}
			}
			else if(_MF_WSBLOCK_M[64990] == 101)
			{
				_MF_RC_1 = 0;
				CBLDC101 _MF_OPT_CA_2 = (CBLDC101)this._MF_CIPTR_84;
				if(_MF_OPT_CA_2 == null)
				{
					this._MF_CIPTR_84 = Control.Load(typeof(CBLDC101).TypeHandle, this);
					_MF_OPT_CA_2 = (CBLDC101)this._MF_CIPTR_84;
				}
				Reference _L_RECORD_4 = new Reference(_MF_LCDATA.arh, _MF_LCDATA.ari, 65536, -1744830464);
				// Selector 101 reads full 32-bit lengths from 35580 and 35576 rather than the
				// 2-byte slots, and writes them back to those same slots after the call.
				uint _L_LENGTH_5 = Comp5.Load32bitU(_MF_WSBLOCK_M, 35580, 4);
				Reference _L_RECORD_5 = new Reference(_MF_LCDATA.arj, _MF_LCDATA.ark, 65536, -1744830464);
				uint _L_LENGTH_6 = Comp5.Load32bitU(_MF_WSBLOCK_M, 35576, 4);
				int _L_STATUS_3 = _MF_OPT_CA_2.gk(_L_RECORD_4, ref _L_LENGTH_5, _L_RECORD_5, ref _L_LENGTH_6, ref _MF_WSBLOCK_M[35584]);
				byte[] _MF_WSBLOCK_M_46 = _MF_WSBLOCK_M;
				int _MF_TEMP_592 = _L_STATUS_3;
				_MF_WSBLOCK_M_46[15467] = (byte)_MF_TEMP_592;
				_MF_TEMP_592 = _MF_TEMP_592 >> 8;
				_MF_WSBLOCK_M_46[15466] = (byte)_MF_TEMP_592;
				_MF_TEMP_592 = _MF_TEMP_592 >> 8;
				_MF_WSBLOCK_M_46[15465] = (byte)_MF_TEMP_592;
				_MF_WSBLOCK_M[15464] = (byte)(_MF_TEMP_592 >> 8);
				Comp5.Store32bit((int)_L_LENGTH_5, _MF_WSBLOCK_M, 35580);
				Comp5.Store32bit((int)_L_LENGTH_6, _MF_WSBLOCK_M, 35576);
				if (_MF_RC_1 != 0)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 758, 2);
				}
			}
			else if(_MF_WSBLOCK_M[64990] == 3)
			{
				_MF_RC_1 = 0;
				CBLDC003 _MF_OPT_CA_3 = (CBLDC003)this._MF_CIPTR_85;
				if(_MF_OPT_CA_3 == null)
				{
					this._MF_CIPTR_85 = Control.Load(typeof(CBLDC003).TypeHandle, this);
					_MF_OPT_CA_3 = (CBLDC003)this._MF_CIPTR_85;
				}
				Reference _L_SELECTOR_2 = new Reference(_MF_LCDATA.arh, _MF_LCDATA.ari, 65536, -1744830464);
				ushort _L_LENGTH_7 = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35574, 2);
				Reference _L_RECORD_6 = new Reference(_MF_LCDATA.arj, _MF_LCDATA.ark, 65536, -1744830464);
				ushort _L_LENGTH_8 = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35572, 2);
				int _L_STATUS_4 = _MF_OPT_CA_3.hb(_L_SELECTOR_2, ref _L_LENGTH_7, _L_RECORD_6, ref _L_LENGTH_8, ref _MF_WSBLOCK_M[35584]);
				byte[] _MF_WSBLOCK_M_47 = _MF_WSBLOCK_M;
				int _MF_TEMP_593 = _L_STATUS_4;
				_MF_WSBLOCK_M_47[15467] = (byte)_MF_TEMP_593;
				_MF_TEMP_593 = _MF_TEMP_593 >> 8;
				_MF_WSBLOCK_M_47[15466] = (byte)_MF_TEMP_593;
				_MF_TEMP_593 = _MF_TEMP_593 >> 8;
				_MF_WSBLOCK_M_47[15465] = (byte)_MF_TEMP_593;
				_MF_WSBLOCK_M[15464] = (byte)(_MF_TEMP_593 >> 8);
				Comp5.Store16bit((short)_L_LENGTH_7, _MF_WSBLOCK_M, 35574);
				Comp5.Store16bit((short)_L_LENGTH_8, _MF_WSBLOCK_M, 35572);
				if (_MF_RC_1 != 0)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 758, 2);
				}
			}
			else if(_MF_WSBLOCK_M[64990] == 103)
			{
				_MF_RC_1 = 0;
				CBLDC103 _MF_OPT_CA_4 = (CBLDC103)this._MF_CIPTR_86;
				if(_MF_OPT_CA_4 == null)
				{
					this._MF_CIPTR_86 = Control.Load(typeof(CBLDC103).TypeHandle, this);
					_MF_OPT_CA_4 = (CBLDC103)this._MF_CIPTR_86;
				}
				Reference _L_SELECTOR_3 = new Reference(_MF_LCDATA.arh, _MF_LCDATA.ari, 65536, -1744830464);
				uint _L_LENGTH_9 = Comp5.Load32bitU(_MF_WSBLOCK_M, 35580, 4);
				Reference _L_RECORD_7 = new Reference(_MF_LCDATA.arj, _MF_LCDATA.ark, 65536, -1744830464);
				uint _L_LENGTH_10 = Comp5.Load32bitU(_MF_WSBLOCK_M, 35576, 4);
				int _L_STATUS_5 = _MF_OPT_CA_4.hy(_L_SELECTOR_3, ref _L_LENGTH_9, _L_RECORD_7, ref _L_LENGTH_10, ref _MF_WSBLOCK_M[35584]);
				byte[] _MF_WSBLOCK_M_48 = _MF_WSBLOCK_M;
				int _MF_TEMP_594 = _L_STATUS_5;
				_MF_WSBLOCK_M_48[15467] = (byte)_MF_TEMP_594;
				_MF_TEMP_594 = _MF_TEMP_594 >> 8;
				_MF_WSBLOCK_M_48[15466] = (byte)_MF_TEMP_594;
				_MF_TEMP_594 = _MF_TEMP_594 >> 8;
				_MF_WSBLOCK_M_48[15465] = (byte)_MF_TEMP_594;
				_MF_WSBLOCK_M[15464] = (byte)(_MF_TEMP_594 >> 8);
				Comp5.Store32bit((int)_L_LENGTH_9, _MF_WSBLOCK_M, 35580);
				Comp5.Store32bit((int)_L_LENGTH_10, _MF_WSBLOCK_M, 35576);
				if (_MF_RC_1 != 0)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 758, 2);
				}
			}
			else if(_MF_WSBLOCK_M[64990] == 4)
			{
				_MF_RC_1 = 0;
				USRDC133 _MF_OPT_CA_5 = (USRDC133)this._MF_CIPTR_87;
				if(_MF_OPT_CA_5 == null)
				{
					this._MF_CIPTR_87 = Control.Load(typeof(USRDC133).TypeHandle, this);
					_MF_OPT_CA_5 = (USRDC133)this._MF_CIPTR_87;
				}
				Reference _L_RECORD_8 = new Reference(_MF_LCDATA.arh, _MF_LCDATA.ari, 65536, -1744830464);
				ushort _L_LENGTH_11 = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35574, 2);
				Reference _L_RECORD_9 = new Reference(_MF_LCDATA.arj, _MF_LCDATA.ark, 65536, -1744830464);
				ushort _L_LENGTH_12 = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35572, 2);
				// Selector 4 uses the same 2-byte length slots as selectors 5, 1 and 3.
				int _L_STATUS_6 = _MF_OPT_CA_5.CBLDC004(_L_RECORD_8, ref _L_LENGTH_11, _L_RECORD_9, ref _L_LENGTH_12, ref _MF_WSBLOCK_M[35584]);
				byte[] _MF_WSBLOCK_M_49 = _MF_WSBLOCK_M;
				int _MF_TEMP_595 = _L_STATUS_6;
				_MF_WSBLOCK_M_49[15467] = (byte)_MF_TEMP_595;
				_MF_TEMP_595 = _MF_TEMP_595 >> 8;
				_MF_WSBLOCK_M_49[15466] = (byte)_MF_TEMP_595;
				_MF_TEMP_595 = _MF_TEMP_595 >> 8;
				_MF_WSBLOCK_M_49[15465] = (byte)_MF_TEMP_595;
				_MF_WSBLOCK_M[15464] = (byte)(_MF_TEMP_595 >> 8);
				Comp5.Store16bit((short)_L_LENGTH_11, _MF_WSBLOCK_M, 35574);
				Comp5.Store16bit((short)_L_LENGTH_12, _MF_WSBLOCK_M, 35572);
				if (_MF_RC_1 != 0)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 758, 2);
				}
			}
			else
			{
				// For any other selector the arguments are boxed into an object array, so the
				// lengths and the flag byte go out as copies and must be copied back after the
				// call.
				object[] _CALL_VERB_ARGS = new object[5];
				_MF_RC_1 = 0;
				try
				{
					NestedProgram _L_FUNCTION_HANDLER_1 = (NestedProgram)_MF_NESTED_3;
					int _L_ARG_FLAGS_1 = 0;
					// The program name is built from the 8 bytes at 64720.
					string _L_PROGRAM_ID_1 = Helper.MoveAlphaToString(_MF_WSBLOCK_M, 64720, 8, this);
					_CALL_VERB_ARGS[0] = new Reference(_MF_LCDATA.arh, _MF_LCDATA.ari, 65536, -1744830464);
					_CALL_VERB_ARGS[1] = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35574, 2);
					_CALL_VERB_ARGS[2] = new Reference(_MF_LCDATA.arj, _MF_LCDATA.ark, 65536, -1744830464);
					_CALL_VERB_ARGS[3] = (ushort)Comp5.Load32bitU(_MF_WSBLOCK_M, 35572, 2);
					_CALL_VERB_ARGS[4] = _MF_WSBLOCK_M[35584];
					// Control.Call resolves the name through the handler held in _MF_NESTED_3; if
					// no such program exists it throws COBOLProgramNotFound, caught below, and the
					// status bytes at 15464 are left as they were.
					int _L_STATUS_7 = (int)Control.Call(_L_FUNCTION_HANDLER_1, (uint)_L_ARG_FLAGS_1, _L_PROGRAM_ID_1, _CALL_VERB_ARGS, this);
					byte[] _MF_WSBLOCK_M_50 = _MF_WSBLOCK_M;
					int _MF_TEMP_596 = _L_STATUS_7;
					_MF_WSBLOCK_M_50[15467] = (byte)_MF_TEMP_596;
					_MF_TEMP_596 = _MF_TEMP_596 >> 8;
					_MF_WSBLOCK_M_50[15466] = (byte)_MF_TEMP_596;
					_MF_TEMP_596 = _MF_TEMP_596 >> 8;
					_MF_WSBLOCK_M_50[15465] = (byte)_MF_TEMP_596;
					_MF_WSBLOCK_M[15464] = (byte)(_MF_TEMP_596 >> 8);
				}
				catch (QuabeVex.COBOL.Program.COBOLProgramNotFound)
				{
					// Marks the call as not found, which skips the copy-back and stores the
					// literal at 758 into the code at 35296.
					_MF_RC_1 = 1;
				}
				if (_MF_RC_1 == 0)
				{
					// Copy-back happens only after a successful call: the unboxed ushort lengths
					// go to 35574/35572 and the flag to 35584.
					Comp5.Store16bit((short)((ushort)_CALL_VERB_ARGS[1]), _MF_WSBLOCK_M, 35574);
					Comp5.Store16bit((short)((ushort)_CALL_VERB_ARGS[3]), _MF_WSBLOCK_M, 35572);
					_MF_WSBLOCK_M[35584] = (byte)_CALL_VERB_ARGS[4];
				}
				else
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 758, 2);
				}
			}
			// Runs after every branch: when 35296 holds the literal at 758, as set on a not-found
			// call, the 4-byte status at 15464 is replaced by the literal at 3258.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 758, 2) == 0)
			{
				Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 15464, _MF_LITBLOCK, 3258, 4);
			}
		}
		/// <summary>
		/// Prepares a dispatcher call. The second buffer is taken from apj/apk, and the value at
		/// 64796 goes into both length slots (16 bits at 35572, all 4 bytes at 35576) so a helper
		/// of either width sees it. The flag byte is set to 1.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_802794_344(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK_M = this._MF_WSBLOCK;
			_MF_LCDATA.arj = _MF_LCDATA.apj;
			_MF_LCDATA.ark = _MF_LCDATA.apk;
			Comp5.Store16bit((short)Comp5.Load32bitU(_MF_WSBLOCK_M, 64796, 4), _MF_WSBLOCK_M, 35572);
			Buffer.BlockCopy(_MF_WSBLOCK_M, 64796, _MF_WSBLOCK_M, 35576, 4);
			_MF_WSBLOCK_M[35584] = 1;
			this._MF_PERFORM_802794_903(ref _MF_LCDATA);
			// The status is checked only when the code at 35296 is 48; a status equal to the
			// 4-byte literal at 0 publishes the returned second length into 35412.
			if (_MF_WSBLOCK_M[35296] == 48)
			{
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK_M, 15464, _MF_LITBLOCK, 0, 4) == 0)
				{
					// Reads the length from the slot the helper actually updated: the 4-byte slot
					// for 101/103, otherwise the 2-byte slot widened to 32 bits, so 0x01F4 becomes
					// 500 at 35412.
					if (_MF_WSBLOCK_M[64990] == 101 || _MF_WSBLOCK_M[64990] == 103)
					{
						Buffer.BlockCopy(_MF_WSBLOCK_M, 35576, _MF_WSBLOCK_M, 35412, 4);
					}
					else
					{
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK_M, 35572, 2), _MF_WSBLOCK_M, 35412);
					}
				}
				else
				{
					// Any other status turns the code at 35296 into the literal at 2905 and
					// records 4 at 37447, telling this failure apart from the ones that record 2,
					// 3 or 9.
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 2905, 2);
					_MF_WSBLOCK_M[37447] = 4;
				}
			}
			// 37096 is overwritten only while it still holds the literal at 324, so a code stored
			// there earlier is not replaced.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK_M, 37096, _MF_LITBLOCK, 324, 2) == 0)
			{
				Buffer.BlockCopy(_MF_WSBLOCK_M, 35296, _MF_WSBLOCK_M, 37096, 2);
			}
		}
		/// <summary>
		/// When qt is zero, sets 35396 to rm plus 4 and calls _MF_PERFORM_802794_36. It then turns
		/// the 64-bit value left at 35432 into a Reference and stores its array and index in both
		/// arh/ari and qe/qf. Otherwise it stores the literal at 760 into 35296.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_802794_889(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK_M = this._MF_WSBLOCK;
			if (0 == this.qt)
			{
				Comp5.Store32bit((int)this.rm, _MF_WSBLOCK_M, 35396);
				// For example, rm = 96 gives 35396 = 100.
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) + 4, _MF_WSBLOCK_M, 35396);
				this._MF_PERFORM_802794_36(ref _MF_LCDATA);
				// The 64-bit value is staged at 30184 first, and Reference.GetReference is given
				// that value read back.
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK_M, 35432, 8), _MF_WSBLOCK_M, 30184);
				Reference _L_FPRECORD_1 = QuabeVex.COBOL.Program.Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK_M, 30184, 8), 0, this);
				_MF_LCDATA.arh = _L_FPRECORD_1.Bytes;
				_MF_LCDATA.ari = _L_FPRECORD_1.Index;
				GARDELIO _MF_THIS_PASS_3 = this;
				GARDELIO _MF_THIS_PASS_4 = this;
				byte[] _MF_TEMP_597 = _MF_LCDATA.arh;
				int _MF_TEMP_598 = _MF_LCDATA.ari;
				_MF_THIS_PASS_4.qe = _MF_TEMP_597;
				_MF_THIS_PASS_3.qf = _MF_TEMP_598;
			}
			else
			{
				Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 760, 2);
			}
			// This is also true when _MF_PERFORM_802794_36 itself left the literal at 760 in
			// 35296, so rl is cleared on either path that ends with that code.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 760, 2) == 0)
			{
				this.rl = 0u;
			}
		}
		/// <summary>
		/// Sets the starting value at 35396. If the 4-byte value at 64952 is nonzero and either
		/// flag at 64981 or 64994 is set, it starts from 64952, calls _MF_PERFORM_802794_331 and,
		/// when 35296 is 48, decodes through _MF_PERFORM_802794_541. Otherwise it starts from the
		/// value at 64792 and forces 37082 to 64 and 35296 to the literal at 324.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_802794_542(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK_M = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK_M, 64952, 4) != 0)
			{
				if (_MF_WSBLOCK_M[64981] != 0 || _MF_WSBLOCK_M[64994] != 0)
				{
					Buffer.BlockCopy(_MF_WSBLOCK_M, 64952, _MF_WSBLOCK_M, 35396, 4);
					this._MF_PERFORM_802794_331(ref _MF_LCDATA);
					if (_MF_WSBLOCK_M[35296] == 48)
					{
						this._MF_PERFORM_802794_541(ref _MF_LCDATA);
					}
				}
				else
				{
					// Both fallback paths make the same three stores.
					Buffer.BlockCopy(_MF_WSBLOCK_M, 64792, _MF_WSBLOCK_M, 35396, 4);
					_MF_WSBLOCK_M[37082] = 64;
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 324, 2);
				}
			}
			else
			{
				Buffer.BlockCopy(_MF_WSBLOCK_M, 64792, _MF_WSBLOCK_M, 35396, 4);
				_MF_WSBLOCK_M[37082] = 64;
				Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 324, 2);
			}
			// Whichever path ran, the final 35396 is saved at 37384.
			Buffer.BlockCopy(_MF_WSBLOCK_M, 35396, _MF_WSBLOCK_M, 37384, 4);
		}
		/// <summary>
		/// Starts from the value set by _MF_PERFORM_802794_542 and advances 35396 according to the
		/// type byte at 37082, then calls _MF_PERFORM_802794_331 and, unless 65152 is 6,
		/// _MF_PERFORM_802794_541 for the next type and value. It stops when a step does not pass
		/// the last accepted value at 35404, when rp is exceeded, or when 331 leaves a code other
		/// than 48.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_802794_891(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK_M = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_542(ref _MF_LCDATA);
			// With 3 at 64969 and the literal at 3262 in 37078, the start is reset to the value at
			// 64792, whatever 542 chose.
			if (_MF_WSBLOCK_M[64969] == 3 && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK_M, 37078, _MF_LITBLOCK, 3262, 2) == 0)
			{
				Buffer.BlockCopy(_MF_WSBLOCK_M, 64792, _MF_WSBLOCK_M, 35396, 4);
			}
			Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35404, _MF_LITBLOCK, 0, 4);
			while (true)
			{
				// Checked before any step: a start beyond rp ends with the code at 2905 and 2 at
				// 37447.
				if (Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) > this.rp)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 2905, 2);
					_MF_WSBLOCK_M[37447] = 2;
					break;
				}
				byte _L_RESULT_2 = _MF_WSBLOCK_M[37082];
				// Types 0x50, 0x80, 0xB0 and 0xD0 add the values at 64952 and 64932; 35396 = 100,
				// 64952 = 4 and 64932 = 20 give 124.
				if (_L_RESULT_2 == 0x50 || _L_RESULT_2 == 0x80 || _L_RESULT_2 == 0xB0 || _L_RESULT_2 == 0xD0)
				{
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) + Comp5.Load32bitU(_MF_WSBLOCK_M, 64952, 4)), _MF_WSBLOCK_M, 35396);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) + Comp5.Load32bitU(_MF_WSBLOCK_M, 64932, 4)), _MF_WSBLOCK_M, 35396);
					// _MF_PERFORM_802794_331 runs here only when the new value passes 35404.
					if (Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) > Comp5.Load32bitU(_MF_WSBLOCK_M, 35404, 4))
					{
						this._MF_PERFORM_802794_331(ref _MF_LCDATA);
					}
					// With flag 37094 set, the 64932 part is taken back before
					// _MF_PERFORM_802794_890 and the value at 65052 is added after it; with 65052
					// = 8 the example goes 124, 104, then 112 if 890 leaves 35396 alone.
					if (_MF_WSBLOCK_M[37094] != 0)
					{
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) - Comp5.Load32bitU(_MF_WSBLOCK_M, 64932, 4)), _MF_WSBLOCK_M, 35396);
						this._MF_PERFORM_802794_890(ref _MF_LCDATA);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) + Comp5.Load32bitU(_MF_WSBLOCK_M, 65052, 4)), _MF_WSBLOCK_M, 35396);
					}
				}
				else if (_L_RESULT_2 == 0x60)
				{
					// Type 0x60 does not add to the current value; it resets 35396 to the sum of
					// the values at 64952 and 64912.
					Buffer.BlockCopy(_MF_WSBLOCK_M, 64952, _MF_WSBLOCK_M, 35396, 4);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) + Comp5.Load32bitU(_MF_WSBLOCK_M, 64912, 4)), _MF_WSBLOCK_M, 35396);
				}
				else
				{
					// Any other type goes through _MF_PERFORM_802794_136; the value at 64952 is
					// added unless 65152 is 6, and 65052 is added when 37094 is set.
					this._MF_PERFORM_802794_136(ref _MF_LCDATA);
					if (_MF_WSBLOCK_M[65152] != 6)
					{
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) + Comp5.Load32bitU(_MF_WSBLOCK_M, 64952, 4)), _MF_WSBLOCK_M, 35396);
					}
					if (_MF_WSBLOCK_M[37094] != 0)
					{
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) + Comp5.Load32bitU(_MF_WSBLOCK_M, 65052, 4)), _MF_WSBLOCK_M, 35396);
					}
				}
				// Ends the walk when the new value is not beyond the last accepted one at 35404,
				// which also stops the loop if a step adds nothing.
				if (Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) <= Comp5.Load32bitU(_MF_WSBLOCK_M, 35404, 4))
				{
					break;
				}
				// Going past rp after a step ends with the code at 2905 and 3 at 37447.
				if (Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) > this.rp)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35296, _MF_LITBLOCK, 2905, 2);
					_MF_WSBLOCK_M[37447] = 3;
					break;
				}
				this._MF_PERFORM_802794_331(ref _MF_LCDATA);
				if (_MF_WSBLOCK_M[35296] != 48)
				{
					break;
				}
				// The value that passed these checks becomes the new reference point for the
				// no-progress test.
				Buffer.BlockCopy(_MF_WSBLOCK_M, 35396, _MF_WSBLOCK_M, 35404, 4);
				// When 65152 is 6, 541 is skipped, so 37082, 35396 and 37384 keep their contents
				// into the next pass.
				if (_MF_WSBLOCK_M[65152] != 6)
				{
					this._MF_PERFORM_802794_541(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_WSBLOCK_M, 35396, _MF_WSBLOCK_M, 37384, 4);
				}
			}
		}
		/// <summary>
		/// Decodes bytes of art starting at aru. Unless 64979 is 255, it moves the high nibble of
		/// the first byte into the type byte 37082 and clears that nibble in art itself. It then
		/// reads a big-endian value of 2 bytes if 64952 holds 2, otherwise 4 bytes, into 35396.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_802794_541(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK_M = this._MF_WSBLOCK;
			int _L_START_1;
			int _L_LENGTH_13;
			byte[] _L_STRING_1;
			int _L_START_2;
			int _L_LENGTH_14;
			if (_MF_WSBLOCK_M[64979] != 255)
			{
				// A first byte of 0x53 gives 37082 = 0x50 and leaves 0x03 in art, so the value
				// read next excludes the type bits.
				_MF_WSBLOCK_M[37082] = (byte)((uint)_MF_LCDATA.art[_MF_LCDATA.aru] & 240u);
				_MF_LCDATA.art[_MF_LCDATA.aru] = (byte)((uint)_MF_LCDATA.art[_MF_LCDATA.aru] - (uint)_MF_WSBLOCK_M[37082]);
				// Under mode 3 at 64969, the literal at 3262 in 37078, and 35392 equal to the
				// value at 64800, the last 64936 bytes of that span are compared with the bytes at
				// 64962. A match sets the type to 32; with 64800 = 100 and 64936 = 8 the compare
				// covers art[aru+92..aru+99].
				if (_MF_WSBLOCK_M[64969] == 3 && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK_M, 37078, _MF_LITBLOCK, 3262, 2) == 0 && Comp5.Load32bitU(_MF_WSBLOCK_M, 35392, 4) == Comp5.Load32bitU(_MF_WSBLOCK_M, 64800, 4))
				{
					_L_START_1 = _MF_LCDATA.aru;
					_L_LENGTH_13 = ((int)Comp5.Load32bitU(_MF_WSBLOCK_M, 64800, 4) - (int)Comp5.Load32bitU(_MF_WSBLOCK_M, 64936, 4) + 1 - 1);
					_L_STRING_1 = _MF_LCDATA.art;
					int _L_LENGTH_4 = (int)Comp5.Load32bitU(_MF_WSBLOCK_M, 64936, 4);
					if (Alphanumeric.CompareAlphaToAlpha(_L_STRING_1, _L_START_1 + _L_LENGTH_13, _MF_WSBLOCK_M, 64962, _L_LENGTH_4) == 0)
					{
						_MF_WSBLOCK_M[37082] = 32;
					}
				}
				if (Comp5.Load32bitU(_MF_WSBLOCK_M, 64952, 4) == 2)
				{
					byte[] _MF_TEMP_599 = _MF_LCDATA.art;
					int _MF_TEMP_600 = _MF_LCDATA.aru;
					byte[] _L_LENGTH_16 = _MF_TEMP_599;
					_L_START_2 = _MF_TEMP_600;
					// The loop shifts in one more byte per pass, one pass for the 2-byte form:
					// masked bytes 0x01 0x2C yield 0x012C = 300.
					int _L_OPERATION_1 = _L_LENGTH_16[_MF_TEMP_600];
					_L_LENGTH_14 = _MF_TEMP_600 + 1;
					do
					{
						int _MF_TEMP_540 = _L_OPERATION_1 << 8;
						byte[] _MF_TEMP_601 = _L_LENGTH_16;
						_L_START_2 = _L_START_2 + 1;
						_L_OPERATION_1 = _MF_TEMP_540 + _MF_TEMP_601[_L_START_2];
					} while (_L_START_2 != _L_LENGTH_14);
					Comp5.Store32bit((int)_L_OPERATION_1, _MF_WSBLOCK_M, 35396);
				}
				else
				{
					byte[] _MF_TEMP_602 = _MF_LCDATA.art;
					int _MF_TEMP_603 = _MF_LCDATA.aru;
					byte[] _L_LENGTH_17 = _MF_TEMP_602;
					_L_START_2 = _MF_TEMP_603;
					// In the 4-byte form, three passes shift in the bytes at aru+1 through aru+3.
					int _L_OPERATION_2 = _L_LENGTH_17[_MF_TEMP_603];
					_L_LENGTH_14 = _MF_TEMP_603 + 3;
					do
					{
						int _MF_TEMP_542 = _L_OPERATION_2 << 8;
						byte[] _MF_TEMP_604 = _L_LENGTH_17;
						_L_START_2 = _L_START_2 + 1;
						_L_OPERATION_2 = _MF_TEMP_542 + _MF_TEMP_604[_L_START_2];
					} while (_L_START_2 != _L_LENGTH_14);
					Comp5.Store32bit((int)_L_OPERATION_2, _MF_WSBLOCK_M, 35396);
				}
				// With 64540 equal to 1 and 64979 above 2, the original type is kept at 37083 and
				// 37082 is replaced by a byte from the table at 29696, indexed by the high nibble:
				// 0x50 / 16 = 5 reads byte 29700.
				if (_MF_WSBLOCK_M[64540] == 1 && _MF_WSBLOCK_M[64979] > 2)
				{
					_MF_WSBLOCK_M[37083] = _MF_WSBLOCK_M[37082];
					_MF_WSBLOCK_M[37082] = (byte)((uint)_MF_WSBLOCK_M[37082] / 16u);
					_MF_WSBLOCK_M[37082] = _MF_WSBLOCK_M[29696 + (_MF_WSBLOCK_M[37082] - 1)];
				}
			}
			else
			{
				// When 64979 is 255 there is no type nibble: 37082 becomes 64, and the 2-byte
				// big-endian value at aru+4 and aru+5, minus 4, goes to 35396, so 0x00 0x64 gives
				// 96.
				_MF_WSBLOCK_M[37082] = 64;
				byte[] _MF_TEMP_605 = _MF_LCDATA.art;
				int _MF_TEMP_606 = _MF_LCDATA.aru + 4;
				byte[] _L_LENGTH_18 = _MF_TEMP_605;
				_L_START_2 = _MF_TEMP_606;
				int _L_OPERATION_3 = _L_LENGTH_18[_MF_TEMP_606];
				_L_LENGTH_14 = _MF_TEMP_606 + 1;
				do
				{
					int _MF_TEMP_544 = _L_OPERATION_3 << 8;
					byte[] _MF_TEMP_607 = _L_LENGTH_18;
					_L_START_2 = _L_START_2 + 1;
					_L_OPERATION_3 = _MF_TEMP_544 + _MF_TEMP_607[_L_START_2];
				} while (_L_START_2 != _L_LENGTH_14);
				Comp5.Store32bit((int)_L_OPERATION_3, _MF_WSBLOCK_M, 35396);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) - 4, _MF_WSBLOCK_M, 35396);
			}
		}
		/// <summary>
		/// Moves the 64-bit value at 35320 forward by 35396 minus 1 and calls
		/// _MF_PERFORM_802794_182. When 35298 is 1 it clears 37037 and calls 182 again, then moves
		/// 35320 back. With 35320 = 1000 and 35396 = 50, 35320 is 1049 during the calls and 1000
		/// after, if the calls leave both values unchanged.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_802794_642(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK_M = this._MF_WSBLOCK;
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK_M, 35320, 8) + Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4), _MF_WSBLOCK_M, 35320);
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK_M, 35320, 8) - 1L, _MF_WSBLOCK_M, 35320);
			this._MF_PERFORM_802794_182(ref _MF_LCDATA);
			if (_MF_WSBLOCK_M[35298] == 1)
			{
				_MF_WSBLOCK_M[37037] = 0;
				this._MF_PERFORM_802794_182(ref _MF_LCDATA);
			}
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK_M, 35320, 8) - Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4), _MF_WSBLOCK_M, 35320);
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK_M, 35320, 8) + 1L, _MF_WSBLOCK_M, 35320);
			// When 35298 is 1, 35396 is set to the literal at 0. If 35320 is below the 64-bit
			// value at 64680, 35396 is set to the gap instead: 64680 = 1200 and 35320 = 1000 give
			// 200.
			if (_MF_WSBLOCK_M[35298] == 1)
			{
				Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 35396, _MF_LITBLOCK, 0, 4);
				if (Comp5.Load64bitU(_MF_WSBLOCK_M, 35320, 8) < Comp5.Load64bitU(_MF_WSBLOCK_M, 64680, 8))
				{
					Comp5.Store64bitS((long)Comp5.Load64bitU(_MF_WSBLOCK_M, 64680, 8), _MF_WSBLOCK_M, 35396, 4);
					Comp5.Store64bitS(Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) - (long)Comp5.Load64bitU(_MF_WSBLOCK_M, 35320, 8), _MF_WSBLOCK_M, 35396, 4);
				}
				// Only while 37096 still holds the literal at 324 is it set to the literal at
				// 2905, with 9 recorded at 37447.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK_M, 37096, _MF_LITBLOCK, 324, 2) == 0)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 37096, _MF_LITBLOCK, 2905, 2);
					_MF_WSBLOCK_M[37447] = 9;
				}
			}
		}
		/// <summary>
		/// With 64975 zero, 35396 starts at the value at 64800, plus 65052 when 37094 is set. Then
		/// 642, 331 and 541 run in that order and the result is saved at 37384. Any other value
		/// hands the work to 891.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_802794_885(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK_M = this._MF_WSBLOCK;
			if (_MF_WSBLOCK_M[64975] == 0)
			{
				Buffer.BlockCopy(_MF_WSBLOCK_M, 64800, _MF_WSBLOCK_M, 35396, 4);
				if (_MF_WSBLOCK_M[37094] != 0)
				{
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK_M, 35396, 4) + Comp5.Load32bitU(_MF_WSBLOCK_M, 65052, 4)), _MF_WSBLOCK_M, 35396);
				}
				this._MF_PERFORM_802794_642(ref _MF_LCDATA);
				// A literal at 2905 in 37096, including one placed by 642, is put back to the
				// literal at 324; 37447 keeps whatever 642 recorded.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK_M, 37096, _MF_LITBLOCK, 2905, 2) == 0)
				{
					Alphanumeric.CopyBlock(_MF_WSBLOCK_M, 37096, _MF_LITBLOCK, 324, 2);
				}
				this._MF_PERFORM_802794_331(ref _MF_LCDATA);
				this._MF_PERFORM_802794_541(ref _MF_LCDATA);
				Buffer.BlockCopy(_MF_WSBLOCK_M, 35396, _MF_WSBLOCK_M, 37384, 4);
			}
			else
			{
				this._MF_PERFORM_802794_891(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Fills the 260 bytes at 37464 with spaces, then copies in the byte count held at 64868
		/// from apx, starting 809 bytes past apy. Bytes after that count stay spaces, and a count
		/// of zero leaves the whole area blank.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_802794_754(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK_M = this._MF_WSBLOCK;
			Alphanumeric.InitBlock(_MF_WSBLOCK_M, 37464, (byte)0x20, 260);
			int _MF_TEMP_608 = _MF_LCDATA.apy + 809;
			Buffer.BlockCopy(_MF_LCDATA.apx, _MF_TEMP_608, _MF_WSBLOCK_M, 37464, (int)Comp5.Load32bitU(_MF_WSBLOCK_M, 64868, 4));
		}
	}
}
