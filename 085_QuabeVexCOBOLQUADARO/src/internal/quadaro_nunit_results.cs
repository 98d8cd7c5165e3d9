/*
 * Keeps a long value that a one-shot initialiser zeroes, with a flag that the constructor and
 * _MF_CANCEL clear to re-arm it; two private checks test one byte at a fixed offset of a caller's
 * buffer.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;

using QuabeVex.COBOL.QUADARO.@internal;

namespace QuabeVex.COBOL.QUADARO.@internal
{
	[Info.SettingsAttribute(49155, 7172, 0)]
	[Info.CallableAttribute()]
	[Info.CharsetAttribute("ASCII")]
	public class quadaro_nunit_results : IObjectControl
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL
		{
			get => _MF_control;
			set
			{
				_MF_control = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;

		internal long storedValue;

		[SpecialName]
		private bool isRunModeTwo(byte[] _MF_ADDR, int _MF_ADDO)
		{
			// Needs _MF_ADDO + 3157 inside the buffer; with _MF_ADDO 0 that is index 3157, so the
			// buffer needs at least 3158 bytes.
			return _MF_ADDR[_MF_ADDO + 3157] == 50;
		}

		[SpecialName]
		private bool isRunModeThree(byte[] _MF_ADDR, int _MF_ADDO)
		{
			// Same byte as the check above but another value, so at most one of them holds.
			return _MF_ADDR[_MF_ADDO + 3157] == 51;
		}

		[SpecialName]
		private void _MF_INITDAT_00133FFA()
		{
			if (_MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
				storedValue = 0;
			}
		}

		public void _MF_CANCEL()
		{
			_MF_FIRST_TIME_1 = 0;
		}

		public quadaro_nunit_results()
		{
			_MF_FIRST_TIME_1 = 0;
		}

		static quadaro_nunit_results()
		{
			QuabeVex.COBOL.Program.Control.Init(typeof(quadaro_nunit_results).TypeHandle);
		}
	}
}
