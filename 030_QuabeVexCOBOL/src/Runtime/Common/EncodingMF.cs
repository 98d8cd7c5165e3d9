using System;
using System.Text;
using System.Globalization;

namespace QuabeVex.COBOL.Runtime.Common
{
	//-----------------------------------------------------------------------------
	// Encoding Static Wrapper
	//-----------------------------------------------------------------------------
	// @@com "The .NET Framework Class Library Encoding class is a wrapper around"
	// @@com "static methods in the Encoding class in System.Text namespace"
	// @@url http://msdn.microsoft.com/en-us/library/system.text.encoding_members(v=vs.110).aspx
	//-----------------------------------------------------------------------------
	public class EncodingMF
	{
		private static readonly Encoding OemEncoding;
		private static readonly Encoding AnsiEncoding;
		private static readonly Encoding AnsiEncodingValidator;

		static EncodingMF()
		{
			// Code pages come from the culture current when the type first initialises. Later
			// culture changes are not picked up.
			AnsiEncoding = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
			// Same code page with exception fallbacks, so unmappable characters or invalid bytes
			// throw instead of being replaced.
			AnsiEncodingValidator = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
			// Only the OEM lookup is guarded. If the ANSI lookup fails, the static constructor
			// throws and the type cannot be used.
			try
			{
				OemEncoding = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
			}
			catch (Exception)
			{
				// Fall back to the ANSI encoding
				OemEncoding = AnsiEncoding;
			}
		}

		public static Encoding ASCII
		{
			get
			{
				return Encoding.ASCII;
			}
		}

		/// <summary>
		/// This is the culture's ANSI code page, not Encoding.Default.
		/// </summary>
		public static Encoding Default
		{
			get
			{
				return AnsiEncoding;
			}
		}

		public static Encoding OEM
		{
			get
			{
				return OemEncoding;
			}
		}

		// E-NABLER-552 - Checks thats the Encoding performs "strict" checking and throws on bad characters
		public static Encoding AnsiValidator
		{
			get
			{
				return AnsiEncodingValidator;
			}
		}

		internal static String GetEncodingName(Encoding encoding)
		{
			return encoding.EncodingName;
		}
	}
}
