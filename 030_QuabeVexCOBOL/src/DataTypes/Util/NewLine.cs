namespace QuabeVex.COBOL.DataTypes.Util
{
	using System;
	using System.Text;
	using QuabeVex.COBOL.Runtime.Common;

	/// <summary>
	/// Holds the EBCDIC new-line character converted to character data
	/// through the current code page of the run unit.
	/// </summary>
	internal class NewLine
    {
        /// <summary>
        /// Set once by the static constructor; every later use sees the character from the run unit
        /// current when NewLine was first touched.
        /// </summary>
        internal static readonly char nl_char;

        private static readonly byte[] nl_byte = { 21 };

        static NewLine()
        {
			// The run unit's code page is fixed into nl_char here, so a different code page in a
			// later run unit does not change it.
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			// Converts the single EBCDIC byte into the run unit's single-byte code set before it
			// is decoded as text.
			byte[] cp_ebcdic_sb = CodePage.CodeSetConvert(CodeSetFunction.CS_EBCDIC_SB, nl_byte, 0, 1, ru);
			// The code page passed here is the code page that was used to
			// convert from the EBCDIC to character data and is used to convert
			// back to the character data.
			// It does not reflect the code page that the character data
			// is encoded in.
			nl_char = Encoding.UTF8.GetChars(Encoding.Convert(ru.CurrentCodePage, Encoding.UTF8, cp_ebcdic_sb))[0];
		}
	}
}
