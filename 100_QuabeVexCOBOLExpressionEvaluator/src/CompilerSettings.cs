/*
 * Holds three integer compiler setting words and decodes two flags from the second one; Default
 * sets all three to zero, so both flags read false.
 */
using QuabeVex.COBOL.Garbelio.Types;
using QuabeVex.COBOL.EventTypes;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using QuabeVex.COBOL.ExpressionEvaluator.Remote;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.CallStack;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Evaluation.ClrCompilation;
using Microsoft.VisualStudio.Debugger.Symbols;
using System;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
	public struct CompilerSettings
	{
		public int Settings1 { get; }
		public int Settings2 { get; }
		public int Settings3 { get; }

		public CompilerSettings(Int32 settings1, Int32 settings2, Int32 settings3)
		{
			Settings1 = settings1;
			Settings2 = settings2;
			Settings3 = settings3;
		}

		/// <summary>
		/// True when bit 0x80 of Settings2 is set, e.g. 0x81 gives true and 0x40 gives false.
		/// </summary>
		public bool IsEbcdic
		{
			get
			{
				Int32 mask = 0x80;
				if ((Settings2 & mask) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// True when bit 0x400000 of Settings2 is set, independent of the 0x80 bit.
		/// </summary>
		public bool IsProgramViewStyle
		{
			get
			{
				Int32 mask = 0x400000;
				if ((Settings2 & mask) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public static CompilerSettings Default = new CompilerSettings(0, 0, 0);
	}
}
