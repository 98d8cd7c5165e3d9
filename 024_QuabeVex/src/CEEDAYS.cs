using System.Runtime.CompilerServices;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

/// <summary>
/// Holds only the working storage and first-call setup shown here.
/// </summary>
[CharsetAttribute("ASCII")]
[CallableAttribute()]
[SettingsAttribute(0, 19620, 0)]
public class CEEDAYS: IObjectControl // PROGRAM-ID: CEEDAYS
{
	private ushort workCount;
	private byte codesetFlag;
	private byte parentIsAscii;
	internal int returnCode;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_4;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_5;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_6;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_7;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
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
	[SpecialName]
	private bool parentisascii_0000116F()
	{
		return 1 == parentIsAscii;
	}
	[SpecialName]
	private void _MF_INITDAT_000000A9()
	{
		byte[] _MF_ADDR = _MF_WSBLOCK;
		// Setup runs once per load or after _MF_CANCEL, and it also places byte 241 at
		// working-storage offset 16. Calls between cancels share this state.
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			_MF_ADDR[16 + 0] = 241;
			workCount = 0;
			codesetFlag = 0;
			parentIsAscii = 0;
			returnCode = 0;
		}
	}
	/// <summary>
	/// Cancel only clears the first-time flag. The next call re-runs setup, but the buffers stay
	/// allocated.
	/// </summary>
	public  void _MF_CANCEL()
	{
		if ( _MF_FIRST_TIME_1  != 0) _MF_FIRST_TIME_1 = 0;
	}
	
	public CEEDAYS()
	{
		
		_MF_FIRST_TIME_1 = 0;
		
		// The 32-byte buffer covers the fixed byte written at offset 16 during setup.
		_MF_WSBLOCK = new byte[32];
		
	}}
