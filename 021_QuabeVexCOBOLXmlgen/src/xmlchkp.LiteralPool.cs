using System.Text;

namespace QuabeVex.COBOL.Xmlgen
{
	/// <summary>
	/// The literal pool of xmlchkp (_MF_LITBLOCK), worked out from the offsets and lengths its
	/// paragraphs use. It holds the same literals as xmlchk's from offset 10 on, without the JSON
	/// message literals; alphanumeric literals are ASCII and national literals UTF-16 big-endian,
	/// the byte order xmlchkp's national moves use (portable = true).
	/// </summary>
	public partial class xmlchkp
	{
		static xmlchkp()
		{
			byte[] lit = new byte[1887];
			AlphaLit(lit, 0, " ");
			// 1 "hex." prefix, 9 "_", 11 "=\"", 15 ">", 17 "<", 19 "-".
			NatLit(lit, 1, "hex._=\"><-");
			// Each markup character (alphanumeric) followed by its entity (national).
			AlphaLit(lit, 21, "&");
			NatLit(lit, 22, "&amp;");
			AlphaLit(lit, 32, ">");
			NatLit(lit, 33, "&gt;");
			AlphaLit(lit, 41, "<");
			NatLit(lit, 42, "&lt;");
			AlphaLit(lit, 50, "\"");
			NatLit(lit, 51, "&quot;");
			AlphaLit(lit, 63, "'");
			NatLit(lit, 64, "&apos;");
			NatLit(lit, 76, "&\"'");
			NatLit(lit, 82, "<?xml version=\"1.0\" encoding=\"UTF-16\"?>");
			// 160 "</", 164 ":", 166 " xmlns", 178 "\">".
			NatLit(lit, 160, "</: xmlns\">");
			// 182 "\">", 184 "hex.", 188 "_", 189 "=\"", 191 "-", 192 the five entities,
			// 217 "</", 219 ":".
			AlphaLit(lit, 182, "\">hex._=\"-&amp;&gt;&lt;&quot;&apos;</:");
			AlphaLit(lit, 220, "<?xml version=\"1.0\" ?>");
			AlphaLit(lit, 242, " xmlns");
			// 248: cleared output length (4 bytes) and nesting count (2 bytes) stay zero.
			// JSON: 254 "{", 256 "\":", 260 "[", 262 ",", 263 "{", 264 "},", 268 "\":[{",
			// 272 "\":{", 275 "}", 277 "]", 279 ",", 281 "\":{}".
			NatLit(lit, 254, "{\":[");
			AlphaLit(lit, 262, ",{");
			NatLit(lit, 264, "},");
			AlphaLit(lit, 268, "\":[{\":{");
			NatLit(lit, 275, "}],\":{}");
			// JSON escapes: each control character followed by its escape, then the backslash.
			NatLit(lit, 289, "\b\\b\t\\t\n\\n\f\\f\r\\r/\\/\\");
			// 327 "0", 328 ".", 329 "\u" (national), 333 "true", 337 "false", 342 "\":[".
			AlphaLit(lit, 327, "0.");
			NatLit(lit, 329, "\\u");
			AlphaLit(lit, 333, "truefalse\":[");
			NatLit(lit, 345, "\":[");
			// Hexadecimal digit pairs of each byte value 0 to 255, alphanumeric and national.
			for (int b = 0; b < 256; b++)
			{
				AlphaLit(lit, 351 + b * 2, b.ToString("X2"));
				NatLit(lit, 863 + b * 4, b.ToString("X2"));
			}
			_MF_LITBLOCK = lit;
		}

		private static void AlphaLit(byte[] lit, int offset, string text)
		{
			Encoding.ASCII.GetBytes(text, 0, text.Length, lit, offset);
		}

		private static void NatLit(byte[] lit, int offset, string text)
		{
			Encoding.BigEndianUnicode.GetBytes(text, 0, text.Length, lit, offset);
		}
	}
}
