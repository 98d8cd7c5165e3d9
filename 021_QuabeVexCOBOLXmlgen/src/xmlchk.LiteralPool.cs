using System.Text;

namespace QuabeVex.COBOL.Xmlgen
{
	/// <summary>
	/// The literal pool of xmlchk (_MF_LITBLOCK), worked out from the offsets and lengths its
	/// paragraphs use. Alphanumeric literals are ASCII; national literals are UTF-16 little-endian,
	/// the byte order xmlchk's national moves use (portable = false).
	/// </summary>
	public partial class xmlchk
	{
		static xmlchk()
		{
			byte[] lit = new byte[1908];
			// 0: zero marker and cleared count; 2: OS-information-read marker; 4: message maximum
			// length (255); 6: message set 1; 8: insert flag and insert count 1.
			ByteLit(lit, 0, 0x00, 0x00, 0x00, 0x01, 0x00, 0xFF, 0x00, 0x01, 0x00, 0x01);
			AlphaLit(lit, 10, " ");
			// 11 "hex." prefix, 19 "_", 21 "=\"", 25 ">", 27 "<", 29 "-".
			NatLit(lit, 11, "hex._=\"><-");
			// Each markup character (alphanumeric) followed by its entity (national).
			AlphaLit(lit, 31, "&");
			NatLit(lit, 32, "&amp;");
			AlphaLit(lit, 42, ">");
			NatLit(lit, 43, "&gt;");
			AlphaLit(lit, 51, "<");
			NatLit(lit, 52, "&lt;");
			AlphaLit(lit, 60, "\"");
			NatLit(lit, 61, "&quot;");
			AlphaLit(lit, 73, "'");
			NatLit(lit, 74, "&apos;");
			NatLit(lit, 86, "&\"'");
			NatLit(lit, 92, "<?xml version=\"1.0\" encoding=\"UTF-16\"?>");
			// 170 "</", 174 ":", 176 " xmlns", 188 "\">".
			NatLit(lit, 170, "</: xmlns\">");
			// 192 "\">", 194 "hex.", 198 "_", 199 "=\"", 201 "-", 202 the five entities,
			// 227 "</", 229 ":".
			AlphaLit(lit, 192, "\">hex._=\"-&amp;&gt;&lt;&quot;&apos;</:");
			AlphaLit(lit, 230, "<?xml version=\"1.0\" ?>");
			AlphaLit(lit, 252, " xmlns");
			ByteLit(lit, 258, 0x00, 0x00, 0x00, 0x00);
			// JSON: 262 "{", 264 "\":", 268 "[", 270 ",", 271 "{", 272 "},", 276 "\":[{",
			// 280 "\":{", 283 "}", 285 "]", 287 ",", 289 "\":{}".
			NatLit(lit, 262, "{\":[");
			AlphaLit(lit, 270, ",{");
			NatLit(lit, 272, "},");
			AlphaLit(lit, 276, "\":[{\":{");
			NatLit(lit, 283, "}],\":{}");
			// JSON escapes: each control character followed by its escape, then the backslash.
			NatLit(lit, 297, "\b\\b\t\\t\n\\n\f\\f\r\\r/\\/\\");
			// 335 "0", 336 ".", 337 "\u" (national), 341 "true", 345 "false", 350 "\":[".
			AlphaLit(lit, 335, "0.");
			NatLit(lit, 337, "\\u");
			AlphaLit(lit, 341, "truefalse\":[");
			NatLit(lit, 353, "\":[");
			// Message file of the JSON messages: group (default), base name, extension.
			AlphaLit(lit, 359, " xmlchk  lng ");
			// Hexadecimal digit pairs of each byte value 0 to 255, alphanumeric and national.
			for (int b = 0; b < 256; b++)
			{
				AlphaLit(lit, 372 + b * 2, b.ToString("X2"));
				NatLit(lit, 884 + b * 4, b.ToString("X2"));
			}
			_MF_LITBLOCK = lit;
		}

		private static void ByteLit(byte[] lit, int offset, params byte[] bytes)
		{
			System.Buffer.BlockCopy(bytes, 0, lit, offset, bytes.Length);
		}

		private static void AlphaLit(byte[] lit, int offset, string text)
		{
			Encoding.ASCII.GetBytes(text, 0, text.Length, lit, offset);
		}

		private static void NatLit(byte[] lit, int offset, string text)
		{
			Encoding.Unicode.GetBytes(text, 0, text.Length, lit, offset);
		}
	}
}
