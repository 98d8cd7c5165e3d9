/*
 * Provides a write-only Stream that sends program output to a PC printer. The constructor parses
 * name=value options from the path, creates the printer with the parsed title, and applies any
 * parsed font and size. If a redirection procedure has been registered through
 * PC_PRINTER_REDIRECTION_PROC, it then gives the printer a handle and calls that procedure, which
 * can refuse the open. Write decodes bytes with the current code page and hands the text to the
 * printer, and Close releases the printer and any handle.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Resources;
using System.Runtime.InteropServices;
using static QuabeVex.COBOL.Runtime.PrinterAPI;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Common.ByteStream;

namespace QuabeVex.COBOL.Runtime.Common.ByteStream
{

internal class PrinterStream : Stream
{
        private FileMode mode;
        private System.IO.FileAccess access;
        private FileShare share;

        private RunUnit runUnit;
		private PcPrinter pout = null;
		ArrayList		argNames	= new ArrayList();
		ArrayList		argValues	= new ArrayList();
		string			font 		= null;
        uint handle = 0;
		float			size 		= 10.0F;
		string			title		= "";
		/// <summary>
		/// Static, so it is shared by every PrinterStream; zero means no procedure is registered,
		/// and each constructor reads it at open time.
		/// </summary>
		static		uint			userRedirProc = 0;

		public PrinterStream(RunUnit runUnit, String path, FileMode mode, FileAccess access, FileShare share) 
		{
				
			this.mode 		= mode;
			this.access 	= access;
			this.share 		= share;

            this.runUnit = runUnit;
			// Options must be parsed first because the title goes to the printer's constructor and
			// the font and size are applied straight after.
			setupPrinterOptions( path );
			pout = new PcPrinter( title );
 			if ( font != null )
 			{
 				pout.SetFont( font, size, FontStyle.Regular );
 			}

            if (userRedirProc != 0) // a user exit has been registered for printer output
            {
                // A handle is allocated only on this path, so handle stays 0 otherwise and Close
                // uses that to decide whether to free one.
                this.handle = (uint)runUnit.X4Handles.AllocateHandle(pout);
                ProcedurePointer pp = ProcedurePointer.GetProcedurePointer(runUnit, (int)PrinterStream.userRedirProc);
                // A nonzero result closes the printer and fails the open with
                // PrinterStatus.FileOpenFailed.
                if (Convert.ToInt32(pp.call(handle)) != 0) // the user exit rejected the printer
                {
                    pout.Close();
                    throw new COBOLRuntimeException(runUnit, (int)PrinterStatus.FileOpenFailed);
                }
            }
		}

		private void setupPrinterOptions(String arguments)
		// Parses the list of options supplied and recognises any name-value
		// pairs.
		{
			StringBuilder	nameKey		= new StringBuilder();
			StringBuilder	valueKey	= new StringBuilder();
			bool			lstart		= true;
			ArrayList		onames		= new ArrayList();
			ArrayList		ovalues		= new ArrayList();
			bool			parsingName	= true;

			// Only text after the first colon is parsed; with no colon the whole string is. For
			// example "PRN:font=Arial,size=12" yields names "font" and "size" with values "Arial"
			// and "12".
			int first = arguments.IndexOf(":");
			if ( first == -1 )
			{
				first = 0;
			}
			else
			{
				first++;
			}
			char[] charArray = arguments.ToCharArray( first, arguments.Length - first );
			for ( int i = 0; i < charArray.Length; i++ )
			{
				// lstart is set at the start and after each comma, so leading blanks and tabs of
				// each option are skipped; trailing blanks stay in the name or value.
				if ( lstart )
				{
					// Ignore any leading spaces
					for (  ; i < charArray.Length ; i++  )
					{
						if ( ( charArray[i] != ' ' && charArray[i] != '\t' ) )
						{
							 break;
						}
					}
					lstart = false;
					if ( i >= charArray.Length )
					{
						break;
					}
				}
				char c = charArray[i];
				if ( c == ',' )
				{
					onames.Add( nameKey.ToString() );
					ovalues.Add( valueKey.ToString() );
					parsingName = true;
					lstart = true;
					nameKey.Length = 0;
					valueKey.Length = 0;
				}
				else if ( c == '=' )
				{
					// After the first '=', characters go to the value; a later '=' is dropped
					// rather than appended, and a name with no '=' gets an empty value.
					parsingName = false;
				}
				else
				{
					if ( parsingName)
					{
						nameKey.Append( c );
					}
					else
					{
						valueKey.Append( c );
					}
				}
			}
			// A comma always stores a pair, even with an empty name, but the final pair is kept
			// only if its name is nonempty, so a trailing comma adds nothing.
			if ( nameKey.Length != 0 )
			{
				onames.Add( nameKey.ToString() );
				ovalues.Add( valueKey.ToString() );
			}
			// Names match case-insensitively, unknown names are ignored, and a repeated name takes
			// its last value.
			for ( int i = 0; i < onames.Count; i++ )
			{
				if ( String.Compare( (string)onames[i], "font", true) == 0 )
				{
					font = (string)ovalues[i];
				}
				else if ( String.Compare( (string)onames[i], "size", true) == 0 )
				{
					// The value must be a whole number; "10.5" makes Int32.Parse throw a
					// FormatException and the open fails.
					size = Int32.Parse( (string) ovalues[i] );
				}
				else if ( String.Compare( (string)onames[i], "title", true) == 0 )
				{
					title = (string)ovalues[i];
				}
			}
		}

        #region Stream Impl
        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        /// <summary>
        /// The stream cannot seek, so Length and Position always report 0 and setting Position does
        /// nothing.
        /// </summary>
        public override long Length
        {
            get { return 0; }
        }

        public override long Position
        {
            get { return 0; }
            set { }
        }

        public override void Close()
        {
            pout.Close();
            if (handle != 0)
            {
                runUnit.X4Handles.FreeHandle((int)handle);
            }
        }

        public override void Flush()
        {
        }

        public override int Read([In][Out] byte[] buffer, int offset, int count)
        {
            return 0;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
                throw new ArgumentNullException("buffer");
            if (pout == null)
                throw new FileNotFoundException();
            // Bytes are decoded with whatever code page is current when Write is called.
            pout.Write(CodePage.GetCurrent().GetString(buffer, offset, count));
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return 0L;
        }

        public override void SetLength(long length)
        {
        }
        #endregion

        /// <summary>
        /// Only streams opened after this call see the new procedure; flags is not used and the
        /// result is always 0.
        /// </summary>
        public static int PC_PRINTER_REDIRECTION_PROC(uint flags, uint userproc)
        {
            PrinterStream.userRedirProc = userproc;
            return 0;
        }
}
}

namespace QuabeVex.COBOL.Runtime
{

/// <summary>
/// Printer status codes; the constructor reports FileOpenFailed when the redirection procedure
/// refuses the printer. No members have the values 0x0F to 0x11.
/// </summary>
internal enum PrinterStatus
{
	Success 				= 0x00000000,
	OpenFailed				= 0x00000001,
	BadControlCode			= 0x00000002,
	BadHandle				= 0x00000003,
	OutOfMemory				= 0x00000004,
	FileOpenFailed			= 0x00000005,
	DiskFull				= 0x00000006,
	PrintAborted			= 0x00000007,
	BadPrinterInfo			= 0x00000008,
	NoDefaultPrinter		= 0x00000009,
	DialogError				= 0x0000000A,
	WriteFailed				= 0x0000000B,
	NoFonts					= 0x0000000C,
	FontError				= 0x0000000D,
    UserAborted             = 0x0000000E,
    BMPLoadFailed           = 0x00000012,
    InvalidBMPId            = 0x00000013,
    BMPFreeFailed           = 0x00000014,
    BMPPrintFailed          = 0x00000015,
    BadParameter            = 0x00000016,
    BadNumberOfCopies       = 0x00000017,
    UserCancelled           = 0x00000018,
    BadFunction             = 0x00000019,
    NoDuplex                = 0x0000001a,
    TrayNotFound            = 0x0000001b,
    BadPaperSize            = 0x0000001c,
    EnumFailure_Already_Finished = 0x0000001d,
    EnumFailure_Name_Too_Small   = 0x0000001e,
}

}


namespace QuabeVex.COBOL.Runtime.Common
{

	/// <summary>
	/// Consolidates the components that define a memory block in one structure.
	/// </summary>
	internal struct MemoryBlock
	{
	     internal byte[] memBytes;		// buffer holding the memory block
	     internal uint memLen;			// number of bytes in use
	     internal uint memBase;			// lowest address in the memory block
	     internal uint memEnd;			// one-past the highest address 
	}
}
