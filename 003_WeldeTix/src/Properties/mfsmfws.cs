using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Microsoft.SqlServer.Server;

[Settings(0, 3076, 0)]
[Charset("ASCII")]
[Callable]
public class mfsmfws : IObjectControl
{
	#region / totals /
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }
	#endregion
	#region / methods /
	[Callable]
	public int n()
	{
		RunUnitThread _MF_THREAD = default(RunUnitThread);
		try
		{
			_MF_THREAD = Control.ProgramEnter(this);
			_MF_INITDAT_00000004();
			return 0;
		}
		finally { Control.ProgramExit(_MF_THREAD); }
	}
	#endregion
	#region / properties set / functions /
	[SpecialName]
	void _MF_INITDAT_00000004() { }
	#endregion
	#region / methods to expose / call provided cobol program or BMS map as methods /
	public void _MF_CANCEL() { }
	public mfsmfws() { }
	static mfsmfws()
	{
		Control.Init(typeof(mfsmfws).TypeHandle);
	}
	#endregion
}

namespace WeldeTix.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	[QuabeVex.COBOL.Info.SettingsAttribute(0, 1028, 0), Charset("UTF8")]
	public sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance;
		public static Settings Default { get { Settings settings = defaultInstance; return settings; } }
		public Settings() { }
		static Settings()
		{
			Control.Init(typeof(Settings).TypeHandle);
			defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
		}
	}
}

namespace WeldeTix
{
    [Settings(16387, 3076, 0)]
    [Charset("ASCII")]
    [Callable]
	public class RTSHOOK : IObjectControl
	{
		#region / total work fields /
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;
		#endregion
		#region / totals /
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_1;
		#endregion
		#region / local types /
		[StructLayout(LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public WeldeTix rts_000012AF;
		}
		#endregion
		#region / eliminated paragraphs /
		[SpecialName]
		void _MF_PERFORM_4_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WS = _MF_WSBLOCK;
			if(0 == Inited_00000429)
			{
				Comp5.Store32bit(ProcedurePointer.GetProcedurePointer32Handle("ReleaseRts", this), _MF_WS, 1);
				_MF_WS[0] = 3;
				_MF_WS[5] = 127;
				returnCode = RunUnitAPI.CBL_EXIT_PROC(ref _MF_WS[0], new Reference(_MF_WS, 1, 5, -1744830464));
				Inited_00000429 = 1;
			}
			SessId_00000492 = SessionAPI.CBL_DOTNET_SESSION_ID();
			Alphanumeric.InitBlock(_MF_WS, 9, 42, 16);
			returnCode = SessionAPI.CBL_DOTNET_SESSION_GUID(ref _MF_WS[8], new Reference(_MF_WS, 9, 16, -1744830464));
			sessionGuid = new StringBuilder();
			guidIndex = 1;
			int _MF_t_1;
			while(guidIndex != 16)
			{
				RTSHOOK _MF_this = this;
				byte[] _MF_t_2 = _MF_WS;
				int _MF_t_3 = 9;
				_MF_t_1 = guidIndex - 1;
				if(_MF_t_1 >= 16 || _MF_t_1 < 0)throw new COBOLSubscriptOverflowException();
				_MF_this.guidByte = _MF_t_2[_MF_t_3 + _MF_t_1];
				sessionGuid.Append(guidByte.ToString("X2"));
				guidIndex++;
			}
			returnCode = OsInfoAPI.CBL_GET_OS_INFO(new Reference(_MF_WS, 32, 28, -1744830464));
			UsingES_000010C4 = false;
			if(0 == Alphanumeric.CompareAlphaToAllAlpha(_MF_WS, 64, _MF_LITBLOCK, 0, 60, 1))
			{
				_MF_WS[128] = 1;
				_MF_WS[128] &= _MF_WS[39];
				returnCode = 0;
				if(_MF_WS[128] == 1) {_MF_WS[136] = 89;} else {_MF_WS[136] = 78;}
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1, _MF_WS, 64, 1, 60);
			}
			_MF_LCDATA.rts_000012AF = GetRts.GetSqlRts(sessionGuid.ToString(),SessId_00000492,UsingES_000010C4,Helper.MoveAlphaToString(_MF_WS, 136, 1, this));
		}
		#endregion
		#region / methods /
		[Callable]
		public WeldeTix aa()
		{
			RunUnitThread _MF_THREAD = default(RunUnitThread);
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			try
			{
				_MF_THREAD = Control.ProgramEnter(this);
				_MF_INITDAT_00000004(ref _MF_LCDATA);
				byte[] _MF_WS = _MF_WSBLOCK;
				if (SqlContext.IsAvailable)
				{
					_MF_PERFORM_4_0(ref _MF_LCDATA);
				}
				else
				{
					if(_MF_CIPTR_1 == null)
					{
						_MF_CIPTR_1 = Control.Load(typeof(RTSHOOKSYNC).TypeHandle, this);
					}
					_MF_LCDATA.rts_000012AF = ((RTSHOOKSYNC)_MF_CIPTR_1).af();
				}
				return _MF_LCDATA.rts_000012AF;
			}
			finally { Control.ProgramExit(_MF_THREAD); }
		}
		#endregion
		#region / properties set / functions /
		[SpecialName]
		void _MF_INITDAT_00000004(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WS = _MF_WSBLOCK;
			if(_MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
				Alphanumeric.InitBlock(_MF_WS, 0, 32, 144);
				_MF_WS[5] = 65;
				Inited_00000429 = 0;
				SessId_00000492 = 0L;
				_MF_WS[8] = 0;
				guidByte = 0;
				guidIndex = 0;
				sessionGuid = null;
				Alphanumeric.CopyBlock(_MF_WS, 32, _MF_LITBLOCK, 2, 2);
				UsingES_000010C4 = false;
				Alphanumeric.InitBlock(_MF_WS, 64, 32, 60);
				_MF_WS[136] = 78;
				returnCode = 0;
			}
		}
		#endregion
		#region / methods to expose / call provided cobol program or BMS map as methods /
		public void _MF_CANCEL()
		{
			if(_MF_FIRST_TIME_1 != 0)
			{
				_MF_FIRST_TIME_1 = 0;
			}
		}
		static RTSHOOK()
		{
			// literal pool: SPACE, "Y" (switch checked), X"001C" (CBL_GET_OS_INFO block length 28)
			_MF_LITBLOCK = new byte[] { 32, 89, 0, 28 };
		}
		public RTSHOOK()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[144];
		}
		#endregion
		#region / user fields /
		private byte Inited_00000429;
		private long SessId_00000492;
		private byte guidByte;
		private int guidIndex;
		private System.Text.StringBuilder sessionGuid;
		#endregion
		#region / user EXTERNAL 1 /
		private bool UsingES_000010C4;
		#endregion
		#region / user OS-RETURN 1 /
		internal int returnCode;
		#endregion
	}
    [Settings(16387, 3076, 0)]
    [Charset("ASCII")]
    [Callable]
	public class RTSHOOKSYNC : IObjectControl
	{
		#region / total work fields /
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;
		#endregion
		#region / totals /
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }
		#endregion
		#region / local types /
		[StructLayout(LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public WeldeTix rts_000012B3;
		}
		#endregion
		#region / eliminated paragraphs /
		[SpecialName]
		void _MF_PERFORM_4_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WS = _MF_WSBLOCK;
			SessId_00000496 = SessionAPI.CBL_DOTNET_SESSION_ID();
			Alphanumeric.InitBlock(_MF_WS, 9, 42, 16);
			returnCode = SessionAPI.CBL_DOTNET_SESSION_GUID(ref _MF_WS[8], new Reference(_MF_WS, 9, 16, -1744830464));
			sessionGuid = new StringBuilder();
			guidIndex = 1;
			int _MF_t_1;
			while(guidIndex != 16)
			{
				RTSHOOKSYNC _MF_this = this;
				byte[] _MF_t_2 = _MF_WS;
				int _MF_t_3 = 9;
				_MF_t_1 = guidIndex - 1;
				if(_MF_t_1 >= 16 || _MF_t_1 < 0)throw new COBOLSubscriptOverflowException();
				_MF_this.guidByte = _MF_t_2[_MF_t_3 + _MF_t_1];
				sessionGuid.Append(guidByte.ToString("X2"));
				guidIndex++;
			}
			returnCode = OsInfoAPI.CBL_GET_OS_INFO(new Reference(_MF_WS, 32, 28, -1744830464));
			if((((((_MF_WS[46] << 8) + _MF_WS[47] << 8) + _MF_WS[48] << 8) + _MF_WS[49] & 24) != 24)) {UsingES_000010C8 = false;} else {UsingES_000010C8 = true;}
			if(0 == Alphanumeric.CompareAlphaToAllAlpha(_MF_WS, 64, _MF_LITBLOCK, 0, 60, 1))
			{
				_MF_WS[128] = 1;
				_MF_WS[128] &= _MF_WS[39];
				returnCode = 0;
				if(_MF_WS[128] == 1) {_MF_WS[136] = 89;} else {_MF_WS[136] = 78;}
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1, _MF_WS, 64, 1, 60);
			}
			if(0 == Inited_0000042D && !UsingES_000010C8)
			{
				Comp5.Store32bit(ProcedurePointer.GetProcedurePointer32Handle("ReleaseRts", this), _MF_WS, 1);
				_MF_WS[0] = 3;
				_MF_WS[5] = 127;
				returnCode = RunUnitAPI.CBL_EXIT_PROC(ref _MF_WS[0], new Reference(_MF_WS, 1, 5, -1744830464));
				Inited_0000042D = 1;
			}
			_MF_LCDATA.rts_000012B3 = GetRts.GetSqlRts(sessionGuid.ToString(),SessId_00000496,UsingES_000010C8,Helper.MoveAlphaToString(_MF_WS, 136, 1, this));
		}
		#endregion
		#region / methods /
		[Callable]
		public WeldeTix af()
		{
			RunUnitThread _MF_THREAD = default(RunUnitThread);
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			try
			{
				_MF_THREAD = Control.ProgramEnter(this);
				_MF_INITDAT_00000004(ref _MF_LCDATA);
				byte[] _MF_WS = _MF_WSBLOCK;
				lock(this)
				{
					_MF_PERFORM_4_0(ref _MF_LCDATA);
				}
				return _MF_LCDATA.rts_000012B3;
			}
			finally { Control.ProgramExit(_MF_THREAD); }
		}
		#endregion
		#region / properties set / functions /
		[SpecialName]
		void _MF_INITDAT_00000004(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WS = _MF_WSBLOCK;
			if(_MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
				Alphanumeric.InitBlock(_MF_WS, 0, 32, 144);
				_MF_WS[5] = 65;
				Inited_0000042D = 0;
				SessId_00000496 = 0L;
				_MF_WS[8] = 0;
				guidByte = 0;
				guidIndex = 0;
				sessionGuid = null;
				Alphanumeric.CopyBlock(_MF_WS, 32, _MF_LITBLOCK, 2, 2);
				UsingES_000010C8 = false;
				Alphanumeric.InitBlock(_MF_WS, 64, 32, 60);
				_MF_WS[136] = 78;
				returnCode = 0;
			}
		}
		#endregion
		#region / methods to expose / call provided cobol program or BMS map as methods /
		public void _MF_CANCEL()
		{
			if(_MF_FIRST_TIME_1 != 0)
			{
				_MF_FIRST_TIME_1 = 0;
			}
		}
		static RTSHOOKSYNC()
		{
			// literal pool: SPACE, "Y" (switch checked), X"001C" (CBL_GET_OS_INFO block length 28)
			_MF_LITBLOCK = new byte[] { 32, 89, 0, 28 };
		}
		public RTSHOOKSYNC()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[144];
		}
		#endregion
		#region / user fields /
		private byte Inited_0000042D;
		private long SessId_00000496;
		private byte guidByte;
		private int guidIndex;
		private System.Text.StringBuilder sessionGuid;
		#endregion
		#region / user EXTERNAL 1 /
		private bool UsingES_000010C8;
		#endregion
		#region / user OS-RETURN 1 /
		internal int returnCode;
		#endregion
	}

    [Settings(16387, 3076, 0)]
    [Charset("ASCII")]
    [Callable]
	public class ReleaseRts : IObjectControl
	{
		#region / total work fields /
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		#endregion
		#region / totals /
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }
		#endregion
		#region / methods /
		[Callable]
		public int ah()
		{
			RunUnitThread _MF_THREAD = default(RunUnitThread);
			try
			{
				_MF_THREAD = Control.ProgramEnter(this);
				byte[] _MF_LCalloc = Control.AllocateLocalStorage(_MF_THREAD, 24);
				_MF_INITDAT_00000004();
				byte[] _MF_WS = _MF_LCalloc;
				_MF_WS[0] = 0;
				long _MF_T0 = SessionAPI.CBL_DOTNET_SESSION_ID();
				Alphanumeric.InitBlock(_MF_WS, 1, 42, 16);
				returnCode = SessionAPI.CBL_DOTNET_SESSION_GUID(ref _MF_WS[0], new Reference(_MF_WS, 1, 16, -1744830464));
				System.Text.StringBuilder _MF_T1 = new System.Text.StringBuilder();
				int _MF_t_1 = 1;
				int _MF_t_2;
				while(_MF_t_1 != 16)
				{
					byte[] _MF_t_3 = _MF_WS;
					int _MF_t_4 = 1;
					_MF_t_2 = _MF_t_1 - 1;
					if(_MF_t_2 >= 16 || _MF_t_2 < 0)throw new COBOLSubscriptOverflowException();
					byte _MF_T2 = _MF_t_3[_MF_t_4 + _MF_t_2];
					_MF_T1.Append(_MF_T2.ToString("X2"));
					_MF_t_1++;
				}
				GetRts.FreeSqlRts(_MF_T1.ToString(),_MF_T0);
				return returnCode;
			}
			finally { Control.ProgramExit(_MF_THREAD); }
		}
		#endregion
		#region / properties set / functions /
		[SpecialName]
		void _MF_INITDAT_00000004()
		{
			if(_MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
				returnCode = 0;
			}
		}
		#endregion
		#region / methods to expose / call provided cobol program or BMS map as methods /
		public void _MF_CANCEL()
		{
			_MF_FIRST_TIME_1 = 0;
		}
		public ReleaseRts()
		{
			_MF_FIRST_TIME_1 = 0;
		}
		static ReleaseRts()
		{
			Control.Init(typeof(ReleaseRts).TypeHandle);
		}
		#endregion
		#region / user OS-RETURN 1 /
		internal int returnCode;
		#endregion
	}
    [Settings(16387, 3076, 0)]
    [Charset("ASCII")]
    [Callable]
	public class DSNTIAR : IObjectControl
	{
		#region / total work fields /
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;
		#endregion
		#region / totals /
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }
		#endregion
		#region / local types /
		[StructLayout(LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[] _MF_LCBLOCK;
			public byte[] sqlcaBytes;
			public int sqlcaIndex;
			public byte[] messageBytes;
			public int messageIndex;
			public byte[] lineLengthBytes;
			public int lineLengthIndex;
			public long SessId_000001E9;
			public WeldeTix wADORTS_0000024E;
			public int messageLength;
			public string messageText;
			public short messageMax;
			public short lineLength;
			public int ret_00000467;
			public byte guidByte;
			public int guidIndex;
			public System.Text.StringBuilder sessionGuid;
			public byte conversionMode;
			public uint convertLength;
		}
		#endregion
		#region / eliminated paragraphs /
		[SpecialName]
		void _MF_PERFORM_4_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
		   _MF_LCDATA.convertLength = (uint)_MF_LCDATA.messageMax;
		   _MF_LCDATA.wADORTS_0000024E.oesqlebc((UInt16)_MF_LCDATA.conversionMode,_MF_LCDATA.convertLength,new Reference(_MF_LCDATA.messageBytes, _MF_LCDATA.messageIndex + 2, 2000, -1744830464));
		}
		#endregion
		#region / methods /
		[Callable]
		public int aj(Reference sqlca,Reference message,Reference lineLength)
		{
			RunUnitThread _MF_THREAD = default(RunUnitThread);
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			try
			{
				_MF_THREAD = Control.ProgramEnter(this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 168);
				_MF_INITDAT_00000004(ref _MF_LCDATA);
				Reference _MF_t_1 = sqlca;
				_MF_LCDATA.sqlcaBytes = _MF_t_1.Bytes;
				_MF_LCDATA.sqlcaIndex = _MF_t_1.Index;
				_MF_t_1 = message;
				_MF_LCDATA.messageBytes = _MF_t_1.Bytes;
				_MF_LCDATA.messageIndex = _MF_t_1.Index;
				_MF_t_1 = lineLength;
				_MF_LCDATA.lineLengthBytes = _MF_t_1.Bytes;
				_MF_LCDATA.lineLengthIndex = _MF_t_1.Index;
				_MF_LCDATA.ret_00000467 = 0;
				System.Buffer.BlockCopy(_MF_LCDATA.sqlcaBytes, _MF_LCDATA.sqlcaIndex, _MF_LCDATA._MF_LCBLOCK, 32, 136);
				System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 163, _MF_LCDATA._MF_LCBLOCK, 24, 1);
				_MF_LCDATA.SessId_000001E9 = SessionAPI.CBL_DOTNET_SESSION_ID();
				Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1, 42, 16);
				returnCode = SessionAPI.CBL_DOTNET_SESSION_GUID(ref _MF_LCDATA._MF_LCBLOCK[0], new Reference(_MF_LCDATA._MF_LCBLOCK, 1, 16, -1744830464));
				_MF_LCDATA.sessionGuid = new System.Text.StringBuilder();
				_MF_LCDATA.guidIndex = 1;
				int _MF_t_10;
				while(_MF_LCDATA.guidIndex != 16)
				{
					byte[] _MF_t_11 = _MF_LCDATA._MF_LCBLOCK;
					int _MF_t_12 = 1;
					_MF_t_10 = _MF_LCDATA.guidIndex - 1;
					if(_MF_t_10 >= 16 || _MF_t_10 < 0)throw new COBOLSubscriptOverflowException();
					_MF_LCDATA.guidByte = _MF_t_11[_MF_t_12 + _MF_t_10];
					_MF_LCDATA.sessionGuid.Append(_MF_LCDATA.guidByte.ToString("X2"));
					_MF_LCDATA.guidIndex += 1;
				}
				_MF_LCDATA.wADORTS_0000024E = GetRts.GetSqlRts(_MF_LCDATA.sessionGuid.ToString(),_MF_LCDATA.SessId_000001E9);
				byte[] _MF_t_13 = _MF_LCDATA.lineLengthBytes;
				int _MF_t_14 = _MF_LCDATA.lineLengthIndex;
				int _MF_t_15 = (sbyte)_MF_t_13[_MF_t_14];
				for(int _MF_t_16 = 1; _MF_t_16 <= 3; _MF_t_16++)
				{
					_MF_t_15 = (_MF_t_15 << 8) + _MF_t_13[_MF_t_14 + _MF_t_16];
				}
				_MF_LCDATA.lineLength = (short)_MF_t_15;
				byte[] _MF_t_17 = _MF_LCDATA.messageBytes;
				int _MF_t_18 = _MF_LCDATA.messageIndex;
				_MF_LCDATA.messageMax = (short)(((sbyte)_MF_t_17[_MF_t_18] << 8) + _MF_t_17[_MF_t_18 + 1]);
				_MF_LCDATA.messageText = _MF_LCDATA.wADORTS_0000024E.sqlgintp(_MF_LCDATA.messageMax,_MF_LCDATA.lineLength);
				_MF_LCDATA.messageLength = _MF_LCDATA.messageText.Length;
				int _MF_t_21 = _MF_LCDATA.messageLength % 10000;
				byte[] _MF_t_22 = _MF_LCDATA.messageBytes;
				int _MF_t_23 = _MF_LCDATA.messageIndex;
				byte[] _MF_t_24;
				byte[] _MF_t_25;
				int _MF_t_42;
				_MF_t_24 = _MF_t_22;
				_MF_t_42 = _MF_t_23 + 2;
				int _MF_t_43 = _MF_t_21;
				do
				{
					_MF_t_25 = _MF_t_24;
					_MF_t_42--;
					int _MF_t_34 = _MF_t_42;
					int _MF_t_35 = _MF_t_43;
					_MF_t_43 = _MF_t_43 >> 8;
					_MF_t_25[_MF_t_34] = (byte)_MF_t_35;
				}
				while(_MF_t_42 != _MF_t_23);
				if(_MF_LCDATA.messageLength == 0)
				{
					_MF_LCDATA.messageBytes[_MF_LCDATA.messageIndex + 2] = 0;
				}
				else if(_MF_LCDATA.messageLength < _MF_LCDATA.messageMax)
				{
					byte[] _MF_t_27 = _MF_LCDATA.messageBytes;
					int _MF_t_28 = _MF_LCDATA.messageIndex + 2;
					int _MF_t_29 = _MF_LCDATA.messageLength;
					Helper.MoveStringToAlpha(_MF_t_27, _MF_t_28, _MF_t_29, _MF_LCDATA.messageText, this);
					if(_MF_LCDATA.messageLength < _MF_LCDATA.messageMax)
					{
						byte[] _MF_t_30 = _MF_LCDATA.messageBytes;
						int _MF_t_31 = _MF_LCDATA.messageIndex + 2;
						int _MF_t_32 = _MF_LCDATA.messageLength + 1 - 1;
						_MF_t_30[_MF_t_31 + _MF_t_32] = 0;
					}
					else
					{
						byte[] _MF_t_33 = _MF_LCDATA.messageBytes;
						int _MF_t_34 = _MF_LCDATA.messageIndex + 2;
						int _MF_t_35 = _MF_LCDATA.messageMax - 1 - 1;
						_MF_t_33[_MF_t_34 + _MF_t_35] = 0;
					}
				}
				else
				{
					byte[] _MF_t_36 = _MF_LCDATA.messageBytes;
					int _MF_t_37 = _MF_LCDATA.messageIndex + 2;
					int _MF_t_38 = _MF_LCDATA.messageMax - 1;
					Helper.MoveStringToAlpha(_MF_t_36, _MF_t_37, _MF_t_38, _MF_LCDATA.messageText, this);
					byte[] _MF_t_39 = _MF_LCDATA.messageBytes;
					int _MF_t_40 = _MF_LCDATA.messageIndex + 2;
					int _MF_t_41 = _MF_LCDATA.messageMax - 1;
					_MF_t_39[_MF_t_40 + _MF_t_41] = 0;
				}
				System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 32, _MF_LCDATA.sqlcaBytes, _MF_LCDATA.sqlcaIndex, 136);
				if(_MF_LCDATA._MF_LCBLOCK[24] > 191)
				{
					_MF_PERFORM_4_0(ref _MF_LCDATA);
				}
				return _MF_LCDATA.ret_00000467;
			}
			finally { Control.ProgramExit(_MF_THREAD); }
		}
		#endregion
		#region / properties set / functions /
		[SpecialName]
		void _MF_INITDAT_00000004(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			if(_MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
				returnCode = 0;
			}
			_MF_LCDATA._MF_LCBLOCK[0] = 0;
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 32, _MF_LITBLOCK, 0, 8);
			Comp5.Store32bit(136, _MF_LCDATA._MF_LCBLOCK, 40);
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 44, 0, 28);
			_MF_LCDATA.conversionMode = 1;
		}
		#endregion
		#region / methods to expose / call provided cobol program or BMS map as methods /
		public void _MF_CANCEL()
		{
			_MF_FIRST_TIME_1 = 0;
		}
		static DSNTIAR()
		{
			// literal pool: the SQLCA eye-catcher "SQLCA   "
			_MF_LITBLOCK = Encoding.ASCII.GetBytes("SQLCA   ");
		}
		public DSNTIAR()
		{
			_MF_FIRST_TIME_1 = 0;
		}
		#endregion
		#region / user OS-RETURN 1 /
		internal int returnCode;
		#endregion
	}
}
