/*
 * Presents a Windows printer as a write-only Stream, so runtime code that writes to streams can
 * send raw bytes to a printer. The constructor opens a RAW document through RawPrinterUtils and
 * keeps the printer handle. Each Write passes its bytes straight to the spooler. Close ends the
 * document and releases the handle. Reading, seeking and length all throw.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// A write-only stream whose bytes go unchanged to the printer named by the path (the default
    /// printer when the path is empty), as one RAW document that Close ends.
    /// </summary>
    internal class RawPrinterStream : Stream
    {
        /// <summary>
        /// Nonzero from construction until Close, which sets it back to zero.
        /// </summary>
        private IntPtr hPrinter;

        public RawPrinterStream(RunUnit runUnit, string path, FileMode mode, FileAccess access, FileShare share)
        {
            // An empty path selects the default printer from PrinterSettings. The printer name
            // also serves as the document title.
            string printerName = string.IsNullOrEmpty(path) ? new PrinterSettings().PrinterName : path;
            hPrinter = RawPrinterUtils.StartRawDocument(printerName, printerName);
            // A failed open becomes a COBOL runtime error carrying the FileOpenFailed status.
            if (hPrinter == IntPtr.Zero)
                throw new COBOLRuntimeException(runUnit, (int)PrinterStatus.FileOpenFailed);
        }

        public override bool CanRead { get { return false; } }

        public override bool CanSeek { get { return false; } }

        /// <summary>
        /// Turns false after Close, because Close clears the handle.
        /// </summary>
        public override bool CanWrite { get { return hPrinter != IntPtr.Zero; } }

        public override long Length { get { throw new NotSupportedException(); } }

        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // With a zero offset, the buffer is passed as is, along with count. Otherwise, count
            // bytes are copied out first; for example, offset 4 and count 10 give a new 10-byte
            // array.
            byte[] bytes = buffer;
            if (offset != 0)
            {
                bytes = new byte[count];
                Buffer.BlockCopy(buffer, offset, bytes, 0, count);
            }
            // Throws unless the spooler accepted every byte.
            if (!RawPrinterUtils.WriteRaw(hPrinter, bytes, count))
                throw new IOException("Printer write failed");
        }

        /// <summary>
        /// Does nothing, because each Write has already gone to the spooler.
        /// </summary>
        public override void Flush()
        {
        }

        public override void Close()
        {
            // The guard makes repeated Close calls harmless: the document is ended only once.
            if (hPrinter != IntPtr.Zero)
            {
                RawPrinterUtils.EndRawDocument(hPrinter);
                hPrinter = IntPtr.Zero;
            }
            base.Close();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
    }
}
