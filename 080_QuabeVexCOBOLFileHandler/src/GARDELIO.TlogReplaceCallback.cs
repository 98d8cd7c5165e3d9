/*
 * Calls a procedure pointer held in working storage, if it is set, with eleven arguments built
 * from fixed working-storage offsets, and stores its integer result big-endian at offset 15464.
 * When the 32-bit field at 15540 is at most 1, it fills three parallel tables with four entries
 * and then runs _MF_PERFORM_496014_87. Finally it reduces the stored result modulo 1000000000.
 */
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler {
	public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl {
		[SpecialName]
		private void _MF_PERFORM_496014_72(ref GARDELIO._MF_LCTYPE_2 _MF_LCDATA) {
			byte[] ws = _MF_WSBLOCK;
			// IF LK_COMLINE-REPLACE NOT EQUAL NULL
			if (!ProcedurePointer.Compare64((long)Comp5.Load64bitU(ws,17912,8),0L,(QuabeVex.COBOL.Program.IObjectControl)this)) {
				// oi is read before the call and passed by value as the eighth argument, so the
				// callee gets the old value even though the result then overwrites this field.
				oi = (uint)(((sbyte)ws[15464] << 24) + (ws[15465] << 16) + (ws[15466] << 8) + ws[15467]);
				{
					long target = (long)Comp5.Load64bitU(ws,17912,8);
					// Argument zero and oi are plain values; the rest are Reference objects giving
					// a working-storage offset and length.
					object[] args = new object[11];
					args[0] = Comp5.Load32bitU(ws,17696,4);
					args[1] = new QuabeVex.COBOL.Program.Reference(ws,19056,260,-1744830464);
					args[2] = new QuabeVex.COBOL.Program.Reference(ws,19848,2,-1744830464);
					args[3] = new QuabeVex.COBOL.Program.Reference(ws,20152,14,302858240);
					args[4] = new QuabeVex.COBOL.Program.Reference(ws,20168,14,302858240);
					args[5] = new QuabeVex.COBOL.Program.Reference(ws,20120,14,302858240);
					args[6] = new QuabeVex.COBOL.Program.Reference(ws,20136,14,302858240);
					args[7] = oi;
					args[8] = new QuabeVex.COBOL.Program.Reference(ws,17628,8,169000967);
					args[9] = new QuabeVex.COBOL.Program.Reference(ws,17980,8,169000967);
					args[10] = new QuabeVex.COBOL.Program.Reference(ws,26968,12,-1744830464);
					int lc_000=QuabeVex.COBOL.Program.Control.Call(0u,target,args,(QuabeVex.COBOL.Program.IObjectControl)this);
					// The result is stored most significant byte first, the same layout oi was
					// read from.
					ws[15467] = (byte)lc_000;
					ws[15466] = (byte)(lc_000 >> 8);
					ws[15465] = (byte)(lc_000 >> 16);
					ws[15464] = (byte)(lc_000 >> 24);
				}
				if (Comp5.Load32bitU(ws,15540,4) <= 1u) {
					// Each entry has a 4-byte code at 16724, an 8-byte pointer at 16784 and a
					// 4-byte length at 16668; the lengths 4, 4, 260 and 2 match the fields pointed
					// to.
					Comp5.Store32bit(400,ws,16152);
					Comp5.Store32bit(4,ws,16144);
					Comp5.Store32bit(7,ws,16724);
					Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(ws,15464,0,(QuabeVex.COBOL.Program.IObjectControl)this),ws,16784);
					Comp5.Store32bit(4,ws,16668);
					Comp5.Store32bit(3,ws,16724 + 4);
					Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(ws,17696,0,(QuabeVex.COBOL.Program.IObjectControl)this),ws,16784 + 8);
					Comp5.Store32bit(4,ws,16668 + 4);
					Comp5.Store32bit(1,ws,16724 + 8);
					Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(ws,19056,0,(QuabeVex.COBOL.Program.IObjectControl)this),ws,16784 + 16);
					Comp5.Store32bit(260,ws,16668 + 8);
					Alphanumeric.CopyBlock(ws,16724 + 12,_MF_LITBLOCK,0,4);
					Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(ws,19848,0,(QuabeVex.COBOL.Program.IObjectControl)this),ws,16784 + 24);
					Comp5.Store32bit(2,ws,16668 + 12);
					_MF_PERFORM_496014_87(ref _MF_LCDATA);
				}
				// COMPUTE OI         = FUNCTION MOD(OI, 1000000000)
				int remainder = ((ws[15464] << 24) | (ws[15465] << 16) | (ws[15466] << 8) | ws[15467]) % 1000000000;
				if (remainder < 0) remainder += 1000000000;
				// A negative remainder is moved up by the divisor, as COBOL MOD does: -1234567890
				// gives 765432110. The result is written back big-endian like the call result.
				ws[15467] = (byte)remainder;
				ws[15466] = (byte)(remainder >> 8);
				ws[15465] = (byte)(remainder >> 16);
				ws[15464] = (byte)(remainder >> 24);
			}
		}
	}
}
