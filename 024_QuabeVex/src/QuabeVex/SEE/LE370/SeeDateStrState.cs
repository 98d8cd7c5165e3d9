/*
 * Holds one state made of a final byte, a low byte, a high byte and a Next byte array, all set
 * together by the constructor. The static constructor registers the type with the runtime Control.
 * Final, Low and High can be changed later, but Next has no setter.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.SEE.LE370
{
	[SettingsAttribute(0, 1028, 0)]
	[CharsetAttribute("ASCII")]
	internal class SeeDateStrState
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private byte _final;
		private Byte[] _next;
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private byte _high;
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private byte _low;

		static SeeDateStrState()
		{
			Control.Init(typeof(SeeDateStrState).TypeHandle);
		}

		/// <summary>
		/// Returns the stored array itself rather than a copy, so callers can change its contents.
		/// </summary>
		public virtual Byte[] Next
		{
			get
			{
				Byte[] paddr_000004D6 = null;
				paddr_000004D6 = _next;
				return paddr_000004D6;
			}
		}

		/// <summary>
		/// Arguments come in the order final, low, high, next, and no check compares low with high.
		/// </summary>
		public SeeDateStrState(byte p_final, byte p_low, byte p_high, Byte[]
			p_next)
		{
			_next = null;
			_final = p_final;
			_low = p_low;
			_high = p_high;
			_next = p_next;
		}

		public virtual byte Final
		{
			get
			{
				return _final;
			}
			set
			{
				_final = value;
			}
		}

		public virtual byte High
		{
			get
			{
				return _high;
			}
			set
			{
				_high = value;
			}
		}

		public virtual byte Low
		{
			get
			{
				return _low;
			}
			set
			{
				_low = value;
			}
		}
	}
}
