using QuabeVex.COBOL.Info;
namespace QuabeVex.SEE.LE370
{
	/// <summary>
	/// Finds the date/time picture elements in an (EBCDIC) picture string for CEEDATE and CEEDATM.
	/// The codes are the element numbers their output switches expand: 1 year, 2 ZM, 3 ZD, 4 ZH,
	/// 6 fraction digits, 7 MM, 8-11 weekday names, 12-15 month names, 16 DD, 17 DDD, 18 MI,
	/// 19/20 Roman month, 21 HH, 22 SS, 24-27 the AM/PM forms.
	/// </summary>
	[CharsetAttribute("ASCII")]
	[SettingsAttribute(0, 1028, 0)]
	internal static class SeeDateStr
	{
		private static readonly string[] terms = {
			"WWWWWWWWWW", "WWWWWWWWWZ", "Wwwwwwwwww", "Wwwwwwwwwz", "MMMMMMMMMM", "MMMMMMMMMZ", "Mmmmmmmmmm", "Mmmmmmmmmz",
			"YYYY", "RRRR", "RRRZ", "A.P.", "a.p.",
			"YY", "ZM", "ZD", "ZH", "999", "MM", "WWW", "Www", "MMM", "Mmm", "DDD", "DD", "MI", "HH", "SS", "AP", "ap", "99",
			"Y", "9" };
		private static readonly uint[] codes = {
			8, 9, 10, 11, 12, 13, 14, 15,
			1, 19, 20, 25, 27,
			1, 2, 3, 4, 6, 7, 8, 10, 12, 14, 17, 16, 18, 21, 22, 24, 26, 6,
			1, 6 };

		/// <summary>
		/// The first element at or after start within length bytes: its code, and in match its
		/// absolute index and length. Where more than one element starts at the same place, the
		/// longest wins. No element gives 0 and a null match.
		/// </summary>
		public static uint FindMatch(byte[] buffer, uint start, uint length, out SeeDateStrMatch match)
		{
			for (uint position = start; position < start + length; position++)
			{
				for (int term = 0; term < terms.Length; term++)
				{
					string text = terms[term];
					if (position + text.Length > start + length)
					{
						continue;
					}
					int i = 0;
					while (i < text.Length && buffer[position + i] == Ebcdic(text[i]))
					{
						i++;
					}
					if (i == text.Length)
					{
						match = new SeeDateStrMatch(position, (uint)text.Length);
						return codes[term];
					}
				}
			}
			match = null;
			return 0;
		}

		/// <summary>The EBCDIC code of a picture character (letters, digits and the period).</summary>
		private static byte Ebcdic(char c)
		{
			if (c >= '0' && c <= '9') return (byte)(0xF0 + c - '0');
			if (c == '.') return 0x4B;
			int upper = c >= 'a' ? 0x40 : 0;
			char u = char.ToUpperInvariant(c);
			if (u <= 'I') return (byte)(0xC1 + u - 'A' - upper);
			if (u <= 'R') return (byte)(0xD1 + u - 'J' - upper);
			return (byte)(0xE2 + u - 'S' - upper);
		}
	}
}
