/*
 * Copies the contents of one or two byte-stream files through a nested file-system program, then
 * swaps files in with a replace call. Alongside this are wrappers that send 216-byte control
 * blocks to the external file and sort handlers. All routines share the _MF_WSBLOCK byte area,
 * aliased as LS_AREA, for handles, offsets, names and control blocks. They report status through
 * baj and the _MF_LCDATA argument. _MF_PERFORM_346_29 drives the copy: it points the write handle
 * and source name at each file in turn, runs _MF_PERFORM_346_31 for each, closes the write handles
 * and calls FS_REPLACE_FILE, and a nonzero baj before the replace skips the remaining steps and
 * runs _MF_PERFORM_346_28 instead.
 */
#pragma warning disable 1591

namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Runtime;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Info;

	[Callable, Settings(16387, 7172, 0), Charset("ASCII")]
	public partial class rbldsub : IObjectControl
	{
		/// <summary>
		/// Nested program that the copy and replace steps call by entry name (FS_WRITE_FILE,
		/// FS_CLOSE_FILE, FS_REPLACE_FILE) through Control.Call.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly NestedProgram _MF_NESTED_1 = new NestedProgram(typeof(SEPP1000).TypeHandle);
		private uint ayi;
		private uint ayj;
		private uint ayk;
		private uint ayl;
		private byte aym;
		private uint ayn;
		private byte ayo;
		private ushort ayp;
		private byte ayq;
		private byte ayr;
		private ushort ays;
		private ushort ayt;
		private byte ayu;
		/// <summary>
		/// Set to 1 only while _MF_PERFORM_346_34 calls _MF_PERFORM_346_53, and reset to 0 after
		/// that call returns.
		/// </summary>
		private byte ayv;
		private uint ayw;
		/// <summary>
		/// Must be zero, along with byte 10 of the bbo area, for _MF_PERFORM_346_33 to trim and
		/// pass on the name at offset 5624.
		/// </summary>
		private byte ayx;
		private byte ayy;
		private uint ayz;
		private uint aza;
		private ulong azb;
		private ulong azc;
		/// <summary>
		/// Handed to FS_WRITE_FILE inside the argument array and read back from it after each call,
		/// so a change made by the nested program carries over to the next chunk.
		/// </summary>
		private byte azd;
		/// <summary>
		/// Open flags for CBL_OPEN_FILE, set to 1|32|64|128 = 225 before each open; azf and azg are
		/// passed with it by ref.
		/// </summary>
		private byte aze;
		private byte azf;
		private byte azg;
		/// <summary>
		/// Flags byte for CBL_READ_FILE: 128 for the first read that fills azz, 0 for every read in
		/// the copy loop.
		/// </summary>
		private byte azh;
		private byte azi;
		private byte azj;
		private byte azk;
		private uint azl;
		private uint azm;
		private uint azn;
		private uint azo;
		private byte azp;
		private byte azq;
		private byte azr;
		private int azs;
		private uint azt;
		private uint azu;
		private uint azv;
		private uint azw;
		private uint azx;
		private ulong azy;
		/// <summary>
		/// End offset for the copy loop, taken from the offset field at 4680 after the first read;
		/// the loop runs until the read offset equals it.
		/// </summary>
		private ulong azz;
		private ushort baa;
		private ulong bab;
		private ulong bac;
		private uint bad;
		private ushort bae;
		private ushort baf;
		private byte bag;
		private ulong bah;
		private uint bai;
		/// <summary>
		/// Result code of the last runtime or nested call. Each step of the copy routines runs only
		/// while it is zero, and the error paths overwrite it with 21 or 32.
		/// </summary>
		internal int baj;
		internal short bak;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly NestedProgram _MF_NESTED_2 = new NestedProgram(typeof(SEPP1000_COLD).TypeHandle);
		private byte bal;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIELD_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }
            set
            {
                _MF_control = value;
            }
        }

		/// <summary>
		/// Each call wrapper below loads its callee into its own slot on first use and reuses it
		/// afterwards; the six wrappers shown use slots 1 to 6 in order.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_3;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_4;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_5;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_6;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_7;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_8;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_9;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_10;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_11;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_12;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_13;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_14;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_15;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_16;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_2;
		/// <summary>
		/// Working storage that the perform routines alias as LS_AREA; it holds file handles,
		/// offsets, names, status bytes and the 216-byte handler control blocks.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;

		/// <summary>
		/// Loads GARDELIO into slot 1 on the first call. Bytes 68 and 69 of the 216-byte block at
		/// 33192 get 250 and the low byte of _MF_FHPARAM (259 gives 3). EXTFH then receives those
		/// two bytes and the whole block. Each wrapper below repeats this with its own slot and its
		/// own block, the blocks lying 216 bytes apart.
		/// </summary>
		[SpecialName]
		private void _MF_CALLFH_RECOVEREDFILE_00000B2C(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			IObjectControl cip = _MF_CIPTR_1;
			if (cip == null)
			{
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                cip = _MF_CIPTR_1;
			}
			GARDELIO callI = (GARDELIO)cip;
			_MF_WSBLOCK[33192 + 68] = (byte)250;
			_MF_WSBLOCK[33192 + 69] = (byte)_MF_FHPARAM;
			callI.EXTFH(new Reference(_MF_WSBLOCK, 33192 + 68, 2), new Reference(_MF_WSBLOCK, 33192, 216));
		}

		[SpecialName]
		private void CallCompareFile(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			IObjectControl cip = _MF_CIPTR_2;
			if (cip == null)
			{
                _MF_CIPTR_2 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                cip = _MF_CIPTR_2;
			}
			GARDELIO callI = (GARDELIO)cip;
			_MF_WSBLOCK[33408 + 68] = (byte)250;
			_MF_WSBLOCK[33408 + 69] = (byte)_MF_FHPARAM;
			callI.EXTFH(new Reference(_MF_WSBLOCK, 33408 + 68, 2), new Reference(_MF_WSBLOCK, 33408, 216));
		}

		/// <summary>
		/// Same pattern, but loads EXTSM and calls its _EXTSM entry with the block at 33624.
		/// </summary>
		[SpecialName]
		private void CallSortFile(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			IObjectControl cip = _MF_CIPTR_3;
			if (cip == null)
			{
                _MF_CIPTR_3 = Control.Load(typeof(EXTSM).TypeHandle, this);
                cip = _MF_CIPTR_3;
			}
			EXTSM callI = (EXTSM)cip;
			_MF_WSBLOCK[33624 + 68] = (byte)250;
			_MF_WSBLOCK[33624 + 69] = (byte)_MF_FHPARAM;
			callI._EXTSM(new Reference(_MF_WSBLOCK, 33624 + 68, 2), new Reference(_MF_WSBLOCK, 33624, 216));
		}

		[SpecialName]
		private void bap(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			IObjectControl cip = _MF_CIPTR_4;
			if (cip == null)
			{
                _MF_CIPTR_4 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                cip = _MF_CIPTR_4;
			}
			GARDELIO callI = (GARDELIO)cip;
			_MF_WSBLOCK[33840 + 68] = (byte)250;
			_MF_WSBLOCK[33840 + 69] = (byte)_MF_FHPARAM;
			callI.EXTFH(new Reference(_MF_WSBLOCK, 33840 + 68, 2), new Reference(_MF_WSBLOCK, 33840, 216));
		}

		[SpecialName]
		private void baq(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			IObjectControl cip = _MF_CIPTR_5;
			if (cip == null)
			{
                _MF_CIPTR_5 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                cip = _MF_CIPTR_5;
			}
			GARDELIO callI = (GARDELIO)cip;
			_MF_WSBLOCK[34056 + 68] = (byte)250;
			_MF_WSBLOCK[34056 + 69] = (byte)_MF_FHPARAM;
			callI.EXTFH(new Reference(_MF_WSBLOCK, 34056 + 68, 2), new Reference(_MF_WSBLOCK, 34056, 216));
		}

		/// <summary>
		/// Same call as the other GARDELIO wrappers, using the block at 34272. Afterwards
		/// Helper.MoveStatus copies the block's status into working storage at 512, which the other
		/// wrappers do not do.
		/// </summary>
		[SpecialName]
		private void _MF_CALLFH_RECOVEREDFILE_00000B53(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			IObjectControl cip = _MF_CIPTR_6;
			if (cip == null)
			{
                _MF_CIPTR_6 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                cip = _MF_CIPTR_6;
			}
			GARDELIO callI = (GARDELIO)cip;
			_MF_WSBLOCK[34272 + 68] = (byte)250;
			_MF_WSBLOCK[34272 + 69] = (byte)_MF_FHPARAM;
			callI.EXTFH(new Reference(_MF_WSBLOCK, 34272 + 68, 2), new Reference(_MF_WSBLOCK, 34272, 216));
			Helper.MoveStatus(_MF_WSBLOCK, 34272, _MF_WSBLOCK, 512);
		}

		/// <summary>
		/// Runs _MF_PERFORM_346_19 and returns true in every case, whatever that routine leaves in
		/// baj.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_346_145(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] LS_AREA = _MF_WSBLOCK;
			_MF_PERFORM_346_19(ref _MF_LCDATA);
			return true;
		}

		/// <summary>
		/// Frees the memory whose 64-bit address is stored at offset 472 and keeps CBL_FREE_MEM's
		/// result in baj.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_26(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] LS_AREA = _MF_WSBLOCK;
			baj = MemoryAPI.CBL_FREE_MEM((IntPtr)Comp5.Load64bitU(LS_AREA, 472, 8));
		}

		/// <summary>
		/// Only when byte 10 of the bbo area and ayx are both zero: trims trailing spaces from the
		/// 256-byte name at 5624 and writes one literal byte right after its last non-space
		/// character. It then stores the field's address at 2930 and two literal bytes at 2912, and
		/// runs _MF_PERFORM_346_36.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_33(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] LS_AREA = _MF_WSBLOCK;
			if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == 0 && (byte)0 == ayx)
			{
				Comp5.Store32bit(256, LS_AREA, 4936);
				while (true)
				{
					// The counter at 4936 walks back from 256 while the byte at that position is a
					// space, stopping at 1. For "ABC" plus 253 spaces it stops at 3 and the
					// literal lands at index 3. An all-space field stops at 1, so its first byte
					// is kept.
					if (LS_AREA[5624 + (int)Comp5.Load32bitU(LS_AREA, 4936, 4) - 1] == 32 && Comp5.Load32bitU(LS_AREA, 4936, 4) != (uint)1)
					{
						Comp5.Store32bit((int)Comp5.Load32bitU(LS_AREA, 4936, 4) + -1, LS_AREA, 4936);
						continue;
					}
					Buffer.BlockCopy(_MF_LITBLOCK, (int)0, LS_AREA, 5624 + (int)Comp5.Load32bitU(LS_AREA, 4936, 4) + 1 - 1, (int)1);
					Comp5.Store64bit(Reference.GetPointer64(LS_AREA, 5624, 0, this), LS_AREA, 2930);
					Alphanumeric.CopyBlock(LS_AREA, 2912, _MF_LITBLOCK, 1, 2);
					_MF_PERFORM_346_36(ref _MF_LCDATA);
					break;
				}
			}
		}

		[SpecialName]
		private void _MF_PERFORM_346_34(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] LS_AREA = _MF_WSBLOCK;
			ayv = (byte)1;
			_MF_PERFORM_346_53(ref _MF_LCDATA);
			ayv = (byte)0;
		}

		/// <summary>
		/// Copies the file named by the 256 bytes at bcy, in chunks through FS_WRITE_FILE, to the
		/// handle at 4608. It then closes the source and either deletes it or sets baj from the
		/// four status bytes at bbo+28. Read failures put the runtime code in bbq and set 21; write
		/// failures put it in bbs and set 32.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_31(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] LS_AREA = _MF_WSBLOCK;
			aze = 0;
			aze = (byte)((byte)(aze | 1) | 32L | 64L | 128L);
			azf = 0;

			// The handle goes to 4672. On failure the 16-bit runtime code is kept at 5880 and in
			// bbq, and the handle field is zeroed.
			baj = ByteStreamAPI.CBL_OPEN_FILE(new Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464), ref aze, ref azf, ref azg, new Reference(LS_AREA, 4672, 4, -1744830464));
			if (0 != baj)
			{
				Comp5.Store16bit(baj, LS_AREA, 5880);
				Buffer.BlockCopy(LS_AREA, 5880, _MF_LCDATA.bbq, _MF_LCDATA.bbr, 2);
				baj = 21;
				Alphanumeric.CopyBlock(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, _MF_LITBLOCK, 11, 4);
				Alphanumeric.InitBlock(LS_AREA, 4672, (byte)0, 4);
			}
			if (0 == baj)
			{
				azh = (byte)128;

				Alphanumeric.CopyBlock(LS_AREA, 4680, _MF_LITBLOCK, 15, 8);
	            // This first read carries flag 128 and a buffer at 10008; only the offset it
	            // leaves at 4680 is used afterwards, as azz.
	            baj = ByteStreamAPI.CBL_READ_FILE(new Reference(LS_AREA, 4672, 4, -1744830464), new Reference(LS_AREA, 4680, 8, 169000967), new Reference(LS_AREA, 4688, 4, 168345603), ref azh, new Reference(LS_AREA, 10008, 4080, -1744830464));

				azz = Comp5.Load64bitU(LS_AREA, 4680, 8);
			}
			if (0 == baj)
			{
				azh = (byte)0;

				// The chunk length at 4688, the write offset at 4616 and the read offset at 4680
				// are set from literals before the loop.
				Alphanumeric.CopyBlock(LS_AREA, 4688, _MF_LITBLOCK, 23, 4);
                Alphanumeric.CopyBlock(LS_AREA, 4616, _MF_LITBLOCK, 15, 8);
				Alphanumeric.CopyBlock(LS_AREA, 4680, _MF_LITBLOCK, 15, 8);
				while (true)
				{
					// If the starting offset already equals azz, the loop never runs and nothing
					// is written.
					if (Comp5.Load64bitU(LS_AREA, 4680, 8) != azz)
					{
						Buffer.BlockCopy(LS_AREA, 4680, LS_AREA, 4592, 8);
						// The chunk end, read offset plus the big-endian length at 4688, goes to
						// 4592. Past azz, the length is cut to azz minus the read offset: with azz
						// 10000, offset 8192 and length 4096, the end 12288 becomes a length of
						// 1808. The read offset then lands exactly on azz, which the inequality
						// test needs in order to stop.
						Comp5.Store64bit(Comp5.Load64bitU(LS_AREA, 4592, 8) + (uint)((((LS_AREA[4688] << 8) + LS_AREA[4689] << 8) + LS_AREA[4690] << 8) + LS_AREA[4691]), LS_AREA, 4592);
						if (Comp5.Load64bitU(LS_AREA, 4592, 8) > azz)
						{
							Comp5.Store32bit((int)(uint)(azz), LS_AREA, 4688);
							Comp5.Store32bit((int)((uint)((((LS_AREA[4688] << 8) + LS_AREA[4689] << 8) + LS_AREA[4690] << 8) + LS_AREA[4691]) - Comp5.Load64bitU(LS_AREA, 4680, 8)), LS_AREA, 4688);
						}
						baj = ByteStreamAPI.CBL_READ_FILE(new Reference(LS_AREA, 4672, 4, -1744830464), new Reference(LS_AREA, 4680, 8, 169000967), new Reference(LS_AREA, 4688, 4, 168345603), ref azh, new Reference(_MF_LCDATA.bdi, _MF_LCDATA.bdj, 1, -1744830464));

						if (0 != baj)
						{
							Comp5.Store16bit(baj, LS_AREA, 5880);
							Buffer.BlockCopy(LS_AREA, 5880, _MF_LCDATA.bbq, _MF_LCDATA.bbr, 2);
							baj = 21;
							Alphanumeric.CopyBlock(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, _MF_LITBLOCK, 11, 4);
							break;
						}
						else
						{
							// Writes the same length, at the write offset 4616, to the handle at
							// 4608, from the bdi buffer the read just filled.
							object[] writeArgs = new object[5];
							writeArgs[0] = new Reference(LS_AREA, 4608, 4, -1744830464);
							writeArgs[1] = new Reference(LS_AREA, 4616, 8, 169000967);
							writeArgs[2] = new Reference(LS_AREA, 4688, 4, 168345603);
							writeArgs[3] = azd;
							writeArgs[4] = new Reference(_MF_LCDATA.bdi, _MF_LCDATA.bdj, 1, -1744830464);
			                baj = (int)Control.Call(_MF_NESTED_1, 0, "FS_WRITE_FILE", writeArgs, this);
							azd = (byte)writeArgs[3];
						}
						if (0 != baj)
						{
							Comp5.Store16bit((int)baj, LS_AREA, 5880);
							Buffer.BlockCopy(LS_AREA, 5880, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
							baj = 32;
							Alphanumeric.CopyBlock(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, _MF_LITBLOCK, 27, 4);
							break;
						}
						else
						{
							// Both offsets advance by the chunk length, so the read and write
							// positions stay in step.
							Comp5.Store64bit(Comp5.Load64bitU(LS_AREA, 4616, 8) + (uint)((((LS_AREA[4688] << 8) + LS_AREA[4689] << 8) + LS_AREA[4690] << 8) + LS_AREA[4691]), LS_AREA, 4616);
							Comp5.Store64bit(Comp5.Load64bitU(LS_AREA, 4680, 8) + (uint)((((LS_AREA[4688] << 8) + LS_AREA[4689] << 8) + LS_AREA[4690] << 8) + LS_AREA[4691]), LS_AREA, 4680);
							continue;
						}
					}
					break;
				}
			}
			// Closes the source only if its handle field differs from the repeated literal byte;
			// the close result is overwritten by the step after it.
			if (Alphanumeric.CompareAlphaToAllAlpha(LS_AREA, 4672, _MF_LITBLOCK, 0, 4, 1) != 0)
			{
				baj = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new Reference(LS_AREA, 4672, 4, -1744830464));
			}
			// The four bytes at bbo+28 decide the outcome. If they match the literal at 31, the
			// source is deleted and baj takes the delete result; otherwise baj is those bytes read
			// as a signed big-endian number.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, _MF_LITBLOCK, 31, 4) == 0)
			{
				baj = QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464));
			}
			else
			{
				baj = LoadBigEndianSigned(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, 4);
			}
		}

		/// <summary>
		/// Runs the copy for the first file (handle 4624, name at 4048). When byte 491 is 2 and the
		/// first copy succeeded, it also runs it for the second (handle 4632, name at 4304). It
		/// then closes those handles and calls FS_REPLACE_FILE with four 256-byte names.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_29(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] LS_AREA = _MF_WSBLOCK;
			// The handle is copied to 4608 and the name into bcy because _MF_PERFORM_346_31 reads
			// them from there.
			Buffer.BlockCopy(LS_AREA, 4624, LS_AREA, 4608, 4);
			Buffer.BlockCopy(LS_AREA, 4048, _MF_LCDATA.bcy, _MF_LCDATA.bcz, 256);
			_MF_PERFORM_346_31(ref _MF_LCDATA);
			if (LS_AREA[491] == 2 && 0 == baj)
			{
				Buffer.BlockCopy(LS_AREA, 4632, LS_AREA, 4608, 4);
				Buffer.BlockCopy(LS_AREA, 4304, _MF_LCDATA.bcy, _MF_LCDATA.bcz, 256);
				_MF_PERFORM_346_31(ref _MF_LCDATA);
			}
			if (0 == baj)
			{
				object[] closeArgs = new object[1];
				closeArgs[0] = new Reference(LS_AREA, 4624, 4, -1744830464);
                baj = (int)Control.Call(_MF_NESTED_1, 0, "FS_CLOSE_FILE", closeArgs, this);
			}
			// The second handle is closed only in the two-file case, and only if the first close
			// succeeded.
			if (0 == baj && LS_AREA[491] == 2)
			{
				object[] closeArgs = new object[1];
				closeArgs[0] = new Reference(LS_AREA, 4632, 4, -1744830464);
                baj = (int)Control.Call(_MF_NESTED_1, 0, "FS_CLOSE_FILE", closeArgs, this);
			}
			if (0 == baj)
			{
				object[] replaceArgs = new object[4];
				replaceArgs[0] = new Reference(_MF_LCDATA.bde, _MF_LCDATA.bdf, 256, -1744830464);
				replaceArgs[1] = new Reference(_MF_LCDATA.bda, _MF_LCDATA.bdb, 256, -1744830464);
				replaceArgs[2] = new Reference(_MF_LCDATA.bdg, _MF_LCDATA.bdh, 256, -1744830464);
				replaceArgs[3] = new Reference(_MF_LCDATA.bdc, _MF_LCDATA.bdd, 256, -1744830464);
                baj = (int)Control.Call(_MF_NESTED_1, 0, "FS_REPLACE_FILE", replaceArgs, this);

				// A replace failure stores its code in bbs and sets 32, but does not run
				// _MF_PERFORM_346_28; the else below runs it only for failures before the replace.
				if (0 != baj)
				{
					Comp5.Store16bit(baj, LS_AREA, 5880);
					Buffer.BlockCopy(LS_AREA, 5880, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
					baj = 32;
					Alphanumeric.CopyBlock(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, _MF_LITBLOCK, 27, 4);
				}
			}
			else
			{
				_MF_PERFORM_346_28(ref _MF_LCDATA);
			}
		}
	}
}

#pragma warning restore 1591
