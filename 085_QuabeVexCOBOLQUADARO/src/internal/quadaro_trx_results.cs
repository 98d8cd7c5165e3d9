/*
 * Keeps the program's working storage in one large byte block and drives an external file handler
 * and a fixed-size log stack stored in the caller's local data. anz and aoa each load a GARDELIO
 * handler on first use and cache it in their own pointer field. Each then writes a two-byte
 * parameter slot inside its own 216-byte area of the block, passes the slot and the area to EXTFH,
 * and copies the status into a separate field. _MF_PERFORM_1261562_12 pops the top log entry into
 * working storage and passes control to the next step.
 */
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;
namespace QuabeVex.COBOL.QUADARO.@internal {


[Callable][Charset("ASCII")]
[Settings(49155, 7172, 0)]
public partial class quadaro_trx_results: IObjectControl {

private ObjectControl _MF_control;
/// <summary>
/// Exposes the object-control reference through a virtual property, so derived classes can replace
/// how it is read or set.
/// </summary>
public virtual ObjectControl _MF_CONTROL {
	get { return _MF_control; }
	set { _MF_control = value; }
}
private int _MF_FIRST_TIME_1;
/// <summary>
/// All working-storage offsets used below index into this block: 216-byte handler areas at 392168
/// and 392384, status fields at 126984 and 126992, and the popped log entry at 132080.
/// </summary>
private byte[] _MF_WSBLOCK;
private static readonly byte[] _MF_LITBLOCK;
private int amn;
private int amo;
private int amp;
private int amq;
private byte amr;
private int ams;
private int[] amt;
private int amu;
private uint amv;
private int amw;
private byte amx;
private byte amy;
private int amz;
private int ana;
internal int anb;
internal int anc;
internal int ane;
internal int anf;
internal long ang;
public byte[] anh;
public int ani;
public int anj;
public byte[] ank;
public int anl;
public int anm;
public byte[] ann;
public int ano;
public int anp;
public byte[] anq;
public int anr;
public int ans;
public byte[] ant;
public int anu;
public int anv;
public byte[] anw;
public int anx;
public int any;
/// <summary>
/// One cache slot per loaded program object; a null slot means the object has not been loaded yet.
/// </summary>
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_25;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_26;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_27;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_28;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_29;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_30;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_31;
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_32;
		/// <summary>
		/// The handler area starts at 392168 and ends just before 392384, where aoa's area begins.
		/// </summary>
		private void anz(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
			QuabeVex.COBOL.Program.IObjectControl temp1 = _MF_CIPTR_1;
			if (temp1 == null) {
				// Loads only when the slot is still null, so later calls reuse the same handler
				// instance.
				_MF_CIPTR_1 = (QuabeVex.COBOL.Program.IObjectControl)QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
				temp1 = _MF_CIPTR_1;
			}
			QuabeVex.COBOL.FileHandler.GARDELIO _MFtemp1 = (QuabeVex.COBOL.FileHandler.GARDELIO)temp1;
		 	// The slot is bytes 68 and 69 of the area: a fixed byte, then the low byte of the
		 	// parameter, so 300 is stored as 44.
		 	_MF_WSBLOCK[392168 + 68] = unchecked((byte)250);
		 	_MF_WSBLOCK[392168 + 69] = unchecked((byte)_MF_FHPARAM);
			// The two-byte slot lies inside the 216-byte area, so EXTFH sees the parameter bytes
			// as part of the area it receives.
			_MFtemp1.EXTFH(new Reference(_MF_WSBLOCK, 392168 + 68,  2), new Reference(_MF_WSBLOCK, 392168,  216));
				// Copies the status from the start of the area to offset 126992, where other code
				// reads it after the call.
				Helper.MoveStatus(_MF_WSBLOCK, 392168, _MF_WSBLOCK, 126992);
		}
		/// <summary>
		/// Follows the same steps as anz, but uses the area at 392384 and writes its status to
		/// offset 126984.
		/// </summary>
		private void aoa(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
			QuabeVex.COBOL.Program.IObjectControl temp2 = _MF_CIPTR_2;
			if (temp2 == null) {
				_MF_CIPTR_2 = (QuabeVex.COBOL.Program.IObjectControl)QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
				temp2 = _MF_CIPTR_2;
			}
			QuabeVex.COBOL.FileHandler.GARDELIO _MFtemp2 = (QuabeVex.COBOL.FileHandler.GARDELIO)temp2;
		 	_MF_WSBLOCK[392384 + 68] = unchecked((byte)250);
		 	_MF_WSBLOCK[392384 + 69] = unchecked((byte)_MF_FHPARAM);
			_MFtemp2.EXTFH(new Reference(_MF_WSBLOCK, 392384 + 68,  2), new Reference(_MF_WSBLOCK, 392384,  216));
				Helper.MoveStatus(_MF_WSBLOCK, 392384, _MF_WSBLOCK, 126984);
		}
		private void _MF_PERFORM_1261562_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] _MF_tcont = _MF_WSBLOCK;
			
			// A counter outside 1..32 only prints a message, and the stack is left unchanged.
			if ((_MF_LCDATA.cjy < 1) | (_MF_LCDATA.cjy > 32)) {
				ConsoleIO.Write(unchecked("INTERNAL: invalid current-entry for pop-trailer-log ("));
				ConsoleIO.Write(_MF_LCDATA.cjy, 10, 2);
				ConsoleIO.WriteLine(unchecked(")"));
			} else {
				byte[] _MF_stcont3 = _MF_LCDATA._MF_LCBLOCK;
				int _MF_stoffst3 = 6208;
				
				int _MF_stsub3 = _MF_LCDATA.cjy - 1;
				// The zero-based index must be below 16, or COBOLSubscriptOverflowException is
				// thrown before anything is copied.
				if (_MF_stsub3 >= 16 | _MF_stsub3 < 0) {
					throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
				} else {
					// Each entry is 32 bytes. For cjy = 3, the index is 2 and the source offset is
					// 6208 + 2 * 32 = 6272, which is copied to offset 132080.
					Alphanumeric.MoveAlphaToAlpha(_MF_stcont3, _MF_stoffst3 + _MF_stsub3  * 32, _MF_tcont, 132080, 32, 63488);
					
				}
				// Reads the entry's companion value before the decrement, while cjy still points
				// at the entry just copied.
				amz = _MF_LCDATA.cjz [_MF_LCDATA.cjy - 1];
				// Lowers the counter by one, so the next pop takes the entry below; after popping
				// entry 3, cjy becomes 2.
				_MF_LCDATA.cjy = (int)((decimal)_MF_LCDATA.cjy - 1);
				// Runs only after a successful pop, with amz and the copied entry already in
				// place.
				_MF_PERFORM_1261562_13 (ref _MF_LCDATA);
			}
		} /* perform paragraph:pop-trailer-log-entry-l(37,0) */
}

}
