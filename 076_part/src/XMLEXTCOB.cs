/*
 * Gives a run unit a set of callable XML entry points built on one pattern. Each public method
 * enters the run unit and copies its Reference arguments into a fresh _MF_LCTYPE_1 record of
 * byte-array slots. It then hands that record, by ref, to a shared dispatch method, usually with
 * an integer constant. Finally it returns the record's _MF_RETTEMP and leaves the run unit in a
 * finally block. Most entry points go through _MF_PERFORM_4_20 or _MF_PERFORM_4_1;
 * XMLSetXSLParameter uses _MF_PERFORM_4_30, which calls the XML extensions object directly, and
 * GetManagedResult uses _MF_PERFORM_4_31, which reads managedResult. The record is a local value
 * and lives for one call only, while xslParameterStatus, managedResult, _MF_WSBLOCK and the
 * first-time flag are instance state shared by every call on the object.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

[CallableAttribute]
[CharsetAttribute("ASCII")]
[Settings(16387, 6148, 0)]
public partial class XMLEXTCOB : QuabeVex.COBOL.Program.IObjectControl
{
	/// <summary>
	/// Fourth constructor argument for each of the 42 References that _MF_PERFORM_4_30 builds. All
	/// XSL parameter slots get this same value, so changing it changes how every parameter is
	/// handed to XML_SetXSLParameter at once.
	/// </summary>
	private const int XslParameterReferenceKind = -1744830464;

	private System.String workText1;
	private System.String workText2;
	private System.String workText3;
	private System.String workText4;
	private System.String workText5;
	private System.String workText6;
	private System.Int32 workNumber1;
	private System.Int32 workNumber2;
	private System.Int32 workNumber3;
	private System.Int32 workNumber4;
	private System.Int32 workNumber5;
	private System.Int32 workNumber6;
	private System.Int32 workNumber7;
	/// <summary>
	/// Library object whose XML_SetXSLParameter method _MF_PERFORM_4_30 calls. It is dereferenced
	/// there directly, so it must hold an instance before XMLSetXSLParameter is called, or that
	/// call throws instead of returning a status.
	/// </summary>
	private global::QuabeVex.COBOL.XmlExtensions.QuabeVexCOBOLXmlExtensions xmlExtensions;
	/// <summary>
	/// Status of the most recent XML_SetXSLParameter call, already narrowed to 16 bits. It stays on
	/// the instance after the call returns, and the same value leaves the entry point widened to
	/// Int64.
	/// </summary>
	private System.Int16 xslParameterStatus;
	/// <summary>
	/// Value that GetManagedResult and XMLEXTMANAGED report. It is internal, so other code in the
	/// assembly can assign it, and it is read through _MF_PERFORM_4_31 inside the run-unit frame
	/// rather than returned directly.
	/// </summary>
	internal System.Int64 managedResult;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;

	/// <summary>
	/// Public virtual get/set over _MF_control with no checks: the getter returns exactly what was
	/// last assigned, including null. A subclass may override both accessors, and whoever reads
	/// _MF_CONTROL then sees the override rather than the field.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
	{
		get { return _MF_control; }
		set { _MF_control = value; }
	}

	/// <summary>
	/// Turns the record's 42 XslParam slots into a Reference array and sends them in one call to
	/// XML_SetXSLParameter. Slot n goes to array position n-1, so the library sees the parameters
	/// in the order xslArgument1 through xslArgument42 were passed. The result is stored both in
	/// the xslParameterStatus field and in the record's _MF_RETTEMP, and the boolean return carries
	/// no outcome.
	/// </summary>
	private bool _MF_PERFORM_4_30(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// The array has a fixed size of 42, matching the 42 XslParam slot groups in _MF_LCTYPE_1
		// and the 42 parameters of XMLSetXSLParameter. Adding a parameter means growing this
		// array, the struct and the copying code together.
		QuabeVex.COBOL.Program.Reference[] xslParameters = new QuabeVex.COBOL.Program.Reference[42];
		// Each Reference is built from the slot's byte array, start index and length, with
		// XslParameterReferenceKind as the fourth argument. Slot 1 becomes position 0, and the
		// pattern repeats unchanged down to slot 42.
		xslParameters[0] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam1Bytes, _MF_LCDATA.XslParam1Index, _MF_LCDATA.XslParam1Length, XslParameterReferenceKind);
		xslParameters[1] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam2Bytes, _MF_LCDATA.XslParam2Index, _MF_LCDATA.XslParam2Length, XslParameterReferenceKind);
		xslParameters[2] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam3Bytes, _MF_LCDATA.XslParam3Index, _MF_LCDATA.XslParam3Length, XslParameterReferenceKind);
		xslParameters[3] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam4Bytes, _MF_LCDATA.XslParam4Index, _MF_LCDATA.XslParam4Length, XslParameterReferenceKind);
		xslParameters[4] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam5Bytes, _MF_LCDATA.XslParam5Index, _MF_LCDATA.XslParam5Length, XslParameterReferenceKind);
		xslParameters[5] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam6Bytes, _MF_LCDATA.XslParam6Index, _MF_LCDATA.XslParam6Length, XslParameterReferenceKind);
		xslParameters[6] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam7Bytes, _MF_LCDATA.XslParam7Index, _MF_LCDATA.XslParam7Length, XslParameterReferenceKind);
		xslParameters[7] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam8Bytes, _MF_LCDATA.XslParam8Index, _MF_LCDATA.XslParam8Length, XslParameterReferenceKind);
		xslParameters[8] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam9Bytes, _MF_LCDATA.XslParam9Index, _MF_LCDATA.XslParam9Length, XslParameterReferenceKind);
		xslParameters[9] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam10Bytes, _MF_LCDATA.XslParam10Index, _MF_LCDATA.XslParam10Length, XslParameterReferenceKind);
		xslParameters[10] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam11Bytes, _MF_LCDATA.XslParam11Index, _MF_LCDATA.XslParam11Length, XslParameterReferenceKind);
		xslParameters[11] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam12Bytes, _MF_LCDATA.XslParam12Index, _MF_LCDATA.XslParam12Length, XslParameterReferenceKind);
		xslParameters[12] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam13Bytes, _MF_LCDATA.XslParam13Index, _MF_LCDATA.XslParam13Length, XslParameterReferenceKind);
		xslParameters[13] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam14Bytes, _MF_LCDATA.XslParam14Index, _MF_LCDATA.XslParam14Length, XslParameterReferenceKind);
		xslParameters[14] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam15Bytes, _MF_LCDATA.XslParam15Index, _MF_LCDATA.XslParam15Length, XslParameterReferenceKind);
		xslParameters[15] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam16Bytes, _MF_LCDATA.XslParam16Index, _MF_LCDATA.XslParam16Length, XslParameterReferenceKind);
		xslParameters[16] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam17Bytes, _MF_LCDATA.XslParam17Index, _MF_LCDATA.XslParam17Length, XslParameterReferenceKind);
		xslParameters[17] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam18Bytes, _MF_LCDATA.XslParam18Index, _MF_LCDATA.XslParam18Length, XslParameterReferenceKind);
		xslParameters[18] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam19Bytes, _MF_LCDATA.XslParam19Index, _MF_LCDATA.XslParam19Length, XslParameterReferenceKind);
		xslParameters[19] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam20Bytes, _MF_LCDATA.XslParam20Index, _MF_LCDATA.XslParam20Length, XslParameterReferenceKind);
		xslParameters[20] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam21Bytes, _MF_LCDATA.XslParam21Index, _MF_LCDATA.XslParam21Length, XslParameterReferenceKind);
		// Positions 20 to 41 follow the same rule: XslParamN goes to position N-1, so index 21
		// holds the 22nd argument.
		xslParameters[21] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam22Bytes, _MF_LCDATA.XslParam22Index, _MF_LCDATA.XslParam22Length, XslParameterReferenceKind);
		xslParameters[22] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam23Bytes, _MF_LCDATA.XslParam23Index, _MF_LCDATA.XslParam23Length, XslParameterReferenceKind);
		xslParameters[23] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam24Bytes, _MF_LCDATA.XslParam24Index, _MF_LCDATA.XslParam24Length, XslParameterReferenceKind);
		xslParameters[24] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam25Bytes, _MF_LCDATA.XslParam25Index, _MF_LCDATA.XslParam25Length, XslParameterReferenceKind);
		xslParameters[25] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam26Bytes, _MF_LCDATA.XslParam26Index, _MF_LCDATA.XslParam26Length, XslParameterReferenceKind);
		xslParameters[26] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam27Bytes, _MF_LCDATA.XslParam27Index, _MF_LCDATA.XslParam27Length, XslParameterReferenceKind);
		xslParameters[27] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam28Bytes, _MF_LCDATA.XslParam28Index, _MF_LCDATA.XslParam28Length, XslParameterReferenceKind);
		xslParameters[28] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam29Bytes, _MF_LCDATA.XslParam29Index, _MF_LCDATA.XslParam29Length, XslParameterReferenceKind);
		xslParameters[29] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam30Bytes, _MF_LCDATA.XslParam30Index, _MF_LCDATA.XslParam30Length, XslParameterReferenceKind);
		xslParameters[30] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam31Bytes, _MF_LCDATA.XslParam31Index, _MF_LCDATA.XslParam31Length, XslParameterReferenceKind);
		xslParameters[31] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam32Bytes, _MF_LCDATA.XslParam32Index, _MF_LCDATA.XslParam32Length, XslParameterReferenceKind);
		xslParameters[32] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam33Bytes, _MF_LCDATA.XslParam33Index, _MF_LCDATA.XslParam33Length, XslParameterReferenceKind);
		xslParameters[33] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam34Bytes, _MF_LCDATA.XslParam34Index, _MF_LCDATA.XslParam34Length, XslParameterReferenceKind);
		xslParameters[34] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam35Bytes, _MF_LCDATA.XslParam35Index, _MF_LCDATA.XslParam35Length, XslParameterReferenceKind);
		xslParameters[35] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam36Bytes, _MF_LCDATA.XslParam36Index, _MF_LCDATA.XslParam36Length, XslParameterReferenceKind);
		xslParameters[36] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam37Bytes, _MF_LCDATA.XslParam37Index, _MF_LCDATA.XslParam37Length, XslParameterReferenceKind);
		xslParameters[37] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam38Bytes, _MF_LCDATA.XslParam38Index, _MF_LCDATA.XslParam38Length, XslParameterReferenceKind);
		xslParameters[38] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam39Bytes, _MF_LCDATA.XslParam39Index, _MF_LCDATA.XslParam39Length, XslParameterReferenceKind);
		xslParameters[39] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam40Bytes, _MF_LCDATA.XslParam40Index, _MF_LCDATA.XslParam40Length, XslParameterReferenceKind);
		xslParameters[40] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam41Bytes, _MF_LCDATA.XslParam41Index, _MF_LCDATA.XslParam41Length, XslParameterReferenceKind);
		// Position 41 is the last valid index of the 42-element array, so every element is
		// assigned before the call and none is left null.
		xslParameters[41] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.XslParam42Bytes, _MF_LCDATA.XslParam42Index, _MF_LCDATA.XslParam42Length, XslParameterReferenceKind);
		// The library's result is cast to short before anything else sees it. In C#'s default
		// unchecked context an integer outside -32768..32767 wraps: 40000 becomes 40000 - 65536 =
		// -25536, and both the field and the caller get that wrapped value.
		xslParameterStatus = (short)xmlExtensions.XML_SetXSLParameter(xslParameters);
		// Widening short to long keeps the sign, so the -25536 from the example reaches the caller
		// of XMLSetXSLParameter as -25536, not 40000.
		_MF_LCDATA._MF_RETTEMP = xslParameterStatus;
		// Always true; callers read the outcome from _MF_RETTEMP, not from this return value.
		return true;
	}

	/// <summary>
	/// Copies the instance field managedResult into the record's result slot and reads no other
	/// slot. The clearing GetManagedResult does before calling it therefore has no effect on the
	/// value returned. Always returns true.
	/// </summary>
	private bool _MF_PERFORM_4_31(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// The record is passed by ref, so this write lands in the caller's local record and
		// becomes that entry point's return value.
		_MF_LCDATA._MF_RETTEMP = managedResult;
		return true;
	}

	/// <summary>
	/// Reports managedResult through the same enter, initialize, clear, dispatch and exit frame
	/// every XML entry point uses, so even this plain read happens inside the run unit. It takes no
	/// arguments, so every Item, XslParam and Pointer slot is cleared before dispatch.
	/// </summary>
	[CallableAttribute]
	public System.Int64 GetManagedResult ()
	{
		// A fresh default record per call: all arrays null and all integers 0. No slot value from
		// another call or another thread can reach this one.
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		// Starts at its default so that, if ProgramEnter throws, the finally block still has a
		// defined value to hand to ProgramExit.
		RunUnitThread runUnit=default(RunUnitThread);
		// Everything after the declarations sits inside try, so ProgramExit runs on every path,
		// including when initialization or dispatch throws.
		try
	{
		// ProgramEnter comes before record initialization and dispatch so both run inside the run
		// unit. Its return value is the token that ProgramExit needs at the end.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		// Record initialization runs before the slots are filled. The assignments that follow
		// overwrite whatever it put in the Bytes and Index members; the Length members of unused
		// slots keep whatever it left.
		_MF_INITDAT_00000004(ref data);
		// No arguments here, so Item1 through Item5, all XslParam slots and all Pointer slots get
		// a null array and index 0.
		data.Item1Bytes = null;
		data.Item1Index = 0;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		// Pointer slots have no Length member, so clearing one means resetting only its array and
		// index.
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// The boolean result of _MF_PERFORM_4_31 is discarded; the value travels through
		// data._MF_RETTEMP, which the callee can change because the record is passed by ref.
		_MF_PERFORM_4_31(ref data);
	
		// A return inside try still runs the finally block, so ProgramExit happens after the
		// result is read and before the caller receives it.
		return data._MF_RETTEMP;
		}
	finally {
		// Runs on normal return and on exception alike. If ProgramEnter itself threw, runUnit
		// still holds its default value here.
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Entry point that always takes 42 parameter References; a caller with fewer real parameters
	/// must still fill all 42 positions. Each argument's Bytes, Index and Length are copied into
	/// the matching XslParam slot, and _MF_PERFORM_4_30 rebuilds them as new References for
	/// XML_SetXSLParameter. The return value is the library status narrowed to short, then widened
	/// back to Int64.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLSetXSLParameter (QuabeVex.COBOL.Program.Reference xslArgument1,QuabeVex.COBOL.Program.Reference xslArgument2,QuabeVex.COBOL.Program.Reference xslArgument3,QuabeVex.COBOL.Program.Reference xslArgument4,QuabeVex.COBOL.Program.Reference xslArgument5,QuabeVex.COBOL.Program.Reference xslArgument6,QuabeVex.COBOL.Program.Reference xslArgument7,QuabeVex.COBOL.Program.Reference xslArgument8,QuabeVex.COBOL.Program.Reference xslArgument9,QuabeVex.COBOL.Program.Reference xslArgument10,QuabeVex.COBOL.Program.Reference xslArgument11,QuabeVex.COBOL.Program.Reference xslArgument12,QuabeVex.COBOL.Program.Reference xslArgument13,QuabeVex.COBOL.Program.Reference xslArgument14,QuabeVex.COBOL.Program.Reference xslArgument15,QuabeVex.COBOL.Program.Reference xslArgument16,QuabeVex.COBOL.Program.Reference xslArgument17,QuabeVex.COBOL.Program.Reference xslArgument18,QuabeVex.COBOL.Program.Reference xslArgument19,QuabeVex.COBOL.Program.Reference xslArgument20,QuabeVex.COBOL.Program.Reference xslArgument21,QuabeVex.COBOL.Program.Reference xslArgument22,QuabeVex.COBOL.Program.Reference xslArgument23,QuabeVex.COBOL.Program.Reference xslArgument24,QuabeVex.COBOL.Program.Reference xslArgument25,QuabeVex.COBOL.Program.Reference xslArgument26,QuabeVex.COBOL.Program.Reference xslArgument27,QuabeVex.COBOL.Program.Reference xslArgument28,QuabeVex.COBOL.Program.Reference xslArgument29,QuabeVex.COBOL.Program.Reference xslArgument30,QuabeVex.COBOL.Program.Reference xslArgument31,QuabeVex.COBOL.Program.Reference xslArgument32,QuabeVex.COBOL.Program.Reference xslArgument33,QuabeVex.COBOL.Program.Reference xslArgument34,QuabeVex.COBOL.Program.Reference xslArgument35,QuabeVex.COBOL.Program.Reference xslArgument36,QuabeVex.COBOL.Program.Reference xslArgument37,QuabeVex.COBOL.Program.Reference xslArgument38,QuabeVex.COBOL.Program.Reference xslArgument39,QuabeVex.COBOL.Program.Reference xslArgument40,QuabeVex.COBOL.Program.Reference xslArgument41,QuabeVex.COBOL.Program.Reference xslArgument42)
	{
		// Local record for this call only, so the parameter slots of concurrent XMLSetXSLParameter
		// calls never mix, although xslParameterStatus is still shared by the instance.
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before any argument is read, so the argument copying below also runs inside the
		// run unit.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		// Initialization runs before the 42 arguments are copied, so the copies are what
		// _MF_PERFORM_4_30 finally reads.
		_MF_INITDAT_00000004(ref data);
		// Item and Pointer slots play no part in the XSL call. They are cleared so the record
		// carries only the 42 parameters.
		data.Item1Bytes = null;
		data.Item1Index = 0;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		// Only Bytes, Index and Length of each argument go forward. Anything else the caller's
		// Reference carries is dropped, because _MF_PERFORM_4_30 builds a new Reference from these
		// three values plus XslParameterReferenceKind.
		data.XslParam1Bytes = xslArgument1.Bytes;
		data.XslParam1Index = xslArgument1.Index;
		data.XslParam1Length = xslArgument1.Length;
		// Argument n always goes into slot n, and slot n into array position n-1. Swapping two of
		// these groups would silently swap parameters, since every argument has the same type.
		data.XslParam2Bytes = xslArgument2.Bytes;
		data.XslParam2Index = xslArgument2.Index;
		data.XslParam2Length = xslArgument2.Length;
		data.XslParam3Bytes = xslArgument3.Bytes;
		data.XslParam3Index = xslArgument3.Index;
		data.XslParam3Length = xslArgument3.Length;
		data.XslParam4Bytes = xslArgument4.Bytes;
		data.XslParam4Index = xslArgument4.Index;
		data.XslParam4Length = xslArgument4.Length;
		data.XslParam5Bytes = xslArgument5.Bytes;
		data.XslParam5Index = xslArgument5.Index;
		data.XslParam5Length = xslArgument5.Length;
		data.XslParam6Bytes = xslArgument6.Bytes;
		data.XslParam6Index = xslArgument6.Index;
		data.XslParam6Length = xslArgument6.Length;
		data.XslParam7Bytes = xslArgument7.Bytes;
		data.XslParam7Index = xslArgument7.Index;
		data.XslParam7Length = xslArgument7.Length;
		data.XslParam8Bytes = xslArgument8.Bytes;
		data.XslParam8Index = xslArgument8.Index;
		data.XslParam8Length = xslArgument8.Length;
		data.XslParam9Bytes = xslArgument9.Bytes;
		data.XslParam9Index = xslArgument9.Index;
		data.XslParam9Length = xslArgument9.Length;
		data.XslParam10Bytes = xslArgument10.Bytes;
		data.XslParam10Index = xslArgument10.Index;
		data.XslParam10Length = xslArgument10.Length;
		data.XslParam11Bytes = xslArgument11.Bytes;
		data.XslParam11Index = xslArgument11.Index;
		data.XslParam11Length = xslArgument11.Length;
		data.XslParam12Bytes = xslArgument12.Bytes;
		data.XslParam12Index = xslArgument12.Index;
		data.XslParam12Length = xslArgument12.Length;
		data.XslParam13Bytes = xslArgument13.Bytes;
		data.XslParam13Index = xslArgument13.Index;
		data.XslParam13Length = xslArgument13.Length;
		data.XslParam14Bytes = xslArgument14.Bytes;
		data.XslParam14Index = xslArgument14.Index;
		data.XslParam14Length = xslArgument14.Length;
		data.XslParam15Bytes = xslArgument15.Bytes;
		data.XslParam15Index = xslArgument15.Index;
		data.XslParam15Length = xslArgument15.Length;
		data.XslParam16Bytes = xslArgument16.Bytes;
		data.XslParam16Index = xslArgument16.Index;
		data.XslParam16Length = xslArgument16.Length;
		data.XslParam17Bytes = xslArgument17.Bytes;
		data.XslParam17Index = xslArgument17.Index;
		data.XslParam17Length = xslArgument17.Length;
		data.XslParam18Bytes = xslArgument18.Bytes;
		data.XslParam18Index = xslArgument18.Index;
		data.XslParam18Length = xslArgument18.Length;
		data.XslParam19Bytes = xslArgument19.Bytes;
		data.XslParam19Index = xslArgument19.Index;
		data.XslParam19Length = xslArgument19.Length;
		data.XslParam20Bytes = xslArgument20.Bytes;
		data.XslParam20Index = xslArgument20.Index;
		data.XslParam20Length = xslArgument20.Length;
		data.XslParam21Bytes = xslArgument21.Bytes;
		data.XslParam21Index = xslArgument21.Index;
		data.XslParam21Length = xslArgument21.Length;
		data.XslParam22Bytes = xslArgument22.Bytes;
		data.XslParam22Index = xslArgument22.Index;
		data.XslParam22Length = xslArgument22.Length;
		data.XslParam23Bytes = xslArgument23.Bytes;
		data.XslParam23Index = xslArgument23.Index;
		data.XslParam23Length = xslArgument23.Length;
		data.XslParam24Bytes = xslArgument24.Bytes;
		data.XslParam24Index = xslArgument24.Index;
		data.XslParam24Length = xslArgument24.Length;
		data.XslParam25Bytes = xslArgument25.Bytes;
		data.XslParam25Index = xslArgument25.Index;
		data.XslParam25Length = xslArgument25.Length;
		data.XslParam26Bytes = xslArgument26.Bytes;
		data.XslParam26Index = xslArgument26.Index;
		data.XslParam26Length = xslArgument26.Length;
		data.XslParam27Bytes = xslArgument27.Bytes;
		data.XslParam27Index = xslArgument27.Index;
		data.XslParam27Length = xslArgument27.Length;
		data.XslParam28Bytes = xslArgument28.Bytes;
		data.XslParam28Index = xslArgument28.Index;
		data.XslParam28Length = xslArgument28.Length;
		data.XslParam29Bytes = xslArgument29.Bytes;
		data.XslParam29Index = xslArgument29.Index;
		data.XslParam29Length = xslArgument29.Length;
		data.XslParam30Bytes = xslArgument30.Bytes;
		data.XslParam30Index = xslArgument30.Index;
		data.XslParam30Length = xslArgument30.Length;
		data.XslParam31Bytes = xslArgument31.Bytes;
		data.XslParam31Index = xslArgument31.Index;
		data.XslParam31Length = xslArgument31.Length;
		data.XslParam32Bytes = xslArgument32.Bytes;
		data.XslParam32Index = xslArgument32.Index;
		data.XslParam32Length = xslArgument32.Length;
		data.XslParam33Bytes = xslArgument33.Bytes;
		data.XslParam33Index = xslArgument33.Index;
		data.XslParam33Length = xslArgument33.Length;
		data.XslParam34Bytes = xslArgument34.Bytes;
		data.XslParam34Index = xslArgument34.Index;
		data.XslParam34Length = xslArgument34.Length;
		data.XslParam35Bytes = xslArgument35.Bytes;
		data.XslParam35Index = xslArgument35.Index;
		data.XslParam35Length = xslArgument35.Length;
		data.XslParam36Bytes = xslArgument36.Bytes;
		data.XslParam36Index = xslArgument36.Index;
		data.XslParam36Length = xslArgument36.Length;
		data.XslParam37Bytes = xslArgument37.Bytes;
		data.XslParam37Index = xslArgument37.Index;
		data.XslParam37Length = xslArgument37.Length;
		data.XslParam38Bytes = xslArgument38.Bytes;
		data.XslParam38Index = xslArgument38.Index;
		data.XslParam38Length = xslArgument38.Length;
		data.XslParam39Bytes = xslArgument39.Bytes;
		data.XslParam39Index = xslArgument39.Index;
		data.XslParam39Length = xslArgument39.Length;
		data.XslParam40Bytes = xslArgument40.Bytes;
		data.XslParam40Index = xslArgument40.Index;
		data.XslParam40Length = xslArgument40.Length;
		data.XslParam41Bytes = xslArgument41.Bytes;
		data.XslParam41Index = xslArgument41.Index;
		data.XslParam41Length = xslArgument41.Length;
		// The 42nd argument fills the last XslParam slot, which becomes array position 41.
		data.XslParam42Bytes = xslArgument42.Bytes;
		data.XslParam42Index = xslArgument42.Index;
		data.XslParam42Length = xslArgument42.Length;
		// Pointer slots are cleared here as well, though _MF_PERFORM_4_30 reads only XslParam
		// slots.
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// This entry point passes no operation constant, unlike the entry points that go through
		// _MF_PERFORM_4_20 and _MF_PERFORM_4_1.
		_MF_PERFORM_4_30(ref data);
	
		// The status _MF_PERFORM_4_30 stored: the same number that xslParameterStatus now holds,
		// widened to Int64.
		return data._MF_RETTEMP;
		}
	finally {
		// Leaves the run unit even when XML_SetXSLParameter throws; in that case
		// xslParameterStatus keeps the status from the previous successful call.
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts its two References into Pointer3 and Pointer4 and dispatches through _MF_PERFORM_4_20
	/// with 65538. Pointer slots carry only the array and start index, so the Length of argument1
	/// and argument2 is not forwarded. No other entry point in this class fills Pointer3 or
	/// Pointer4.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLInitialize (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the record is prepared; the finally block below balances this call.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		// Initialization first, then the clearing and copying below, so the arguments written into
		// Pointer3 and Pointer4 are not overwritten.
		_MF_INITDAT_00000004(ref data);
		// Every Item slot stays empty for this entry point; its inputs travel only through pointer
		// slots.
		data.Item1Bytes = null;
		data.Item1Index = 0;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		// argument1 goes into Pointer3; only its byte array and start index are kept.
		data.Pointer3Bytes = argument1.Bytes;
		data.Pointer3Index = argument1.Index;
		// argument2 goes into Pointer4, right after argument1, again without a length.
		data.Pointer4Bytes = argument2.Bytes;
		data.Pointer4Index = argument2.Index;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// XMLTransformFile passes the same 65538, but to _MF_PERFORM_4_1. A constant only
		// identifies an operation together with the method it is passed to.
		_MF_PERFORM_4_20(65538, ref data);
	
		// The caller receives _MF_RETTEMP as the dispatch left it; the return value of
		// _MF_PERFORM_4_20 plays no part.
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts its single Reference into Item1 together with its length. XMLCobolFileName,
	/// XMLWellFormedFile, XMLRemove, the four Resolve entry points and XMLSetEncoding use the same
	/// one-slot layout and differ only in their constant and dispatch method.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLGetUniqueID (QuabeVex.COBOL.Program.Reference uniqueId)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Run-unit entry, as in every other entry point; the finally block at the end always
		// balances it.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// Item1 keeps Length as well as Bytes and Index, so the dispatched code can see how large
		// the caller's buffer is.
		data.Item1Bytes = uniqueId.Bytes;
		data.Item1Index = uniqueId.Index;
		data.Item1Length = uniqueId.Length;
		// Item2 through Item5, every XslParam slot and every Pointer slot are cleared, since only
		// Item1 is used here.
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// This entry point and XMLTransformText both pass 131075, but to different dispatch
		// methods.
		_MF_PERFORM_4_20(131075, ref data);
	
		// Returns whatever the dispatch left in _MF_RETTEMP.
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts four References into Item1 to Item4 in order, each with its length. XMLImportFile fills
	/// the same four slots from its own four arguments; the only difference is that this method
	/// passes 196612 and that one passes 393223.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLExportFile (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3,QuabeVex.COBOL.Program.Reference argument4)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the four arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// Argument n maps to Item n. Reordering these groups would silently change what the
		// dispatched code reads, since all four arguments share one type.
		data.Item1Bytes = argument1.Bytes;
		data.Item1Index = argument1.Index;
		data.Item1Length = argument1.Length;
		data.Item2Bytes = argument2.Bytes;
		data.Item2Index = argument2.Index;
		data.Item2Length = argument2.Length;
		data.Item3Bytes = argument3.Bytes;
		data.Item3Index = argument3.Index;
		data.Item3Length = argument3.Length;
		data.Item4Bytes = argument4.Bytes;
		data.Item4Index = argument4.Index;
		data.Item4Length = argument4.Length;
		// Item5 is the only Item slot left empty for this entry point.
		data.Item5Bytes = null;
		data.Item5Index = 0;
		// No XSL parameters and no pointer slots take part; all are cleared.
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// 196612 is the value this entry point hands to _MF_PERFORM_4_20; XMLFreeText passes the
		// same number to _MF_PERFORM_4_1.
		_MF_PERFORM_4_20(196612, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Mixes slot kinds. argument1, argument4 and argument5 go into Item1, Item4 and Item5 with
	/// their lengths; argument2 and argument3 go into Pointer1 and Pointer5 without lengths.
	/// Positional order is therefore not slot order, and XMLImportText uses exactly this layout
	/// with 327686 instead of 262149.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLExportText (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3,QuabeVex.COBOL.Program.Reference argument4,QuabeVex.COBOL.Program.Reference argument5)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before any slot is filled, as in every entry point.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// argument1 is the first of three length-carrying arguments.
		data.Item1Bytes = argument1.Bytes;
		data.Item1Index = argument1.Index;
		data.Item1Length = argument1.Length;
		// Item2 and Item3 stay empty, because argument2 and argument3 are routed to pointer slots
		// further down.
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		// argument4 and argument5 skip Item2 and Item3 and land in Item4 and Item5, keeping their
		// lengths.
		data.Item4Bytes = argument4.Bytes;
		data.Item4Index = argument4.Index;
		data.Item4Length = argument4.Length;
		data.Item5Bytes = argument5.Bytes;
		data.Item5Index = argument5.Index;
		data.Item5Length = argument5.Length;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		// argument2 lands in Pointer1, so only its byte array and start index reach the dispatched
		// code.
		data.Pointer1Bytes = argument2.Bytes;
		data.Pointer1Index = argument2.Index;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		// argument3 lands in Pointer5, skipping Pointer2 to Pointer4. The same Pointer1/Pointer5
		// pair appears in the other text entry points.
		data.Pointer5Bytes = argument3.Bytes;
		data.Pointer5Index = argument3.Index;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// Dispatch with 262149; apart from this constant, the record is built exactly as in
		// XMLImportText.
		_MF_PERFORM_4_20(262149, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same argument-to-slot layout as XMLExportText: argument1, argument4 and argument5 go to
	/// Item1, Item4 and Item5 with lengths, and argument2 and argument3 go to Pointer1 and
	/// Pointer5. The only difference is the constant 327686 passed to _MF_PERFORM_4_20.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLImportText (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3,QuabeVex.COBOL.Program.Reference argument4,QuabeVex.COBOL.Program.Reference argument5)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the record is built; the finally block balances it.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// argument1 goes into Item1 with its length, as in XMLExportText.
		data.Item1Bytes = argument1.Bytes;
		data.Item1Index = argument1.Index;
		data.Item1Length = argument1.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		// Item4 and Item5 take argument4 and argument5; Item2 and Item3 stay empty.
		data.Item4Bytes = argument4.Bytes;
		data.Item4Index = argument4.Index;
		data.Item4Length = argument4.Length;
		data.Item5Bytes = argument5.Bytes;
		data.Item5Index = argument5.Index;
		data.Item5Length = argument5.Length;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		// argument2 goes into Pointer1 without a length.
		data.Pointer1Bytes = argument2.Bytes;
		data.Pointer1Index = argument2.Index;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		// argument3 goes into Pointer5 without a length.
		data.Pointer5Bytes = argument3.Bytes;
		data.Pointer5Index = argument3.Index;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// 327686 is the one value that tells this call apart from XMLExportText at dispatch;
		// XMLValidateText passes the same number to _MF_PERFORM_4_1.
		_MF_PERFORM_4_20(327686, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Fills Item1 to Item4 from its four arguments with lengths, the layout XMLExportFile also
	/// uses; the dispatch constant here is 393223.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLImportFile (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3,QuabeVex.COBOL.Program.Reference argument4)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the four arguments are read.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// Arguments map one-to-one onto Item1 through Item4.
		data.Item1Bytes = argument1.Bytes;
		data.Item1Index = argument1.Index;
		data.Item1Length = argument1.Length;
		data.Item2Bytes = argument2.Bytes;
		data.Item2Index = argument2.Index;
		data.Item2Length = argument2.Length;
		data.Item3Bytes = argument3.Bytes;
		data.Item3Index = argument3.Index;
		data.Item3Length = argument3.Length;
		data.Item4Bytes = argument4.Bytes;
		data.Item4Index = argument4.Index;
		data.Item4Length = argument4.Length;
		// Item5 and all XslParam and Pointer slots are empty for this entry point.
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// XMLWellFormedFile passes the same 393223, but to _MF_PERFORM_4_1.
		_MF_PERFORM_4_20(393223, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Three References: argument1 to Pointer1, argument2 to Pointer5, and argument3 to Item2 with
	/// its length. XMLPutText copies its arguments into the same slots and differs only by passing
	/// 524297 instead of 458760; XMLValidateText also uses this layout but dispatches through
	/// _MF_PERFORM_4_1.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLGetText (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the three arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// Item1 is empty here, because the one length-carrying argument goes into Item2.
		data.Item1Bytes = null;
		data.Item1Index = 0;
		// The last argument is taken first, into Item2, the only slot for this entry point that
		// keeps a length.
		data.Item2Bytes = argument3.Bytes;
		data.Item2Index = argument3.Index;
		data.Item2Length = argument3.Length;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		// The XSL parameter slots play no part and are cleared.
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		// argument1 goes into Pointer1 without a length.
		data.Pointer1Bytes = argument1.Bytes;
		data.Pointer1Index = argument1.Index;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		// argument2 goes into Pointer5 without a length.
		data.Pointer5Bytes = argument2.Bytes;
		data.Pointer5Index = argument2.Index;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// Dispatch with 458760. XMLWellFormedText passes the same number to _MF_PERFORM_4_1.
		_MF_PERFORM_4_20(458760, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same slot layout as XMLGetText: argument1 to Pointer1, argument2 to Pointer5, argument3 to
	/// Item2 with its length. The record differs only in the constant 524297 passed to
	/// _MF_PERFORM_4_20.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLPutText (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the three arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		data.Item1Bytes = null;
		data.Item1Index = 0;
		// argument3 into Item2 with its length, mirroring XMLGetText.
		data.Item2Bytes = argument3.Bytes;
		data.Item2Index = argument3.Index;
		data.Item2Length = argument3.Length;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		// argument1 into Pointer1, keeping only its array and start index.
		data.Pointer1Bytes = argument1.Bytes;
		data.Pointer1Index = argument1.Index;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		// argument2 into Pointer5, again without a length.
		data.Pointer5Bytes = argument2.Bytes;
		data.Pointer5Index = argument2.Index;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// XMLFindFile passes the same 524297, but to _MF_PERFORM_4_1.
		_MF_PERFORM_4_20(524297, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts its one Reference into Item1 with its length and dispatches through _MF_PERFORM_4_20
	/// with 589834, the same one-slot layout as XMLGetUniqueID.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLCobolFileName (QuabeVex.COBOL.Program.Reference fileName)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before fileName is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// fileName keeps its length, so the dispatched code sees the declared size of the caller's
		// field.
		data.Item1Bytes = fileName.Bytes;
		data.Item1Index = fileName.Index;
		data.Item1Length = fileName.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// XMLRemove passes the same 589834 to _MF_PERFORM_4_1.
		_MF_PERFORM_4_20(589834, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts the status-text Reference into Item1 and also takes a byte by reference. The byte is
	/// copied into the record's StatusByte before dispatch and copied back afterwards, so the
	/// caller sees any change the dispatched code makes to StatusByte. It passes 1 to
	/// _MF_PERFORM_4_20; XMLTrace passes the same 1 to _MF_PERFORM_4_1.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLGetStatusText (QuabeVex.COBOL.Program.Reference statusText, ref System.Byte statusFlag)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before statusText is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// statusText keeps its length in Item1.
		data.Item1Bytes = statusText.Bytes;
		data.Item1Index = statusText.Index;
		data.Item1Length = statusText.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
	// The caller's byte is copied into the record here; the record holds a copy, not a reference
	// to the caller's variable.
	data.StatusByte=statusFlag;
		// If this call throws, the copy-back below is skipped and the caller's byte keeps its
		// original value, while the finally block still leaves the run unit.
		_MF_PERFORM_4_20(1, ref data);
	// Copy-back after dispatch. If StatusByte was not changed, the caller gets back the same byte
	// it passed in.
	statusFlag=data.StatusByte;
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts three References into Item1 to Item3 with lengths and dispatches through
	/// _MF_PERFORM_4_1 with 65538. XMLFindFile fills the same slots the same way and differs only
	/// in its constant.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLTransformFile (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the three arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// Arguments map one-to-one onto Item1 through Item3.
		data.Item1Bytes = argument1.Bytes;
		data.Item1Index = argument1.Index;
		data.Item1Length = argument1.Length;
		data.Item2Bytes = argument2.Bytes;
		data.Item2Index = argument2.Index;
		data.Item2Length = argument2.Length;
		data.Item3Bytes = argument3.Bytes;
		data.Item3Index = argument3.Index;
		data.Item3Length = argument3.Length;
		// Item4 and Item5 are left empty.
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// The first entry point in this class that goes through _MF_PERFORM_4_1. That method also
		// receives the validation, well-formedness, find, remove, resolve, encoding, flag and
		// trace calls, each with its own constant.
		_MF_PERFORM_4_1(65538, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Uses four pointer slots: argument1 to Pointer1, argument4 to Pointer2, argument2 to Pointer5
	/// and argument5 to Pointer6, plus argument3 to Item2 with its length. This is XMLGetText's
	/// Pointer1/Pointer5/Item2 layout with Pointer2 and Pointer6 added, and no other entry point in
	/// this class fills Pointer2 or Pointer6.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLTransformText (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3,QuabeVex.COBOL.Program.Reference argument4,QuabeVex.COBOL.Program.Reference argument5)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the five arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		data.Item1Bytes = null;
		data.Item1Index = 0;
		// argument3 is the only argument that keeps a length, through Item2.
		data.Item2Bytes = argument3.Bytes;
		data.Item2Index = argument3.Index;
		data.Item2Length = argument3.Length;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		// argument1 goes into Pointer1, as in XMLGetText.
		data.Pointer1Bytes = argument1.Bytes;
		data.Pointer1Index = argument1.Index;
		// argument4 is placed in Pointer2, ahead of argument2 in slot order.
		data.Pointer2Bytes = argument4.Bytes;
		data.Pointer2Index = argument4.Index;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		// argument2 goes into Pointer5, matching the text entry points.
		data.Pointer5Bytes = argument2.Bytes;
		data.Pointer5Index = argument2.Index;
		// argument5 goes into Pointer6, right after argument2's slot.
		data.Pointer6Bytes = argument5.Bytes;
		data.Pointer6Index = argument5.Index;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// XMLGetUniqueID passes the same 131075 to _MF_PERFORM_4_20.
		_MF_PERFORM_4_1(131075, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts its single Reference into Pointer1 and clears everything else. Pointer1 keeps only the
	/// byte array and start index, so the Length set on textPointer never reaches the dispatched
	/// code.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLFreeText (QuabeVex.COBOL.Program.Reference textPointer)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before textPointer is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// No Item slot is used; the only input travels through Pointer1.
		data.Item1Bytes = null;
		data.Item1Index = 0;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		// Only the array and start index of textPointer are kept.
		data.Pointer1Bytes = textPointer.Bytes;
		data.Pointer1Index = textPointer.Index;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// Dispatch with 196612, the number XMLExportFile gives _MF_PERFORM_4_20.
		_MF_PERFORM_4_1(196612, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts two References into Item1 and Item2 with lengths and dispatches through _MF_PERFORM_4_1
	/// with 262149.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLValidateFile (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the two arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// argument1 into Item1 and argument2 into Item2, each with its length.
		data.Item1Bytes = argument1.Bytes;
		data.Item1Index = argument1.Index;
		data.Item1Length = argument1.Length;
		data.Item2Bytes = argument2.Bytes;
		data.Item2Index = argument2.Index;
		data.Item2Length = argument2.Length;
		// Item3 to Item5 stay empty.
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// XMLExportText passes the same 262149 to _MF_PERFORM_4_20.
		_MF_PERFORM_4_1(262149, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same slot layout as XMLGetText and XMLPutText: argument1 to Pointer1, argument2 to Pointer5,
	/// argument3 to Item2 with its length. It dispatches through _MF_PERFORM_4_1 with 327686.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLValidateText (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the three arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		data.Item1Bytes = null;
		data.Item1Index = 0;
		// argument3 into Item2, the only slot here that keeps a length.
		data.Item2Bytes = argument3.Bytes;
		data.Item2Index = argument3.Index;
		data.Item2Length = argument3.Length;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		// argument1 into Pointer1 without a length.
		data.Pointer1Bytes = argument1.Bytes;
		data.Pointer1Index = argument1.Index;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		// argument2 into Pointer5 without a length.
		data.Pointer5Bytes = argument2.Bytes;
		data.Pointer5Index = argument2.Index;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// Dispatch with 327686, the constant XMLImportText uses with the other dispatch method.
		_MF_PERFORM_4_1(327686, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts its one Reference into Item1 with its length and dispatches through _MF_PERFORM_4_1
	/// with 393223.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLWellFormedFile (QuabeVex.COBOL.Program.Reference fileName)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before fileName is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// fileName keeps its length in Item1.
		data.Item1Bytes = fileName.Bytes;
		data.Item1Index = fileName.Index;
		data.Item1Length = fileName.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// XMLImportFile passes the same 393223 to _MF_PERFORM_4_20.
		_MF_PERFORM_4_1(393223, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts argument1 into Pointer1 and argument2 into Pointer5 and leaves Item2 empty. Compared
	/// with XMLValidateText it lacks the third, length-carrying argument, so neither input reaches
	/// the dispatched code with a length.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLWellFormedText (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the two arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// Every Item slot is empty for this entry point.
		data.Item1Bytes = null;
		data.Item1Index = 0;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		// argument1 into Pointer1, keeping only array and start index.
		data.Pointer1Bytes = argument1.Bytes;
		data.Pointer1Index = argument1.Index;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		// argument2 into Pointer5, likewise without a length.
		data.Pointer5Bytes = argument2.Bytes;
		data.Pointer5Index = argument2.Index;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// Dispatch with 458760, the number XMLGetText gives _MF_PERFORM_4_20.
		_MF_PERFORM_4_1(458760, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same Item1 to Item3 layout as XMLTransformFile; it differs only in passing 524297 to
	/// _MF_PERFORM_4_1.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLFindFile (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2,QuabeVex.COBOL.Program.Reference argument3)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the three arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// Arguments map one-to-one onto Item1 through Item3 with lengths.
		data.Item1Bytes = argument1.Bytes;
		data.Item1Index = argument1.Index;
		data.Item1Length = argument1.Length;
		data.Item2Bytes = argument2.Bytes;
		data.Item2Index = argument2.Index;
		data.Item2Length = argument2.Length;
		data.Item3Bytes = argument3.Bytes;
		data.Item3Index = argument3.Index;
		data.Item3Length = argument3.Length;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// XMLPutText passes the same 524297 to _MF_PERFORM_4_20.
		_MF_PERFORM_4_1(524297, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts its one Reference into Item1 with its length and dispatches through _MF_PERFORM_4_1
	/// with 589834.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLRemove (QuabeVex.COBOL.Program.Reference fileName)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before fileName is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// fileName keeps its length in Item1.
		data.Item1Bytes = fileName.Bytes;
		data.Item1Index = fileName.Index;
		data.Item1Length = fileName.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// XMLCobolFileName passes the same 589834 to _MF_PERFORM_4_20.
		_MF_PERFORM_4_1(589834, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// First of four resolve entry points with identical records: one Reference in Item1 with its
	/// length. They differ only in the constant passed to _MF_PERFORM_4_1: 655371 here, then
	/// 720908, 786445 and 851982.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLResolveDocument (QuabeVex.COBOL.Program.Reference documentName)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before documentName is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// documentName keeps its length in Item1.
		data.Item1Bytes = documentName.Bytes;
		data.Item1Index = documentName.Index;
		data.Item1Length = documentName.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// 655371 is used by this entry point only.
		_MF_PERFORM_4_1(655371, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same one-slot record as XMLResolveDocument; only the constant 720908 differs.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLResolveModelFile (QuabeVex.COBOL.Program.Reference modelFileName)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before modelFileName is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// modelFileName keeps its length in Item1.
		data.Item1Bytes = modelFileName.Bytes;
		data.Item1Index = modelFileName.Index;
		data.Item1Length = modelFileName.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// 720908 is used by this entry point only.
		_MF_PERFORM_4_1(720908, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same one-slot record as the other resolve entry points; the constant here is 786445.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLResolveSchema (QuabeVex.COBOL.Program.Reference schemaName)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before schemaName is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// schemaName keeps its length in Item1.
		data.Item1Bytes = schemaName.Bytes;
		data.Item1Index = schemaName.Index;
		data.Item1Length = schemaName.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// 786445 is used by this entry point only.
		_MF_PERFORM_4_1(786445, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same one-slot record as the other resolve entry points; the constant here is 851982.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLResolveStylesheet (QuabeVex.COBOL.Program.Reference stylesheetName)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before stylesheetName is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// stylesheetName keeps its length in Item1.
		data.Item1Bytes = stylesheetName.Bytes;
		data.Item1Index = stylesheetName.Index;
		data.Item1Length = stylesheetName.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// 851982 is used by this entry point only.
		_MF_PERFORM_4_1(851982, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts its one Reference into Item1 with its length and dispatches through _MF_PERFORM_4_1
	/// with 917519.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLSetEncoding (QuabeVex.COBOL.Program.Reference encoding)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before encoding is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// encoding keeps its length, so the dispatched code sees how many bytes the caller's field
		// spans.
		data.Item1Bytes = encoding.Bytes;
		data.Item1Index = encoding.Index;
		data.Item1Length = encoding.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		data.Pointer7Bytes = null;
		data.Pointer7Index = 0;
		// 917519 is used by this entry point only.
		_MF_PERFORM_4_1(917519, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Puts flags into Pointer7 only, a slot none of the file or text entry points use.
	/// XMLSetFlags, XMLGetWhitespaceFlags and XMLSetWhitespaceFlags fill the same slot the same
	/// way, so the four records differ only in their constants: 983056, 1048593, 1114130 and
	/// 1179667.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLGetFlags (QuabeVex.COBOL.Program.Reference flags)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before flags is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// No Item slot is used; flags travels in a pointer slot.
		data.Item1Bytes = null;
		data.Item1Index = 0;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		// Pointer7 keeps only the array and start index of flags, not its length.
		data.Pointer7Bytes = flags.Bytes;
		data.Pointer7Index = flags.Index;
		// Dispatch with 983056.
		_MF_PERFORM_4_1(983056, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same record as XMLGetFlags with flags in Pointer7; only the constant 1048593 differs.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLSetFlags (QuabeVex.COBOL.Program.Reference flags)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before flags is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		data.Item1Bytes = null;
		data.Item1Index = 0;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		// flags into Pointer7 without a length, as in XMLGetFlags.
		data.Pointer7Bytes = flags.Bytes;
		data.Pointer7Index = flags.Index;
		// Dispatch with 1048593.
		_MF_PERFORM_4_1(1048593, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same Pointer7 record as XMLGetFlags; the constant here is 1114130.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLGetWhitespaceFlags (QuabeVex.COBOL.Program.Reference flags)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before flags is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		data.Item1Bytes = null;
		data.Item1Index = 0;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		// flags into Pointer7 without a length.
		data.Pointer7Bytes = flags.Bytes;
		data.Pointer7Index = flags.Index;
		// Dispatch with 1114130.
		_MF_PERFORM_4_1(1114130, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Same Pointer7 record as XMLGetFlags; the constant here is 1179667.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLSetWhitespaceFlags (QuabeVex.COBOL.Program.Reference flags)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before flags is copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		data.Item1Bytes = null;
		data.Item1Index = 0;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		// flags into Pointer7 without a length.
		data.Pointer7Bytes = flags.Bytes;
		data.Pointer7Index = flags.Index;
		// Dispatch with 1179667.
		_MF_PERFORM_4_1(1179667, ref data);
	
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Reverses the natural order: argument2 goes into Item1 with its length, and argument1 goes
	/// into Pointer7 without one, the slot the flag entry points use. It passes 1 to
	/// _MF_PERFORM_4_1; XMLGetStatusText passes the same 1 to _MF_PERFORM_4_20.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLTrace (QuabeVex.COBOL.Program.Reference argument1,QuabeVex.COBOL.Program.Reference argument2)
	{
		_MF_LCTYPE_1 data=default(_MF_LCTYPE_1);
		RunUnitThread runUnit=default(RunUnitThread);
		try
	{
		// Entered before the two arguments are copied.
		runUnit=QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_INITDAT_00000004(ref data);
		// The second argument is copied first, into Item1, and keeps its length.
		data.Item1Bytes = argument2.Bytes;
		data.Item1Index = argument2.Index;
		data.Item1Length = argument2.Length;
		data.Item2Bytes = null;
		data.Item2Index = 0;
		data.Item3Bytes = null;
		data.Item3Index = 0;
		data.Item4Bytes = null;
		data.Item4Index = 0;
		data.Item5Bytes = null;
		data.Item5Index = 0;
		data.XslParam1Bytes = null;
		data.XslParam1Index = 0;
		data.XslParam2Bytes = null;
		data.XslParam2Index = 0;
		data.XslParam3Bytes = null;
		data.XslParam3Index = 0;
		data.XslParam4Bytes = null;
		data.XslParam4Index = 0;
		data.XslParam5Bytes = null;
		data.XslParam5Index = 0;
		data.XslParam6Bytes = null;
		data.XslParam6Index = 0;
		data.XslParam7Bytes = null;
		data.XslParam7Index = 0;
		data.XslParam8Bytes = null;
		data.XslParam8Index = 0;
		data.XslParam9Bytes = null;
		data.XslParam9Index = 0;
		data.XslParam10Bytes = null;
		data.XslParam10Index = 0;
		data.XslParam11Bytes = null;
		data.XslParam11Index = 0;
		data.XslParam12Bytes = null;
		data.XslParam12Index = 0;
		data.XslParam13Bytes = null;
		data.XslParam13Index = 0;
		data.XslParam14Bytes = null;
		data.XslParam14Index = 0;
		data.XslParam15Bytes = null;
		data.XslParam15Index = 0;
		data.XslParam16Bytes = null;
		data.XslParam16Index = 0;
		data.XslParam17Bytes = null;
		data.XslParam17Index = 0;
		data.XslParam18Bytes = null;
		data.XslParam18Index = 0;
		data.XslParam19Bytes = null;
		data.XslParam19Index = 0;
		data.XslParam20Bytes = null;
		data.XslParam20Index = 0;
		data.XslParam21Bytes = null;
		data.XslParam21Index = 0;
		data.XslParam22Bytes = null;
		data.XslParam22Index = 0;
		data.XslParam23Bytes = null;
		data.XslParam23Index = 0;
		data.XslParam24Bytes = null;
		data.XslParam24Index = 0;
		data.XslParam25Bytes = null;
		data.XslParam25Index = 0;
		data.XslParam26Bytes = null;
		data.XslParam26Index = 0;
		data.XslParam27Bytes = null;
		data.XslParam27Index = 0;
		data.XslParam28Bytes = null;
		data.XslParam28Index = 0;
		data.XslParam29Bytes = null;
		data.XslParam29Index = 0;
		data.XslParam30Bytes = null;
		data.XslParam30Index = 0;
		data.XslParam31Bytes = null;
		data.XslParam31Index = 0;
		data.XslParam32Bytes = null;
		data.XslParam32Index = 0;
		data.XslParam33Bytes = null;
		data.XslParam33Index = 0;
		data.XslParam34Bytes = null;
		data.XslParam34Index = 0;
		data.XslParam35Bytes = null;
		data.XslParam35Index = 0;
		data.XslParam36Bytes = null;
		data.XslParam36Index = 0;
		data.XslParam37Bytes = null;
		data.XslParam37Index = 0;
		data.XslParam38Bytes = null;
		data.XslParam38Index = 0;
		data.XslParam39Bytes = null;
		data.XslParam39Index = 0;
		data.XslParam40Bytes = null;
		data.XslParam40Index = 0;
		data.XslParam41Bytes = null;
		data.XslParam41Index = 0;
		data.XslParam42Bytes = null;
		data.XslParam42Index = 0;
		data.Pointer1Bytes = null;
		data.Pointer1Index = 0;
		data.Pointer2Bytes = null;
		data.Pointer2Index = 0;
		data.Pointer3Bytes = null;
		data.Pointer3Index = 0;
		data.Pointer4Bytes = null;
		data.Pointer4Index = 0;
		data.Pointer5Bytes = null;
		data.Pointer5Index = 0;
		data.Pointer6Bytes = null;
		data.Pointer6Index = 0;
		// The first argument ends up in Pointer7, so only its array and start index are forwarded.
		data.Pointer7Bytes = argument1.Bytes;
		data.Pointer7Index = argument1.Index;
		// Dispatch with 1; no StatusByte copy-in or copy-back happens here, unlike
		// XMLGetStatusText.
		_MF_PERFORM_4_1(1, ref data);
	
		// Returns _MF_RETTEMP as the dispatch left it.
		return data._MF_RETTEMP;
		}
	finally {
		QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
	}

	/// <summary>
	/// Alias for GetManagedResult that does not enter the run unit itself, so the run unit is
	/// entered exactly once, inside GetManagedResult.
	/// </summary>
	[CallableAttribute]
	public System.Int64 XMLEXTMANAGED ()
	{
		// The result, managedResult read inside the run-unit frame, is passed through unchanged.
		return GetManagedResult();
	}

	/// <summary>
	/// Resets only _MF_FIRST_TIME_1. _MF_WSBLOCK, xslParameterStatus, managedResult and the control
	/// object keep their values. The check writes the field only when it is nonzero, but the end
	/// state is 0 either way.
	/// </summary>
	public void _MF_CANCEL () 
	{
	// A nonzero flag is the only case that needs a write; an already-zero flag is left as it is.
	if (_MF_FIRST_TIME_1 != 0)
	{
 		_MF_FIRST_TIME_1 = 0;
 	}

	}

	/// <summary>
	/// Puts the instance in the same first-time state that _MF_CANCEL restores and allocates the
	/// 304-byte block. The static constructor has already run by the time this body executes.
	/// </summary>
	public XMLEXTCOB () 
	{
		// Same value _MF_CANCEL restores, so a fresh instance and a cancelled one share the
		// first-time state.
		_MF_FIRST_TIME_1 = 0;
		// Allocated once per instance; a new array starts all zero.
		_MF_WSBLOCK = new byte[304];
	}
	/// <summary>
	/// The runtime runs a static constructor at most once, before the first instance is created or
	/// a static member is used. Control.Init therefore receives this type's handle before any
	/// constructor or entry point runs.
	/// </summary>
	static XMLEXTCOB() {
		QuabeVex.COBOL.Program.Control.Init (typeof (XMLEXTCOB).TypeHandle);
	}

	/// <summary>
	/// Per-call record passed by ref to every dispatch method, so the callee's writes reach the
	/// entry point's local copy. It has five Item slots and 42 XslParam slots (each an array, start
	/// index and length) and seven Pointer slots with array and index but no length. It also has
	/// StatusByte, used by XMLGetStatusText's copy-in and copy-back, and the Int64 _MF_RETTEMP that
	/// every entry point returns. LayoutKind.Auto lets the runtime order the fields, so the struct
	/// has no fixed layout and cannot be marshalled to unmanaged code.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		/// <summary>
		/// Item slot: the array and start index of a caller's Reference, plus the Length that
		/// Pointer slots do not keep.
		/// </summary>
		public byte[] Item1Bytes;
		public int Item1Index;
		public int Item1Length;
		public byte[] Item2Bytes;
		public int Item2Index;
		public int Item2Length;
		public byte[] Item3Bytes;
		public int Item3Index;
		public int Item3Length;
		public byte[] Item4Bytes;
		public int Item4Index;
		public int Item4Length;
		public byte[] Item5Bytes;
		public int Item5Index;
		public int Item5Length;
		/// <summary>
		/// First of 42 XslParam slot groups; _MF_PERFORM_4_30 reads all of them in slot order when
		/// building its Reference array.
		/// </summary>
		public byte[] XslParam1Bytes;
		public int XslParam1Index;
		public int XslParam1Length;
		public byte[] XslParam2Bytes;
		public int XslParam2Index;
		public int XslParam2Length;
		public byte[] XslParam3Bytes;
		public int XslParam3Index;
		public int XslParam3Length;
		public byte[] XslParam4Bytes;
		public int XslParam4Index;
		public int XslParam4Length;
		public byte[] XslParam5Bytes;
		public int XslParam5Index;
		public int XslParam5Length;
		public byte[] XslParam6Bytes;
		public int XslParam6Index;
		public int XslParam6Length;
		public byte[] XslParam7Bytes;
		public int XslParam7Index;
		public int XslParam7Length;
		public byte[] XslParam8Bytes;
		public int XslParam8Index;
		public int XslParam8Length;
		public byte[] XslParam9Bytes;
		public int XslParam9Index;
		public int XslParam9Length;
		public byte[] XslParam10Bytes;
		public int XslParam10Index;
		public int XslParam10Length;
		public byte[] XslParam11Bytes;
		public int XslParam11Index;
		public int XslParam11Length;
		public byte[] XslParam12Bytes;
		public int XslParam12Index;
		public int XslParam12Length;
		public byte[] XslParam13Bytes;
		public int XslParam13Index;
		public int XslParam13Length;
		public byte[] XslParam14Bytes;
		public int XslParam14Index;
		public int XslParam14Length;
		public byte[] XslParam15Bytes;
		public int XslParam15Index;
		public int XslParam15Length;
		public byte[] XslParam16Bytes;
		public int XslParam16Index;
		public int XslParam16Length;
		public byte[] XslParam17Bytes;
		public int XslParam17Index;
		public int XslParam17Length;
		public byte[] XslParam18Bytes;
		public int XslParam18Index;
		public int XslParam18Length;
		public byte[] XslParam19Bytes;
		public int XslParam19Index;
		public int XslParam19Length;
		public byte[] XslParam20Bytes;
		public int XslParam20Index;
		public int XslParam20Length;
		public byte[] XslParam21Bytes;
		public int XslParam21Index;
		public int XslParam21Length;
		public byte[] XslParam22Bytes;
		public int XslParam22Index;
		public int XslParam22Length;
		public byte[] XslParam23Bytes;
		public int XslParam23Index;
		public int XslParam23Length;
		public byte[] XslParam24Bytes;
		public int XslParam24Index;
		public int XslParam24Length;
		public byte[] XslParam25Bytes;
		public int XslParam25Index;
		public int XslParam25Length;
		public byte[] XslParam26Bytes;
		public int XslParam26Index;
		public int XslParam26Length;
		public byte[] XslParam27Bytes;
		public int XslParam27Index;
		public int XslParam27Length;
		public byte[] XslParam28Bytes;
		public int XslParam28Index;
		public int XslParam28Length;
		public byte[] XslParam29Bytes;
		public int XslParam29Index;
		public int XslParam29Length;
		public byte[] XslParam30Bytes;
		public int XslParam30Index;
		public int XslParam30Length;
		public byte[] XslParam31Bytes;
		public int XslParam31Index;
		public int XslParam31Length;
		public byte[] XslParam32Bytes;
		public int XslParam32Index;
		public int XslParam32Length;
		public byte[] XslParam33Bytes;
		public int XslParam33Index;
		public int XslParam33Length;
		public byte[] XslParam34Bytes;
		public int XslParam34Index;
		public int XslParam34Length;
		public byte[] XslParam35Bytes;
		public int XslParam35Index;
		public int XslParam35Length;
		public byte[] XslParam36Bytes;
		public int XslParam36Index;
		public int XslParam36Length;
		public byte[] XslParam37Bytes;
		public int XslParam37Index;
		public int XslParam37Length;
		public byte[] XslParam38Bytes;
		public int XslParam38Index;
		public int XslParam38Length;
		public byte[] XslParam39Bytes;
		public int XslParam39Index;
		public int XslParam39Length;
		public byte[] XslParam40Bytes;
		public int XslParam40Index;
		public int XslParam40Length;
		public byte[] XslParam41Bytes;
		public int XslParam41Index;
		public int XslParam41Length;
		public byte[] XslParam42Bytes;
		public int XslParam42Index;
		public int XslParam42Length;
		/// <summary>
		/// First of seven Pointer slots. They lack a Length member, so an argument placed here
		/// reaches the dispatch without its length.
		/// </summary>
		public byte[] Pointer1Bytes;
		public int Pointer1Index;
		public byte[] Pointer2Bytes;
		public int Pointer2Index;
		public byte[] Pointer3Bytes;
		public int Pointer3Index;
		public byte[] Pointer4Bytes;
		public int Pointer4Index;
		public byte[] Pointer5Bytes;
		public int Pointer5Index;
		public byte[] Pointer6Bytes;
		public int Pointer6Index;
		public byte[] Pointer7Bytes;
		public int Pointer7Index;
		/// <summary>
		/// Written only by XMLGetStatusText before dispatch and read back after it; every other
		/// entry point leaves it at the value record initialization gave it.
		/// </summary>
		public byte StatusByte;
		/// <summary>
		/// Result slot returned by every entry point. _MF_PERFORM_4_30 and _MF_PERFORM_4_31 write
		/// it, and for the other dispatch methods the entry points return whatever it holds after
		/// the call.
		/// </summary>
		public long _MF_RETTEMP;
	}
}
