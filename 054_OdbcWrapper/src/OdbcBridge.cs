/*
 * Bridges COBOL-style callers to the Module entry points (ILOASTRT, ILOACALL and the rest),
 * keeping buffers pinned so that Module can reach them by address. Each public wrapper enters the
 * run unit with Control.ProgramEnter, copies its scalar arguments into byte buffers, pins the
 * referenced areas for the call and leaves through Control.ProgramExit in a finally block. Areas
 * that must stay pinned after a call returns go through PinMemory, which records each pinned
 * address in a numbered slot table inside _MF_OSBLOCK; odbcstop and odbcintp later release those
 * slots. odbcpnda, and odbcusda when odbcpnda has not set the flag at 4024, also replace the
 * pointer fields of a descriptor area with pinned addresses and save the originals, so that a
 * later release can put them back. convertInst maps program instances to small integer ids kept in
 * tblInstance and _MF_OSBLOCK, and all of this state is per object, so calls for one session must
 * go through the same OdbcBridge.
 */
using System;
using QuabeVex.COBOL.Program;
using System.Diagnostics;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;

namespace OdbcWrapper
{
	/// <summary>
	/// Every method keeps its shared state in _MF_OSBLOCK and the two fields below, so the order of
	/// calls across methods matters: odbcstrt or odbcintp resets the slot counter, later wrappers
	/// take the following slots, and odbcstop, odbcintp or odbcpnda release them.
	/// </summary>
	[Settings(16387, 5124, 0)]
	[Charset("ASCII")]
	public class OdbcBridge : IObjectControl
	{
		/// <summary>
		/// Owner passed to Pinner.Pin and Pinner.UnPin for descriptor pointers; odbcstrt sets it to
		/// the caller's instance, or to this bridge when none is given, so it stays null until
		/// odbcstrt has run.
		/// </summary>
		private IObjectControl currentInstance;
		/// <summary>
		/// Instances registered by convertInst, filled from index 0 upward; slot k-1 pairs with the
		/// 4-byte id stored at _MF_OSBLOCK offset (k-1)*4, and nothing here clears a slot.
		/// </summary>
		private IObjectControl[] tblInstance;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		/// <summary>
		/// Working storage: 0-3999 ids of registered instances, 4000 registration count, 4008
		/// current pin slot, 4016 slot of the descriptor area, 4024 descriptor flag, 4032 onward
		/// 1489 entries of 20 bytes holding saved descriptor pointers at +4 and +12, and from 33820
		/// one 12-byte entry per pin slot whose first 8 bytes hold the pinned address.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_OSBLOCK;
		/// <summary>
		/// Read-only constants shared by all instances; offsets 0, 2, 6 and 7 are copied from or
		/// compared against by the methods below.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL
		{
			get {
				return _MF_control;
			}
			set
			{
				_MF_control = value;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		static internal void _MF_DUMMY()
		{
		}

		/// <summary>
		/// Opens a session: it prepares the pin slots, pins d and SQLCA in two consecutive slots
		/// that stay pinned after return, and calls ILOASTRT. The two pins are released later by
		/// PinMemory function 2, from odbcstop or odbcintp.
		/// </summary>
		public virtual void odbcstrt(
			Reference d,
			IObjectControl pgInstance,
			Reference SQLCA,
			long e)
		{
			byte[] _MF_LITn_0;
			int _MF_LITn_1;
			byte[] _MF_LITn_2;
			int _MF_LITn_3;
			byte[] _MF_LITn_4;
			int _MF_LITn_5;
			byte[] _LCn_WS_DESCRIPTOR;
			// Declared outside the try so the finally can pass it to ProgramExit even when
			// ProgramEnter throws.
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				// Eight bytes of run-unit local storage; its address goes to ILOASTRT as the
				// second argument, and this method never writes it.
				_LCn_WS_DESCRIPTOR = Control.AllocateLocalStorage(_RunUnitThread, 8);
				Reference _MF_Ref0 = d;
				_MF_LITn_0 = _MF_Ref0.Bytes;
				_MF_LITn_1 = _MF_Ref0.Index;
				byte[] _MF_Var1 = new byte[8];
				_MF_LITn_2 = _MF_Var1;
				_MF_LITn_3 = 0;
				// e takes a round trip through an 8-byte buffer and comes back unchanged when it
				// is reloaded for the call.
				Comp5.Store64bit(e, _MF_Var1, 0);
				_MF_Ref0 = SQLCA;
				_MF_LITn_4 = _MF_Ref0.Bytes;
				_MF_LITn_5 = _MF_Ref0.Index;
				// When no descriptor is marked at 4024, the saved descriptor slot at 4016 is reset
				// from the literal pool and the whole pointer-save table (1489 entries × 20 bytes
				// = 29780) is zeroed, so no stale pointer from an earlier session gets restored.
				if (Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0)
				{
					Alphanumeric.CopyBlock(_MF_OSBLOCK, 4016, _MF_LITBLOCK, 0, 2);
					Alphanumeric.InitBlock(_MF_OSBLOCK, 4032, 0, 29780);
				}
				// currentInstance is used later as the pin owner in odbcusda and in the restore
				// pass, so it must be set before those run.
				if (pgInstance != null)
				{
					currentInstance = pgInstance;
				}
				else
				{
					currentInstance = this;
				}
				// Slot numbering restarts here on each call; slot 1 is skipped while the flag at
				// 4024 is set, because odbcpnda has put the descriptor area in slot 1 and that pin
				// must survive. Example: flag 0 gives d in slot 1 and SQLCA in slot 2; flag set
				// gives slots 2 and 3.
				if (Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0)
				{
					Comp5.Store16bit(1, _MF_OSBLOCK, 4008);
				}
				else
				{
					Comp5.Store16bit(2, _MF_OSBLOCK, 4008);
				}
				// Function 1 pins d and records its address in the slot table; the counter at 4008
				// is advanced between the two calls so SQLCA gets the next slot.
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_0, _MF_LITn_1, 4292, unchecked((int) 2550136832L)));
				Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_4, _MF_LITn_5, 136, unchecked((int) 2550136832L)));
				try
				{
					// Pinner.Pin gives ILOASTRT native addresses for the three byte areas; the
					// inner finally unpins them even if ILOASTRT throws, while the PinMemory pins
					// above stay in place.
					Module.ILOASTRT(Pinner.Pin(_MF_LITn_0, _MF_LITn_1, this), Pinner.Pin(_LCn_WS_DESCRIPTOR, 0, this), Pinner.Pin(_MF_LITn_4, _MF_LITn_5, this), Comp5.Load64bitS(_MF_LITn_2, _MF_LITn_3, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_0, _MF_LITn_1, this);
					Pinner.UnPin(_LCn_WS_DESCRIPTOR, 0, this);
					Pinner.UnPin(_MF_LITn_4, _MF_LITn_5, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Maps a program instance to an int id. A null instance yields the four literal-pool bytes
		/// at offset 2. Otherwise the slots are scanned from 1: the first empty slot takes the
		/// instance under a new id equal to the raised registration count, and a slot already
		/// holding the instance gives back its stored id. Example: with two instances registered, a
		/// third new one lands in slot 3 and gets id 3; calling again with the first one returns 1.
		/// </summary>
		public virtual Int32 convertInst(IObjectControl pgInstance)
		{
			byte[] ret;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				// Local layout: offset 0 is the 2-byte scan index and offset 8 the 4-byte result
				// that is returned after ProgramExit.
				ret = Control.AllocateLocalStorage(_RunUnitThread, 16);
				if (pgInstance == null)
				{
					Alphanumeric.CopyBlock(ret, 8, _MF_LITBLOCK, 2, 4);
				}
				else
				{
					// Default result; it stays 1 when all 1000 slots are full and none matches.
					Comp5.Store32bit(1, ret, 8);
					// The count at 4000 decides between scanning and registering straight into
					// slot 1.
					if (Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2) > 0)
					{
						Comp5.Store16bit(1, ret, 0);
						// Setting the index to 1001 inside the loop ends the scan; the increment
						// at the bottom then takes it to 1002, which passes the > 1000 test.
						while (!(Comp5.Load32bitS(ret, 0, 2) > 1000))
						{
							Int32 _MF_I0;
							// Because slots fill in order and none is cleared, an empty slot is
							// only reached after every filled slot has been compared, so a
							// registered instance is never added twice.
							if (tblInstance[Comp5.Load32bitS(ret, 0, 2) - 1] == null)
							{
								Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2) + 1), _MF_OSBLOCK, 4000);
								tblInstance[Comp5.Load32bitS(ret, 0, 2) - 1] = pgInstance;
								Comp5.Store32bit(Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2), ret, 8);
								Int32 _MF_SOURCEL2 = Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2);
								byte[] _MF_DESTBLO2 = _MF_OSBLOCK;
								Int32 _MF_IND2 = 0;
								_MF_I0 = Comp5.Load32bitS(ret, 0, 2) - 1;
								// Guards the 1000-entry id table; an index outside 0-999 throws
								// COBOLSubscriptOverflowException instead of writing past it.
								if (_MF_I0 >= 1000 || _MF_I0 < 0)
								{
									throw new COBOLSubscriptOverflowException();
								}
								Comp5.Store32bit(_MF_SOURCEL2, _MF_DESTBLO2, _MF_IND2 + _MF_I0 * 4);
								Comp5.Store16bit(1001, ret, 0);
							}
							else if (tblInstance[Comp5.Load32bitS(ret, 0, 2) - 1] == pgInstance)
							{
								// Reuses the id stored when this instance was first registered,
								// copying its 4 bytes into the result.
								byte[] _MF_SOURCEB3 = _MF_OSBLOCK;
								Int32 _MF_IND3 = 0;
								_MF_I0 = Comp5.Load32bitS(ret, 0, 2) - 1;
								if (_MF_I0 >= 1000 || _MF_I0 < 0)
								{
									throw new COBOLSubscriptOverflowException();
								}
								Buffer.BlockCopy(_MF_SOURCEB3, _MF_IND3 + _MF_I0 * 4, ret, 8, 4);
								Comp5.Store16bit(1001, ret, 0);
							}
							Comp5.Store16bit((short) (Comp5.Load32bitS(ret, 0, 2) + 1), ret, 0);
						}
					}
					else
					{
						// First registration: count goes from 0 to 1, the instance fills slot 1
						// and its id is written to offset 0 of the id table.
						Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2) + 1), _MF_OSBLOCK, 4000);
						tblInstance[0] = pgInstance;
						Comp5.Store32bit(Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2), ret, 8);
						Comp5.Store32bit(Comp5.Load32bitS(_MF_OSBLOCK, 4000, 2), _MF_OSBLOCK, 0);
					}
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
			// Reads ret after the finally, from run-unit storage that ProgramExit has already been
			// called on.
			return Comp5.Load32bitS(ret, 8, 4);
		}

		/// <summary>
		/// Passes five 2-byte codes, an area and a 64-bit value to ILOXCALL; only i is pinned, and
		/// only while the call runs.
		/// </summary>
		public virtual void odbcxcall(
			Int16 d,
			Int16 e,
			Int16 f,
			Int16 g,
			UInt16 h,
			Reference i,
			Int64 j)
		{
			byte[] _MF_LITn_6;
			int _MF_LITn_7;
			byte[] _MF_LITn_8;
			int _MF_LITn_9;
			byte[] _MF_LITn_10;
			int _MF_LITn_11;
			byte[] _MF_LITn_12;
			int _MF_LITn_13;
			byte[] _MF_LITn_14;
			int _MF_LITn_15;
			byte[] _MF_LITn_16;
			int _MF_LITn_17;
			byte[] _MF_LITn_18;
			int _MF_LITn_19;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				// Each scalar goes through its own small buffer and is read back with the same
				// width and sign, so the values reach ILOXCALL unchanged; h is stored as Int16 and
				// read back unsigned.
				byte[] _MF_Var4 = new byte[2];
				_MF_LITn_6 = _MF_Var4;
				_MF_LITn_7 = 0;
				Comp5.Store16bit(d, _MF_Var4, 0);
				byte[] _MF_Var5 = new byte[2];
				_MF_LITn_8 = _MF_Var5;
				_MF_LITn_9 = 0;
				Comp5.Store16bit(e, _MF_Var5, 0);
				byte[] _MF_Var6 = new byte[2];
				_MF_LITn_10 = _MF_Var6;
				_MF_LITn_11 = 0;
				Comp5.Store16bit(f, _MF_Var6, 0);
				byte[] _MF_Var7 = new byte[2];
				_MF_LITn_12 = _MF_Var7;
				_MF_LITn_13 = 0;
				Comp5.Store16bit(g, _MF_Var7, 0);
				byte[] _MF_Var8 = new byte[2];
				_MF_LITn_14 = _MF_Var8;
				_MF_LITn_15 = 0;
				Comp5.Store16bit((Int16) h, _MF_Var8, 0);
				byte[] _MF_Var9 = new byte[8];
				_MF_LITn_16 = _MF_Var9;
				_MF_LITn_17 = 0;
				Comp5.Store64bit(j, _MF_Var9, 0);
				Reference _MF_Ref10 = i;
				_MF_LITn_18 = _MF_Ref10.Bytes;
				_MF_LITn_19 = _MF_Ref10.Index;
				try
				{
					Module.ILOXCALL(
						(short) Comp5.Load32bitS(_MF_LITn_6, _MF_LITn_7, 2),
						(short) Comp5.Load32bitS(_MF_LITn_8, _MF_LITn_9, 2),
						(short) Comp5.Load32bitS(_MF_LITn_10, _MF_LITn_11, 2),
						(short) Comp5.Load32bitS(_MF_LITn_12, _MF_LITn_13, 2),
						(ushort) Comp5.Load32bitU(_MF_LITn_14, _MF_LITn_15, 2),
						Pinner.Pin(_MF_LITn_18, _MF_LITn_19, this),
						Comp5.Load64bitS(_MF_LITn_16, _MF_LITn_17, 8));
				}
				finally
				{
					// Unpinned in a finally so i is released even when ILOXCALL throws.
					Pinner.UnPin(_MF_LITn_18, _MF_LITn_19, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Same pattern as odbcxcall without the unsigned code: four 2-byte codes, the area h
		/// pinned only for the call, and i, passed to ILOACALL.
		/// </summary>
		public virtual void odbccall(
			Int16 d,
			Int16 e,
			Int16 f,
			Int16 g,
			Reference h,
			Int64 i)
		{
			byte[] _MF_LITn_20;
			int _MF_LITn_21;
			byte[] _MF_LITn_22;
			int _MF_LITn_23;
			byte[] _MF_LITn_24;
			int _MF_LITn_25;
			byte[] _MF_LITn_26;
			int _MF_LITn_27;
			byte[] _MF_LITn_28;
			int _MF_LITn_29;
			byte[] _MF_LITn_30;
			int _MF_LITn_31;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				byte[] _MF_Var1 = new byte[2];
				_MF_LITn_20 = _MF_Var1;
				_MF_LITn_21 = 0;
				Comp5.Store16bit(d, _MF_Var1, 0);
				byte[] _MF_Var2 = new byte[2];
				_MF_LITn_22 = _MF_Var2;
				_MF_LITn_23 = 0;
				Comp5.Store16bit(e, _MF_Var2, 0);
				byte[] _MF_Var3 = new byte[2];
				_MF_LITn_24 = _MF_Var3;
				_MF_LITn_25 = 0;
				Comp5.Store16bit(f, _MF_Var3, 0);
				byte[] _MF_Var4 = new byte[2];
				_MF_LITn_26 = _MF_Var4;
				_MF_LITn_27 = 0;
				Comp5.Store16bit(g, _MF_Var4, 0);
				byte[] _MF_Var5 = new byte[8];
				_MF_LITn_28 = _MF_Var5;
				_MF_LITn_29 = 0;
				Comp5.Store64bit(i, _MF_Var5, 0);
				Reference _MF_Ref6 = h;
				_MF_LITn_30 = _MF_Ref6.Bytes;
				_MF_LITn_31 = _MF_Ref6.Index;
				try
				{
					Module.ILOACALL(
						(short) Comp5.Load32bitS(_MF_LITn_20, _MF_LITn_21, 2),
						(short) Comp5.Load32bitS(_MF_LITn_22, _MF_LITn_23, 2),
						(short) Comp5.Load32bitS(_MF_LITn_24, _MF_LITn_25, 2),
						(short) Comp5.Load32bitS(_MF_LITn_26, _MF_LITn_27, 2),
						Pinner.Pin(_MF_LITn_30, _MF_LITn_31, this),
						Comp5.Load64bitS(_MF_LITn_28, _MF_LITn_29, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_30, _MF_LITn_31, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Calls ILOAALOC with the three codes in the order d, e, f and g pinned for the call.
		/// </summary>
		public virtual void odbcaloc(
			Int16 d,
			Int16 e,
			Int16 f,
			Reference g,
			Int64 h)
		{
			byte[] _MF_LITn_32;
			int _MF_LITn_33;
			byte[] _MF_LITn_34;
			int _MF_LITn_35;
			byte[] _MF_LITn_36;
			int _MF_LITn_37;
			byte[] _MF_LITn_38;
			int _MF_LITn_39;
			byte[] _MF_LITn_40;
			int _MF_LITn_41;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				// The buffers are filled in reverse (f first) but read back in the order d, e, f,
				// so the argument order matches the parameter order.
				byte[] _MF_Var4 = new byte[2];
				_MF_LITn_32 = _MF_Var4;
				_MF_LITn_33 = 0;
				Comp5.Store16bit(f, _MF_Var4, 0);
				byte[] _MF_Var5 = new byte[2];
				_MF_LITn_34 = _MF_Var5;
				_MF_LITn_35 = 0;
				Comp5.Store16bit(e, _MF_Var5, 0);
				byte[] _MF_Var6 = new byte[2];
				_MF_LITn_36 = _MF_Var6;
				_MF_LITn_37 = 0;
				Comp5.Store16bit(d, _MF_Var6, 0);
				Reference _MF_Ref7 = g;
				_MF_LITn_38 = _MF_Ref7.Bytes;
				_MF_LITn_39 = _MF_Ref7.Index;
				byte[] _MF_Var8 = new byte[8];
				_MF_LITn_40 = _MF_Var8;
				_MF_LITn_41 = 0;
				Comp5.Store64bit(h, _MF_Var8, 0);
				try
				{
					Module.ILOAALOC(
						(short) Comp5.Load32bitS(_MF_LITn_36, _MF_LITn_37, 2),
						(short) Comp5.Load32bitS(_MF_LITn_34, _MF_LITn_35, 2),
						(short) Comp5.Load32bitS(_MF_LITn_32, _MF_LITn_33, 2),
						Pinner.Pin(_MF_LITn_38, _MF_LITn_39, this),
						Comp5.Load64bitS(_MF_LITn_40, _MF_LITn_41, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_38, _MF_LITn_39, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Calls ILOASETV after pinning h (64000 bytes) and i in the next two pin slots; those pins
		/// stay after return until a PinMemory function 2 release.
		/// </summary>
		public virtual void odbcsetv(
			Int16 d,
			Int16 e,
			Int16 f,
			UInt16 g,
			Reference h,
			Reference i,
			Int32 j,
			Int64 k)
		{
			byte[] _MF_LITn_42;
			int _MF_LITn_43;
			byte[] _MF_LITn_44;
			int _MF_LITn_45;
			byte[] _MF_LITn_46;
			int _MF_LITn_47;
			byte[] _MF_LITn_48;
			int _MF_LITn_49;
			byte[] _MF_LITn_50;
			int _MF_LITn_51;
			byte[] _MF_LITn_52;
			int _MF_LITn_53;
			byte[] _MF_LITn_54;
			int _MF_LITn_55;
			byte[] _MF_LITn_56;
			int _MF_LITn_57;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				byte[] _MF_Var5 = new byte[2];
				_MF_LITn_42 = _MF_Var5;
				_MF_LITn_43 = 0;
				Comp5.Store16bit(d, _MF_Var5, 0);
				byte[] _MF_Var6 = new byte[2];
				_MF_LITn_44 = _MF_Var6;
				_MF_LITn_45 = 0;
				Comp5.Store16bit(e, _MF_Var6, 0);
				byte[] _MF_Var7 = new byte[2];
				_MF_LITn_46 = _MF_Var7;
				_MF_LITn_47 = 0;
				Comp5.Store16bit(f, _MF_Var7, 0);
				byte[] _MF_Var8 = new byte[2];
				_MF_LITn_48 = _MF_Var8;
				_MF_LITn_49 = 0;
				Comp5.Store16bit((Int16) g, _MF_Var8, 0);
				Reference _MF_Ref9 = i;
				_MF_LITn_50 = _MF_Ref9.Bytes;
				_MF_LITn_51 = _MF_Ref9.Index;
				byte[] _MF_Var10 = new byte[4];
				_MF_LITn_52 = _MF_Var10;
				_MF_LITn_53 = 0;
				Comp5.Store32bit(j, _MF_Var10, 0);
				byte[] _MF_Var11 = new byte[8];
				_MF_LITn_54 = _MF_Var11;
				_MF_LITn_55 = 0;
				Comp5.Store64bit(k, _MF_Var11, 0);
				_MF_Ref9 = h;
				_MF_LITn_56 = _MF_Ref9.Bytes;
				_MF_LITn_57 = _MF_Ref9.Index;
				// The counter at 4008 goes up before each pin, so h and i take the two slots that
				// follow the last one used since odbcstrt or odbcintp.
				Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_56, _MF_LITn_57, 64000, unchecked((int) 2550136832L)));
				Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_50, _MF_LITn_51, 1, unchecked((int) 2550136832L)));
				try
				{
					// g is stored as Int16 and reloaded unsigned, so a value above 32767 reaches
					// ILOASETV as it was passed.
					Module.ILOASETV(
						(short) Comp5.Load32bitS(_MF_LITn_42, _MF_LITn_43, 2),
						(short) Comp5.Load32bitS(_MF_LITn_44, _MF_LITn_45, 2),
						(short) Comp5.Load32bitS(_MF_LITn_46, _MF_LITn_47, 2),
						(ushort) Comp5.Load32bitU(_MF_LITn_48, _MF_LITn_49, 2),
						Pinner.Pin(_MF_LITn_56, _MF_LITn_57, this),
						Pinner.Pin(_MF_LITn_50, _MF_LITn_51, this),
						Comp5.Load32bitS(_MF_LITn_52, _MF_LITn_53, 4),
						Comp5.Load64bitS(_MF_LITn_54, _MF_LITn_55, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_56, _MF_LITn_57, this);
					Pinner.UnPin(_MF_LITn_50, _MF_LITn_51, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Like odbcsetv but with a 32-bit unsigned g and a 640000-byte pin of h, calling ILOASTLV.
		/// </summary>
		public virtual void odbcstlv(
			Int16 d,
			Int16 e,
			Int16 f,
			UInt32 g,
			Reference h,
			Reference i,
			Int32 j,
			Int64 k)
		{
			byte[] _MF_LITn_58;
			int _MF_LITn_59;
			byte[] _MF_LITn_60;
			int _MF_LITn_61;
			byte[] _MF_LITn_62;
			int _MF_LITn_63;
			byte[] _MF_LITn_64;
			int _MF_LITn_65;
			byte[] _MF_LITn_66;
			int _MF_LITn_67;
			byte[] _MF_LITn_68;
			int _MF_LITn_69;
			byte[] _MF_LITn_70;
			int _MF_LITn_71;
			byte[] _MF_LITn_72;
			int _MF_LITn_73;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				byte[] _MF_Var5 = new byte[2];
				_MF_LITn_58 = _MF_Var5;
				_MF_LITn_59 = 0;
				Comp5.Store16bit(d, _MF_Var5, 0);
				byte[] _MF_Var6 = new byte[2];
				_MF_LITn_60 = _MF_Var6;
				_MF_LITn_61 = 0;
				Comp5.Store16bit(e, _MF_Var6, 0);
				byte[] _MF_Var7 = new byte[2];
				_MF_LITn_62 = _MF_Var7;
				_MF_LITn_63 = 0;
				Comp5.Store16bit(f, _MF_Var7, 0);
				byte[] _MF_Var8 = new byte[4];
				_MF_LITn_64 = _MF_Var8;
				_MF_LITn_65 = 0;
				// The unsigned 32-bit g is stored through an Int32 cast and reloaded with
				// Load32bitU, so its bits come back unchanged.
				Comp5.Store32bit((Int32) g, _MF_Var8, 0);
				Reference _MF_Ref9 = i;
				_MF_LITn_66 = _MF_Ref9.Bytes;
				_MF_LITn_67 = _MF_Ref9.Index;
				byte[] _MF_Var10 = new byte[4];
				_MF_LITn_68 = _MF_Var10;
				_MF_LITn_69 = 0;
				Comp5.Store32bit(j, _MF_Var10, 0);
				byte[] _MF_Var11 = new byte[8];
				_MF_LITn_70 = _MF_Var11;
				_MF_LITn_71 = 0;
				Comp5.Store64bit(k, _MF_Var11, 0);
				_MF_Ref9 = h;
				_MF_LITn_72 = _MF_Ref9.Bytes;
				_MF_LITn_73 = _MF_Ref9.Index;
				Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_72, _MF_LITn_73, 640000, unchecked((int) 2550136832L)));
				Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_66, _MF_LITn_67, 1, unchecked((int) 2550136832L)));
				try
				{
					Module.ILOASTLV(
						(short) Comp5.Load32bitS(_MF_LITn_58, _MF_LITn_59, 2),
						(short) Comp5.Load32bitS(_MF_LITn_60, _MF_LITn_61, 2),
						(short) Comp5.Load32bitS(_MF_LITn_62, _MF_LITn_63, 2),
						Comp5.Load32bitU(_MF_LITn_64, _MF_LITn_65, 4),
						Pinner.Pin(_MF_LITn_72, _MF_LITn_73, this),
						Pinner.Pin(_MF_LITn_66, _MF_LITn_67, this),
						Comp5.Load32bitS(_MF_LITn_68, _MF_LITn_69, 4),
						Comp5.Load64bitS(_MF_LITn_70, _MF_LITn_71, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_72, _MF_LITn_73, this);
					Pinner.UnPin(_MF_LITn_66, _MF_LITn_67, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Pins e (64000 bytes) in the next slot, leaving it pinned after return, and calls
		/// ILOASETS with e and f pinned for the call.
		/// </summary>
		public virtual void odbcsets(
			UInt16 d,
			Reference e,
			Reference f,
			Int64 g)
		{
			byte[] _MF_LITn_74;
			int _MF_LITn_75;
			byte[] _MF_LITn_76;
			int _MF_LITn_77;
			byte[] _MF_LITn_78;
			int _MF_LITn_79;
			byte[] _MF_LITn_80;
			int _MF_LITn_81;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				byte[] _MF_Var3 = new byte[2];
				_MF_LITn_74 = _MF_Var3;
				_MF_LITn_75 = 0;
				Comp5.Store16bit((Int16) d, _MF_Var3, 0);
				Reference _MF_Ref4 = f;
				_MF_LITn_76 = _MF_Ref4.Bytes;
				_MF_LITn_77 = _MF_Ref4.Index;
				byte[] _MF_Var5 = new byte[8];
				_MF_LITn_78 = _MF_Var5;
				_MF_LITn_79 = 0;
				Comp5.Store64bit(g, _MF_Var5, 0);
				_MF_Ref4 = e;
				_MF_LITn_80 = _MF_Ref4.Bytes;
				_MF_LITn_81 = _MF_Ref4.Index;
				Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_80, _MF_LITn_81, 64000, unchecked((int) 2550136832L)));
				try
				{
					Module.ILOASETS(
						(ushort) Comp5.Load32bitU(_MF_LITn_74, _MF_LITn_75, 2),
						Pinner.Pin(_MF_LITn_80, _MF_LITn_81, this),
						Pinner.Pin(_MF_LITn_76, _MF_LITn_77, this),
						Comp5.Load64bitS(_MF_LITn_78, _MF_LITn_79, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_80, _MF_LITn_81, this);
					Pinner.UnPin(_MF_LITn_76, _MF_LITn_77, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Passes an area to ILOASETI, first pinning d (4 bytes) in the next slot so it stays
		/// pinned until a later release.
		/// </summary>
		public virtual void odbcseti(
			Reference d,
			Int64 e)
		{
			byte[] _MF_LITn_82;
			int _MF_LITn_83;
			byte[] _MF_LITn_84;
			int _MF_LITn_85;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				Reference _MF_Ref2 = d;
				_MF_LITn_82 = _MF_Ref2.Bytes;
				_MF_LITn_83 = _MF_Ref2.Index;
				byte[] _MF_Var3 = new byte[8];
				_MF_LITn_84 = _MF_Var3;
				_MF_LITn_85 = 0;
				Comp5.Store64bit(e, _MF_Var3, 0);
				Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
				// This pin uses a different type code from the other PinMemory calls in this file.
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_82, _MF_LITn_83, 4, 67682307));
				try
				{
					Module.ILOASETI(
						Pinner.Pin(_MF_LITn_82, _MF_LITn_83, this),
						Comp5.Load64bitS(_MF_LITn_84, _MF_LITn_85, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_82, _MF_LITn_83, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Overload that sends ILOASETI a 4-byte instance id in place of a caller area; it does not
		/// change the slot counter.
		/// </summary>
		public virtual void odbcseti(
			IObjectControl pgInstance,
			Int64 d)
		{
			byte[] _MF_LITn_86;
			int _MF_LITn_87;
			byte[] _LCn_WS_DESCRIPTOR;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				_LCn_WS_DESCRIPTOR = Control.AllocateLocalStorage(_RunUnitThread, 8);
				byte[] _MF_Var0 = new byte[8];
				_MF_LITn_86 = _MF_Var0;
				_MF_LITn_87 = 0;
				Comp5.Store64bit(d, _MF_Var0, 0);
				// convertInst registers pgInstance on first use, so repeated calls with the same
				// instance pass the same id.
				Comp5.Store32bit(convertInst(pgInstance), _LCn_WS_DESCRIPTOR, 0);
				try
				{
					Module.ILOASETI(
						Pinner.Pin(_LCn_WS_DESCRIPTOR, 0, this),
						Comp5.Load64bitS(_MF_LITn_86, _MF_LITn_87, 8));
				}
				finally
				{
					Pinner.UnPin(_LCn_WS_DESCRIPTOR, 0, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Calls ILOAUSDA with the area e. While no descriptor is marked at 4024, it first pins e
		/// in the next slot and swaps its pointer fields for pinned addresses, saving the originals
		/// for the restore pass in _MF_PERFORM_50471_0.
		/// </summary>
		public virtual void odbcusda(
			Int16 d,
			Reference e,
			Reference f,
			Int64 g)
		{
			byte[] _MF_LITn_88;
			int _MF_LITn_89;
			byte[] _MF_LITn_90;
			int _MF_LITn_91;
			byte[] _MF_LITn_92;
			int _MF_LITn_93;
			byte[] _MF_LITn_94;
			int _MF_LITn_95;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				IntPtr _MF_PointerL33;
				// Local layout: offset 0 the 4-byte entry index, offset 8 the 8-byte pointer value
				// handed to Pinner.Pin.
				byte[] _LCn_WS_DESCRIPTOR = Control.AllocateLocalStorage(_RunUnitThread, 16);
				byte[] _MF_Var6 = new byte[2];
				_MF_LITn_88 = _MF_Var6;
				_MF_LITn_89 = 0;
				Comp5.Store16bit(d, _MF_Var6, 0);
				Reference _MF_Ref7 = f;
				_MF_LITn_90 = _MF_Ref7.Bytes;
				_MF_LITn_91 = _MF_Ref7.Index;
				byte[] _MF_Var8 = new byte[8];
				_MF_LITn_92 = _MF_Var8;
				_MF_LITn_93 = 0;
				Comp5.Store64bit(g, _MF_Var8, 0);
				_MF_Ref7 = e;
				_MF_LITn_94 = _MF_Ref7.Bytes;
				_MF_LITn_95 = _MF_Ref7.Index;
				// Once odbcpnda has set the flag at 4024, the descriptor is already pinned and
				// rewritten, so this step is skipped and e goes to ILOAUSDA unchanged.
				if (Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0)
				{
					Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
					PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_94, _MF_LITn_95, 83400, unchecked((int) 2550136832L)));
					// The entry count is the 2-byte value at e+14; only 1 to 1489 entries are
					// processed, and any other count leaves the pointer fields as they are.
					if (Comp5.Load32bitS(_MF_LITn_94, _MF_LITn_95 + 14, 2) >= 1
					    && Comp5.Load32bitS(_MF_LITn_94, _MF_LITn_95 + 14, 2) < 1490)
					{
						Comp5.Store32bit(1, _LCn_WS_DESCRIPTOR, 0);
						// Entries are 56 bytes starting at e+24, with pointer fields at entry
						// offsets 0 and 8. Example: entry 3 has its fields at e+136 and e+144.
						while (!(Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) > Comp5.Load32bitS(_MF_LITn_94, _MF_LITn_95 + 14, 2)))
						{
							byte[] _MF_SOURCEB6 = _MF_LITn_94;
							Int32 _MF_IND6 = _MF_LITn_95 + 24;
							Int32 _MF_I4 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
							if (_MF_I4 >= 1489 || _MF_I4 < 0)
							{
								throw new COBOLSubscriptOverflowException();
							}
							// A field equal throughout to literal byte 6, or throughout to literal
							// byte 7, is skipped; both tests must fail before the field is
							// touched.
							if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB6, checked (_MF_IND6 + _MF_I4 * 56), _MF_LITBLOCK, 6, 8, 1) != 0)
							{
								byte[] _MF_SOURCEB7 = _MF_LITn_94;
								Int32 _MF_IND7 = _MF_LITn_95 + 24;
								_MF_I4 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
								if (_MF_I4 >= 1489 || _MF_I4 < 0)
								{
									throw new COBOLSubscriptOverflowException();
								}
								if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB7, checked (_MF_IND7 + _MF_I4 * 56), _MF_LITBLOCK, 7, 8, 1) != 0)
								{
									// Marks the descriptor's slot at 4016, the slot just taken
									// above, so a later PinMemory release can find this area and
									// restore it.
									Buffer.BlockCopy(_MF_OSBLOCK, 4008, _MF_OSBLOCK, 4016, 2);
									Int32 _MF_SOURCEL8 = _MF_LITn_95 + 24;
									byte[] _MF_SOURCEB8 = _MF_LITn_94;
									Int32 _MF_IND8 = _MF_LITn_95 + 24;
									_MF_I4 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
									if (_MF_I4 >= 1489 || _MF_I4 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									// The original pointer is saved at 4036 + index×20 before the
									// field is overwritten, because the restore pass reads it from
									// there.
									UInt64 _MF_GetL8 = Comp5.Load64bitU(_MF_SOURCEB8, checked (_MF_IND8 + _MF_I4 * 56), 8);
									byte[] _MF_DESTBLO8 = _MF_OSBLOCK;
									Int32 _MF_IND9 = 4036;
									_MF_I4 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
									if (_MF_I4 >= 1489 || _MF_I4 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									Comp5.Store64bit((Int64) _MF_GetL8, _MF_DESTBLO8, checked (_MF_IND9 + _MF_I4 * 20));
									Int64 _MF_V8 = (Int64) Comp5.Load64bitU(_MF_SOURCEB6, _MF_SOURCEL8 + _MF_I4 * 56, 8);
									Comp5.Store64bit(_MF_V8, _LCn_WS_DESCRIPTOR, 8);
									// Pinner.Pin, with currentInstance as owner, turns the stored
									// value into a pinned address, and that address replaces the
									// field in the descriptor.
									_MF_PointerL33 = Pinner.Pin(Comp5.Load64bitU(_LCn_WS_DESCRIPTOR, 8, 8), currentInstance);
									Int64 _MF_V9 = _MF_PointerL33.ToInt64();
									byte[] _MF_DESTBL10 = _MF_LITn_94;
									Int32 _MF_IND10 = _MF_LITn_95 + 24;
									_MF_I4 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
									if (_MF_I4 >= 1489 || _MF_I4 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									Comp5.Store64bit(_MF_V9, _MF_DESTBL10, checked (_MF_IND10 + _MF_I4 * 56));
								}
							}
							// The second pointer field of each entry gets the same treatment, with
							// its original saved at 4044 + index×20; it does not update 4016.
							byte[] _MF_SOURCEB11 = _MF_LITn_94;
							Int32 _MF_IND11 = _MF_LITn_95 + 32;
							Int32 _MF_I5 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
							if (_MF_I5 >= 1489 || _MF_I5 < 0)
							{
								throw new COBOLSubscriptOverflowException();
							}
							if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB11, checked (_MF_IND11 + _MF_I5 * 56), _MF_LITBLOCK, 6, 8, 1) != 0)
							{
								byte[] _MF_SOURCEB12 = _MF_LITn_94;
								Int32 _MF_IND12 = _MF_LITn_95 + 32;
								_MF_I5 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
								if (_MF_I5 >= 1489 || _MF_I5 < 0)
								{
									throw new COBOLSubscriptOverflowException();
								}
								if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB12, checked (_MF_IND12 + _MF_I5 * 56), _MF_LITBLOCK, 7, 8, 1) != 0)
								{
									Int32 _MF_SOURCEL13 = _MF_LITn_95 + 32;
									byte[] _MF_SOURCEB13 = _MF_LITn_94;
									Int32 _MF_IND13 = _MF_LITn_95 + 32;
									_MF_I5 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
									if (_MF_I5 >= 1489 || _MF_I5 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									UInt64 _MF_GetL13 = Comp5.Load64bitU(_MF_SOURCEB13, checked (_MF_IND13 + _MF_I5 * 56), 8);
									byte[] _MF_DESTBL14 = _MF_OSBLOCK;
									Int32 _MF_IND14 = 4044;
									_MF_I5 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
									if (_MF_I5 >= 1489 || _MF_I5 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									Comp5.Store64bit((Int64) _MF_GetL13, _MF_DESTBL14, checked (_MF_IND14 + _MF_I5 * 20));
									Int64 _MF_V13 = (Int64) Comp5.Load64bitU(_MF_SOURCEB11, _MF_SOURCEL13 + _MF_I5 * 56, 8);
									Comp5.Store64bit(_MF_V13, _LCn_WS_DESCRIPTOR, 8);
									_MF_PointerL33 = Pinner.Pin(Comp5.Load64bitU(_LCn_WS_DESCRIPTOR, 8, 8), currentInstance);
									Int64 _MF_V14 = _MF_PointerL33.ToInt64();
									byte[] _MF_DESTBL15 = _MF_LITn_94;
									Int32 _MF_IND15 = _MF_LITn_95 + 32;
									_MF_I5 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) - 1;
									if (_MF_I5 >= 1489 || _MF_I5 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									Comp5.Store64bit(_MF_V14, _MF_DESTBL15, checked (_MF_IND15 + _MF_I5 * 56));
								}
							}
							Comp5.Store32bit(Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 0, 4) + 1, _LCn_WS_DESCRIPTOR, 0);
						}
					}
				}
				try
				{
					// e and f are pinned only for this call; the slot pin of e from above stays.
					Module.ILOAUSDA(
						(short) Comp5.Load32bitS(_MF_LITn_88, _MF_LITn_89, 2),
						Pinner.Pin(_MF_LITn_94, _MF_LITn_95, this),
						Pinner.Pin(_MF_LITn_90, _MF_LITn_91, this),
						Comp5.Load64bitS(_MF_LITn_92, _MF_LITn_93, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_94, _MF_LITn_95, this);
					Pinner.UnPin(_MF_LITn_90, _MF_LITn_91, this);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Ends a session with ILOASTOP, then releases the pin slots taken since odbcstrt through
		/// PinMemory function 2.
		/// </summary>
		public virtual void odbcstop(
			Reference spare,
			Int64 d)
		{
			byte[] _MF_LITn_104;
			int _MF_LITn_105;
			byte[] _MF_LITn_106;
			int _MF_LITn_107;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				byte[] _MF_Var0 = new byte[8];
				_MF_LITn_104 = _MF_Var0;
				_MF_LITn_105 = 0;
				Comp5.Store64bit(d, _MF_Var0, 0);
				Reference _MF_Ref1 = spare;
				_MF_LITn_106 = _MF_Ref1.Bytes;
				_MF_LITn_107 = _MF_Ref1.Index;
				try
				{
					Module.ILOASTOP(
						Pinner.Pin(_MF_LITn_106, _MF_LITn_107, this),
						Comp5.Load64bitS(_MF_LITn_104, _MF_LITn_105, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_106, _MF_LITn_107, this);
				}
				// Function 2 ignores the reference it is given and releases slots 1 (or 2, when
				// the flag at 4024 is set) up to the current counter, after restoring the
				// descriptor pointers when the flag is clear and a descriptor slot was marked.
				PinMemory(2, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_106, _MF_LITn_107, 1, unchecked((int) 2550136832L)));
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Forwards d to Module.CleanUpSessData after the same run-unit entry as the other
		/// wrappers; no area is pinned.
		/// </summary>
		public virtual void CleanUpSessData(Int64 d)
		{
			byte[] _MF_LITn_108;
			int _MF_LITn_109;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				byte[] _MF_Var0 = new byte[8];
				_MF_LITn_108 = _MF_Var0;
				_MF_LITn_109 = 0;
				Comp5.Store64bit(d, _MF_Var0, 0);
				try
				{
					Module.CleanUpSessData(Comp5.Load64bitS(_MF_LITn_108, _MF_LITn_109, 8));
				}
				finally
				{
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Same slot start as odbcstrt: MFSQLMESSAGETEXT and SQLCA are pinned in slots 1 and 2, or
		/// 2 and 3 while the flag at 4024 is set, then ILOGINTP runs and function 2 releases every
		/// slot up to the counter.
		/// </summary>
		public virtual void odbcintp(
			UInt16 d,
			UInt16 e,
			Reference SQLCA,
			Reference MFSQLMESSAGETEXT,
			Int64 f)
		{
			byte[] _MF_LITn_110;
			int _MF_LITn_111;
			byte[] _MF_LITn_112;
			int _MF_LITn_113;
			byte[] _MF_LITn_114;
			int _MF_LITn_115;
			byte[] _MF_LITn_116;
			int _MF_LITn_117;
			byte[] _MF_LITn_118;
			int _MF_LITn_119;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				byte[] _MF_Var6 = new byte[2];
				_MF_LITn_110 = _MF_Var6;
				_MF_LITn_111 = 0;
				Comp5.Store16bit((Int16) d, _MF_Var6, 0);
				byte[] _MF_Var7 = new byte[2];
				_MF_LITn_112 = _MF_Var7;
				_MF_LITn_113 = 0;
				Comp5.Store16bit((Int16) e, _MF_Var7, 0);
				byte[] _MF_Var8 = new byte[8];
				_MF_LITn_114 = _MF_Var8;
				_MF_LITn_115 = 0;
				Comp5.Store64bit(f, _MF_Var8, 0);
				Reference _MF_Ref9 = SQLCA;
				_MF_LITn_116 = _MF_Ref9.Bytes;
				_MF_LITn_117 = _MF_Ref9.Index;
				_MF_Ref9 = MFSQLMESSAGETEXT;
				_MF_LITn_118 = _MF_Ref9.Bytes;
				_MF_LITn_119 = _MF_Ref9.Index;
				if (Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0)
				{
					Comp5.Store16bit(1, _MF_OSBLOCK, 4008);
				}
				else
				{
					Comp5.Store16bit(2, _MF_OSBLOCK, 4008);
				}
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_118, _MF_LITn_119, 1, unchecked((int) 2550136832L)));
				Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2) + 1), _MF_OSBLOCK, 4008);
				PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_116, _MF_LITn_117, 136, unchecked((int) 2550136832L)));
				try
				{
					Module.ILOGINTP(
						(ushort) Comp5.Load32bitU(_MF_LITn_110, _MF_LITn_111, 2),
						(ushort) Comp5.Load32bitU(_MF_LITn_112, _MF_LITn_113, 2),
						Pinner.Pin(_MF_LITn_116, _MF_LITn_117, this),
						Pinner.Pin(_MF_LITn_118, _MF_LITn_119, this),
						Comp5.Load64bitS(_MF_LITn_114, _MF_LITn_115, 8));
				}
				finally
				{
					Pinner.UnPin(_MF_LITn_116, _MF_LITn_117, this);
					Pinner.UnPin(_MF_LITn_118, _MF_LITn_119, this);
				}
				// Runs after ILOGINTP has returned, so all pins taken since the last slot reset
				// are gone by the time this method exits.
				PinMemory(2, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_118, _MF_LITn_119, 1, unchecked((int) 2550136832L)));
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// Restore pass over the descriptor in Data/DataOffset: for each entry up to the count at
		/// Data+14, a pointer field that passes the same two literal tests as when it was pinned
		/// gets back its saved original from the 20-byte table and is then unpinned with
		/// currentInstance as owner.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_50471_0(ref _MF_LCTYPE_16 _MF_LCDATA)
		{
			// The entry index lives at offset 8 of the shared local block, apart from the slot
			// loop index at offset 0 that PinMemory keeps.
			Comp5.Store16bit(1, _MF_LCDATA._MF_LCBLOCK, 8);
			// No lower bound is checked on the count here; a count above 1489 reaches entry 1490
			// and throws COBOLSubscriptOverflowException.
			while (!(Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) > Comp5.Load32bitS(_MF_LCDATA.Data, _MF_LCDATA.DataOffset + 14, 2)))
			{
				byte[] _MF_SOURCEB17 = _MF_LCDATA.Data;
				Int32 _MF_IND17 = _MF_LCDATA.DataOffset + 24;
				Int32 _MF_I13 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
				if (_MF_I13 >= 1489 || _MF_I13 < 0)
				{
					throw new COBOLSubscriptOverflowException();
				}
				if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB17, checked (_MF_IND17 + _MF_I13 * 56), _MF_LITBLOCK, 6, 8, 1) != 0)
				{
					byte[] _MF_SOURCEB18 = _MF_LCDATA.Data;
					Int32 _MF_IND18 = _MF_LCDATA.DataOffset + 24;
					_MF_I13 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
					if (_MF_I13 >= 1489 || _MF_I13 < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB18, checked (_MF_IND18 + _MF_I13 * 56), _MF_LITBLOCK, 7, 8, 1) != 0)
					{
						byte[] _MF_SOURCEB19 = _MF_OSBLOCK;
						Int32 _MF_IND19 = 4036;
						_MF_I13 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
						if (_MF_I13 >= 1489 || _MF_I13 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						// Reads the value saved at 4036 + index×20 by odbcusda or odbcpnda and
						// writes it back into the entry's first pointer field.
						UInt64 _MF_GetL19 = Comp5.Load64bitU(_MF_SOURCEB19, checked (_MF_IND19 + _MF_I13 * 20), 8);
						byte[] _MF_DESTBL20 = _MF_LCDATA.Data;
						Int32 _MF_IND20 = _MF_LCDATA.DataOffset + 24;
						_MF_I13 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
						if (_MF_I13 >= 1489 || _MF_I13 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						Comp5.Store64bit((Int64) _MF_GetL19, _MF_DESTBL20, checked (_MF_IND20 + _MF_I13 * 56));
						byte[] _MF_SOURCEB20 = _MF_LCDATA.Data;
						Int32 _MF_IND21 = _MF_LCDATA.DataOffset + 24;
						_MF_I13 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
						if (_MF_I13 >= 1489 || _MF_I13 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						// The restored value is copied to offset 16 of the local block and passed
						// to UnPin, releasing the pin taken from that same value.
						Comp5.Store64bit((Int64) Comp5.Load64bitU(_MF_SOURCEB20, checked (_MF_IND21 + _MF_I13 * 56), 8), _MF_LCDATA._MF_LCBLOCK, 16);
						Pinner.UnPin(Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 16, 8), currentInstance);
					}
				}
				// Second pointer field: same steps using the saved value at 4044 + index×20 and
				// entry offset 8.
				byte[] _MF_SOURCEB21 = _MF_LCDATA.Data;
				Int32 _MF_IND22 = _MF_LCDATA.DataOffset + 32;
				Int32 _MF_I14 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
				if (_MF_I14 >= 1489 || _MF_I14 < 0)
				{
					throw new COBOLSubscriptOverflowException();
				}
				if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB21, checked (_MF_IND22 + _MF_I14 * 56), _MF_LITBLOCK, 6, 8, 1) != 0)
				{
					byte[] _MF_SOURCEB22 = _MF_LCDATA.Data;
					Int32 _MF_IND23 = _MF_LCDATA.DataOffset + 32;
					_MF_I14 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
					if (_MF_I14 >= 1489 || _MF_I14 < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB22, checked (_MF_IND23 + _MF_I14 * 56), _MF_LITBLOCK, 7, 8, 1) != 0)
					{
						byte[] _MF_SOURCEB23 = _MF_OSBLOCK;
						Int32 _MF_IND24 = 4044;
						_MF_I14 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
						if (_MF_I14 >= 1489 || _MF_I14 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						UInt64 _MF_GetL24 = Comp5.Load64bitU(_MF_SOURCEB23, checked (_MF_IND24 + _MF_I14 * 20), 8);
						byte[] _MF_DESTBL24 = _MF_LCDATA.Data;
						Int32 _MF_IND25 = _MF_LCDATA.DataOffset + 32;
						_MF_I14 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
						if (_MF_I14 >= 1489 || _MF_I14 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						Comp5.Store64bit((Int64) _MF_GetL24, _MF_DESTBL24, checked (_MF_IND25 + _MF_I14 * 56));
						byte[] _MF_SOURCEB25 = _MF_LCDATA.Data;
						Int32 _MF_IND26 = _MF_LCDATA.DataOffset + 32;
						_MF_I14 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) - 1;
						if (_MF_I14 >= 1489 || _MF_I14 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						Comp5.Store64bit((Int64) Comp5.Load64bitU(_MF_SOURCEB25, checked (_MF_IND26 + _MF_I14 * 56), 8), _MF_LCDATA._MF_LCBLOCK, 16);
						Pinner.UnPin(Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 16, 8), currentInstance);
					}
				}
				Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 8, 2) + 1), _MF_LCDATA._MF_LCBLOCK, 8);
			}
		}

		/// <summary>
		/// Slot-based pin manager. func 1 pins var and records its address in slot ixName; func 2
		/// releases every slot from 1, or from 2 while the flag at 4024 is set, up to ixName; any
		/// other func releases just slot ixName. Before releasing, func 2 with the flag clear and
		/// any other func restore the descriptor in the slot saved at 4016 when that slot is above
		/// 0.
		/// </summary>
		public virtual void PinMemory(
			Int16 func,
			Int16 ixName,
			Reference var)
		{
			// All of this call's locals, gathered so _MF_PERFORM_50471_0 can read and update them
			// by ref.
			_MF_LCTYPE_16 _MF_LCDATA;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				// 24 bytes: offset 0 the slot loop index, 8 the entry index of the restore pass,
				// 16 the pointer it unpins.
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_RunUnitThread, 24);
				byte[] _MF_Var0 = new byte[2];
				_MF_LCDATA._MF_LINK_func = _MF_Var0;
				_MF_LCDATA._MF_LNKO_func = 0;
				Comp5.Store16bit(func, _MF_Var0, 0);
				Reference _MF_Ref1 = var;
				_MF_LCDATA._MF_LINK_var = _MF_Ref1.Bytes;
				_MF_LCDATA._MF_LNKO_var = _MF_Ref1.Index;
				byte[] _MF_Var2 = new byte[2];
				_MF_LCDATA._MF_LINK_ixName = _MF_Var2;
				_MF_LCDATA._MF_LNKO_ixName = 0;
				Comp5.Store16bit(ixName, _MF_Var2, 0);
				_MF_LCDATA.Data = null;
				_MF_LCDATA.DataOffset = 0;
				Int32 _MF_I10;
				if (Comp5.Load32bitS(_MF_LCDATA._MF_LINK_func, _MF_LCDATA._MF_LNKO_func, 2) == 1)
				{
					PinnerAPI.CBL_DOTNET_PIN(
						new Reference(
							_MF_LCDATA._MF_LINK_var,
							_MF_LCDATA._MF_LNKO_var,
							1,
							unchecked((int) 2550136832L)));
					// A slot number of 2979 or more is pinned but gets no table entry, so it
					// cannot be released by slot later; slot 0 reaches the subscript check with
					// index -1 and throws.
					if (Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName, 2) < 2979)
					{
						Int64 _MF_V15 = Reference.GetPointer64(_MF_LCDATA._MF_LINK_var, _MF_LCDATA._MF_LNKO_var, 0, this);
						byte[] _MF_DESTBL27 = _MF_OSBLOCK;
						Int32 _MF_IND27 = 33820;
						_MF_I10 = Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName, 2) - 1;
						if (_MF_I10 >= 2978 || _MF_I10 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						// Each slot entry is 12 bytes from 33820, with the address in its first 8.
						// Example: slot 3 is written at 33820 + 2×12 = 33844.
						Comp5.Store64bit(_MF_V15, _MF_DESTBL27, checked (_MF_IND27 + _MF_I10 * 12));
					}
				}
				else if (Comp5.Load32bitS(_MF_LCDATA._MF_LINK_func, _MF_LCDATA._MF_LNKO_func, 2) == 2)
				{
					// With the flag clear, the descriptor rewritten by odbcusda is restored before
					// its slot is released in the loop below.
					if (Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2) == 0)
					{
						if (Comp5.Load32bitS(_MF_OSBLOCK, 4016, 2) > 0)
						{
							byte[] _MF_SOURCEB28 = _MF_OSBLOCK;
							Int32 _MF_IND28 = 33820;
							_MF_I10 = Comp5.Load32bitS(_MF_OSBLOCK, 4016, 2) - 1;
							if (_MF_I10 >= 2978 || _MF_I10 < 0)
							{
								throw new COBOLSubscriptOverflowException();
							}
							Reference _MF_Ref29 = Reference.GetReference(
								(long) Comp5.Load64bitU(_MF_SOURCEB28, checked (_MF_IND28 + _MF_I10 * 12), 8),
								0,
								this);
							_MF_LCDATA.Data = _MF_Ref29.Bytes;
							_MF_LCDATA.DataOffset = _MF_Ref29.Index;
							// Pointers must be restored and unpinned while the descriptor area is
							// still pinned, so this runs before the slot loop.
							_MF_PERFORM_50471_0(ref _MF_LCDATA);
						}
						// The loop replaces var with the reference rebuilt from each recorded
						// address and unpins it; slots never recorded in this session still hold
						// whatever their table entries contain.
						Comp5.Store16bit(1, _MF_LCDATA._MF_LCBLOCK, 0);
						while (!(Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) > Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName, 2)))
						{
							byte[] _MF_SOURCEB29 = _MF_OSBLOCK;
							Int32 _MF_IND30 = 33820;
							_MF_I10 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) - 1;
							if (_MF_I10 >= 2978 || _MF_I10 < 0)
							{
								throw new COBOLSubscriptOverflowException();
							}
							Reference _MF_Ref30 = Reference.GetReference(
								(long) Comp5.Load64bitU(_MF_SOURCEB29, checked (_MF_IND30 + _MF_I10 * 12), 8),
								0,
								this);
							_MF_LCDATA._MF_LINK_var = _MF_Ref30.Bytes;
							_MF_LCDATA._MF_LNKO_var = _MF_Ref30.Index;
							PinnerAPI.CBL_DOTNET_UNPIN(
								new Reference(
									_MF_LCDATA._MF_LINK_var,
									_MF_LCDATA._MF_LNKO_var,
									1,
									unchecked((int) 2550136832L)));
							Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) + 1), _MF_LCDATA._MF_LCBLOCK, 0);
						}
					}
					else
					{
						// Starting at 2 keeps slot 1, the descriptor area pinned by odbcpnda, in
						// place across statements.
						Comp5.Store16bit(2, _MF_LCDATA._MF_LCBLOCK, 0);
						while (!(Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) > Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName, 2)))
						{
							byte[] _MF_SOURCEB30 = _MF_OSBLOCK;
							Int32 _MF_IND31 = 33820;
							_MF_I10 = Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) - 1;
							if (_MF_I10 >= 2978 || _MF_I10 < 0)
							{
								throw new COBOLSubscriptOverflowException();
							}
							Reference _MF_Ref31 = Reference.GetReference(
								(long) Comp5.Load64bitU(_MF_SOURCEB30, checked (_MF_IND31 + _MF_I10 * 12), 8),
								0,
								this);
							_MF_LCDATA._MF_LINK_var = _MF_Ref31.Bytes;
							_MF_LCDATA._MF_LNKO_var = _MF_Ref31.Index;
							PinnerAPI.CBL_DOTNET_UNPIN(
								new Reference(
									_MF_LCDATA._MF_LINK_var,
									_MF_LCDATA._MF_LNKO_var,
									1,
									unchecked((int) 2550136832L)));
							Comp5.Store16bit((short) (Comp5.Load32bitS(_MF_LCDATA._MF_LCBLOCK, 0, 2) + 1), _MF_LCDATA._MF_LCBLOCK, 0);
						}
					}
				}
				else
				{
					// Single-slot release, used by odbcpnda: it restores the marked descriptor
					// first, then unpins only slot ixName; the var argument is replaced and not
					// used.
					if (Comp5.Load32bitS(_MF_OSBLOCK, 4016, 2) > 0)
					{
						byte[] _MF_SOURCEB32 = _MF_OSBLOCK;
						Int32 _MF_IND32 = 33820;
						_MF_I10 = Comp5.Load32bitS(_MF_OSBLOCK, 4016, 2) - 1;
						if (_MF_I10 >= 2978 || _MF_I10 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						Reference _MF_Ref33 = Reference.GetReference(
							(long) Comp5.Load64bitU(_MF_SOURCEB32, checked (_MF_IND32 + _MF_I10 * 12), 8),
							0,
							this);
						_MF_LCDATA.Data = _MF_Ref33.Bytes;
						_MF_LCDATA.DataOffset = _MF_Ref33.Index;
						_MF_PERFORM_50471_0(ref _MF_LCDATA);
					}
					byte[] _MF_SOURCEB33 = _MF_OSBLOCK;
					Int32 _MF_IND33 = 33820;
					_MF_I10 = Comp5.Load32bitS(_MF_LCDATA._MF_LINK_ixName, _MF_LCDATA._MF_LNKO_ixName, 2) - 1;
					if (_MF_I10 >= 2978 || _MF_I10 < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					Reference _MF_Ref34 = Reference.GetReference(
						(long) Comp5.Load64bitU(_MF_SOURCEB33, checked (_MF_IND33 + _MF_I10 * 12), 8),
						0,
						this);
					_MF_LCDATA._MF_LINK_var = _MF_Ref34.Bytes;
					_MF_LCDATA._MF_LNKO_var = _MF_Ref34.Index;
					PinnerAPI.CBL_DOTNET_UNPIN(
						new Reference(
							_MF_LCDATA._MF_LINK_var,
							_MF_LCDATA._MF_LNKO_var,
							1,
							unchecked((int) 2550136832L)));
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// func 1 pins the descriptor d in slot 1, sets the flag at 4024 and rewrites its pointer
		/// fields with pinned addresses, as odbcusda does. Any other func restores and unpins that
		/// descriptor and resets the flag, the saved slot and the pointer-save table.
		/// </summary>
		public virtual void odbcpnda(
			Int16 func,
			Reference d)
		{
			byte[] _MF_LITn_120;
			int _MF_LITn_121;
			byte[] _MF_LITn_122;
			int _MF_LITn_123;
			RunUnitThread _RunUnitThread = default (RunUnitThread);
			try
			{
				_RunUnitThread = Control.ProgramEnter(this);
				IntPtr _MF_PointerL37;
				byte[] _LCn_WS_DESCRIPTOR = Control.AllocateLocalStorage(_RunUnitThread, 24);
				byte[] _MF_Var4 = new byte[2];
				_MF_LITn_120 = _MF_Var4;
				_MF_LITn_121 = 0;
				Comp5.Store16bit(func, _MF_Var4, 0);
				Reference _MF_Ref5 = d;
				_MF_LITn_122 = _MF_Ref5.Bytes;
				_MF_LITn_123 = _MF_Ref5.Index;
				if (Comp5.Load32bitS(_MF_LITn_120, _MF_LITn_121, 2) == 1)
				{
					// Slot 1 is reserved for the descriptor; copying the counter to 4024 sets the
					// flag to 1, which makes odbcstrt and odbcintp start their slots at 2 and lets
					// PinMemory function 2 skip slot 1.
					Comp5.Store16bit(1, _MF_OSBLOCK, 4008);
					Buffer.BlockCopy(_MF_OSBLOCK, 4008, _MF_OSBLOCK, 4024, 2);
					PinMemory(1, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4008, 2), new Reference(_MF_LITn_122, _MF_LITn_123, 83400, unchecked((int) 2550136832L)));
					// The count and the 56-byte entry layout are the same as in odbcusda; this
					// copy keeps its entry index at local offset 8 and the pointer value at offset
					// 16.
					if (Comp5.Load32bitS(_MF_LITn_122, _MF_LITn_123 + 14, 2) >= 1
					    && Comp5.Load32bitS(_MF_LITn_122, _MF_LITn_123 + 14, 2) < 1490)
					{
						Comp5.Store32bit(1, _LCn_WS_DESCRIPTOR, 8);
						while (!(Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) > Comp5.Load32bitS(_MF_LITn_122, _MF_LITn_123 + 14, 2)))
						{
							byte[] _MF_SOURCEB37 = _MF_LITn_122;
							Int32 _MF_IND36 = _MF_LITn_123 + 24;
							Int32 _MF_I15 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
							if (_MF_I15 >= 1489 || _MF_I15 < 0)
							{
								throw new COBOLSubscriptOverflowException();
							}
							if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB37, checked (_MF_IND36 + _MF_I15 * 56), _MF_LITBLOCK, 6, 8, 1) != 0)
							{
								byte[] _MF_SOURCEB38 = _MF_LITn_122;
								Int32 _MF_IND37 = _MF_LITn_123 + 24;
								_MF_I15 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
								if (_MF_I15 >= 1489 || _MF_I15 < 0)
								{
									throw new COBOLSubscriptOverflowException();
								}
								if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB38, checked (_MF_IND37 + _MF_I15 * 56), _MF_LITBLOCK, 7, 8, 1) != 0)
								{
									// Records slot 1 at 4016 as the descriptor slot for the
									// restore pass.
									Buffer.BlockCopy(_MF_OSBLOCK, 4008, _MF_OSBLOCK, 4016, 2);
									Int32 _MF_SOURCEL39 = _MF_LITn_123 + 24;
									byte[] _MF_SOURCEB39 = _MF_LITn_122;
									Int32 _MF_IND38 = _MF_LITn_123 + 24;
									_MF_I15 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
									if (_MF_I15 >= 1489 || _MF_I15 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									UInt64 _MF_GetL40 = Comp5.Load64bitU(_MF_SOURCEB39, checked (_MF_IND38 + _MF_I15 * 56), 8);
									byte[] _MF_DESTBLO41 = _MF_OSBLOCK;
									Int32 _MF_IND39 = 4036;
									_MF_I15 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
									if (_MF_I15 >= 1489 || _MF_I15 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									Comp5.Store64bit((Int64) _MF_GetL40, _MF_DESTBLO41, checked (_MF_IND39 + _MF_I15 * 20));
									Int64 _MF_V19 = (Int64) Comp5.Load64bitU(_MF_SOURCEB38, _MF_SOURCEL39 + _MF_I15 * 56, 8);
									Comp5.Store64bit(_MF_V19, _LCn_WS_DESCRIPTOR, 16);
									_MF_PointerL37 = Pinner.Pin(Comp5.Load64bitU(_LCn_WS_DESCRIPTOR, 16, 8), currentInstance);
									Int64 _MF_V20 = _MF_PointerL37.ToInt64();
									byte[] _MF_DESTBL42 = _MF_LITn_122;
									Int32 _MF_IND40 = _MF_LITn_123 + 24;
									_MF_I15 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
									if (_MF_I15 >= 1489 || _MF_I15 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									Comp5.Store64bit(_MF_V20, _MF_DESTBL42, checked (_MF_IND40 + _MF_I15 * 56));
								}
							}
							byte[] _MF_SOURCEB42 = _MF_LITn_122;
							Int32 _MF_IND41 = _MF_LITn_123 + 32;
							Int32 _MF_I18 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
							if (_MF_I18 >= 1489 || _MF_I18 < 0)
							{
								throw new COBOLSubscriptOverflowException();
							}
							if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB42, checked (_MF_IND41 + _MF_I18 * 56), _MF_LITBLOCK, 6, 8, 1) != 0)
							{
								byte[] _MF_SOURCEB43 = _MF_LITn_122;
								Int32 _MF_IND42 = _MF_LITn_123 + 32;
								_MF_I18 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
								if (_MF_I18 >= 1489 || _MF_I18 < 0)
								{
									throw new COBOLSubscriptOverflowException();
								}
								if (Alphanumeric.CompareAlphaToAllAlpha(_MF_SOURCEB43, checked (_MF_IND42 + _MF_I18 * 56), _MF_LITBLOCK, 7, 8, 1) != 0)
								{
									Int32 _MF_SOURCEL44 = _MF_LITn_123 + 32;
									byte[] _MF_SOURCEB45 = _MF_LITn_122;
									Int32 _MF_IND43 = _MF_LITn_123 + 32;
									_MF_I18 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
									if (_MF_I18 >= 1489 || _MF_I18 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									UInt64 _MF_GetL45 = Comp5.Load64bitU(_MF_SOURCEB45, checked (_MF_IND43 + _MF_I18 * 56), 8);
									byte[] _MF_DESTBL43 = _MF_OSBLOCK;
									Int32 _MF_IND44 = 4044;
									_MF_I18 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
									if (_MF_I18 >= 1489 || _MF_I18 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									Comp5.Store64bit((Int64) _MF_GetL45, _MF_DESTBL43, checked (_MF_IND44 + _MF_I18 * 20));
									Int64 _MF_V24 = (Int64) Comp5.Load64bitU(_MF_SOURCEB42, _MF_SOURCEL44 + _MF_I18 * 56, 8);
									Comp5.Store64bit(_MF_V24, _LCn_WS_DESCRIPTOR, 16);
									_MF_PointerL37 = Pinner.Pin(Comp5.Load64bitU(_LCn_WS_DESCRIPTOR, 16, 8), currentInstance);
									Int64 _MF_V25 = _MF_PointerL37.ToInt64();
									byte[] _MF_DESTBL46 = _MF_LITn_122;
									Int32 _MF_IND45 = _MF_LITn_123 + 32;
									_MF_I18 = Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) - 1;
									if (_MF_I18 >= 1489 || _MF_I18 < 0)
									{
										throw new COBOLSubscriptOverflowException();
									}
									Comp5.Store64bit(_MF_V25, _MF_DESTBL46, checked (_MF_IND45 + _MF_I18 * 56));
								}
							}
							Comp5.Store32bit(Comp5.Load32bitS(_LCn_WS_DESCRIPTOR, 8, 4) + 1, _LCn_WS_DESCRIPTOR, 8);
						}
					}
				}
				else
				{
					// Releases the slot named by the flag (slot 1 after func 1) after restoring
					// the descriptor's pointers; the local reference passed in is replaced inside
					// PinMemory.
					PinMemory(3, (short) Comp5.Load32bitS(_MF_OSBLOCK, 4024, 2), new Reference(_LCn_WS_DESCRIPTOR, 0, 1, unchecked((int) 2550136832L)));
					// The flag and saved slot are reset only after that release, since PinMemory
					// reads both to find the descriptor.
					Alphanumeric.CopyBlock(_MF_OSBLOCK, 4016, _MF_LITBLOCK, 0, 2);
					Alphanumeric.CopyBlock(_MF_OSBLOCK, 4024, _MF_LITBLOCK, 0, 2);
					// Zeroing the table of saved pointers keeps a later restore from writing back
					// values from this descriptor.
					Alphanumeric.InitBlock(_MF_OSBLOCK, 4032, 0, 29780);
				}
			}
			finally
			{
				Control.ProgramExit(_RunUnitThread);
			}
		}

		/// <summary>
		/// All of _MF_OSBLOCK starts as spaces (byte 32). Only the registration count at 4000 and
		/// the descriptor flag at 4024 are zeroed. The slot counter at 4008 and the saved slot at
		/// 4016 are set before use by odbcstrt or odbcpnda.
		/// </summary>
		/// <summary>
		/// Literal pool: 0 a halfword zero (no slot), 2 the 4-byte id 0 of no program instance,
		/// 6 and 7 the ALL literals (LOW-VALUES, SPACES) of a pointer field that holds no address.
		/// </summary>
		static OdbcBridge()
		{
			_MF_LITBLOCK = new byte[] { 0, 0, 0, 0, 0, 0, 0, 32 };
		}

		/// <summary>
		/// Creates the fixed-size working storage and a 1000-entry instance table; nothing in this
		/// class resizes either.
		/// </summary>
		public OdbcBridge()
		{
			// 69552 bytes cover the id table, counters, the 29780-byte pointer-save table and the
			// 12-byte slot entries from 33820.
			_MF_OSBLOCK = new byte[69552];
			Alphanumeric.InitBlock(_MF_OSBLOCK, 0, 32, 69552);
			tblInstance = new IObjectControl[1000];
			Alphanumeric.InitBlock(_MF_OSBLOCK, 4000, 0, 2);
			Alphanumeric.InitBlock(_MF_OSBLOCK, 4024, 0, 2);
		}

		/// <summary>
		/// Holds PinMemory's arguments as byte-array and offset pairs, so they can be changed in
		/// place, together with the descriptor area under restore and the call's local block.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_16
		{
			public byte[] _MF_LINK_func;
			public int _MF_LNKO_func;
			public byte[] _MF_LINK_var;
			public int _MF_LNKO_var;
			public byte[] _MF_LINK_ixName;
			public int _MF_LNKO_ixName;
			public byte[] Data;
			public int DataOffset;
			public byte[] _MF_LCBLOCK;
		}
	}
}
