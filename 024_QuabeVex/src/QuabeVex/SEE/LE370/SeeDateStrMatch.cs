/*
 * Stores an unsigned index and length pair, set together by the constructor and read or replaced
 * separately through overridable properties.
 */
using QuabeVex.COBOL.Info;
using System.Diagnostics;
namespace QuabeVex.SEE.LE370
{
	[CharsetAttribute("ASCII")]
	[SettingsAttribute(0, 1028, 0)]
	internal class SeeDateStrMatch
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private uint idx;
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private uint len;
		
		public SeeDateStrMatch(uint p_idx, uint p_len)
		{
			idx = p_idx;
			len = p_len;
		}
		public virtual uint Idx
		{
			get { return idx; }
			set { idx = value; }
		}
		public virtual uint Len
		{
			get { return len; }
			set { len = value; }
		}
		/// <summary>
		/// Runs once, before the class is first used, and passes this type's handle to
		/// Program.Control.Init.
		/// </summary>
		static SeeDateStrMatch()
		{
			QuabeVex.COBOL.Program.Control.Init(typeof(SeeDateStrMatch).TypeHandle);
		}
	}
}
