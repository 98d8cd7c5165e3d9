using System;
using System.IO;
using System.Text;

namespace QuabeVex.CTF.Viewer
{
    /// <summary>
    /// Reads big-endian (Comp X) values and, when given a file name, waits for a growing trace file
    /// to supply enough bytes instead of failing at end of stream.
    /// </summary>
    public class CTFBinaryReader: BinaryReader {
        private string _fileToWatch;

         public CTFBinaryReader(ref Stream s) : base(s) {}

        /// <summary>
        /// Create the binary reader with a reference to the CTF file to watch
        /// </summary>
        /// <param name="s">The stream attached to the tracefile</param>
        /// <param name="fileToWatch">The CTF file to watch</param>
        public CTFBinaryReader(Stream s, string fileToWatch) : base(s) {

            if (fileToWatch != null) {
                _fileToWatch = fileToWatch;
            }
        }

        /// <summary>
        /// Watch the CTF tracefile for changes if the required number of bytes
        /// for the current operation is not present yet
        /// </summary>
        private void WatchFileForBytes(int numberOfBytes) {

            if (_fileToWatch == null) {
                return;
            }
                long currentPosition = this.BaseStream.Position;
                long bytesRequired = currentPosition + numberOfBytes;

                if (this.BaseStream.Length < bytesRequired) {
                    // The watcher filters on the single file name, so changes to other files in
                    // the directory do not wake it.
                    FileSystemWatcher watcher = new FileSystemWatcher(Path.GetDirectoryName(_fileToWatch), Path.GetFileName(_fileToWatch));
                    do {
                        // Wait 60 seconds before throwing exception for this file watch.
                        // This will make sure that the TP has plenty of time to send data,
                        // even if the trace file was created in a heavilty contended environment.
                        if (watcher.WaitForChanged(WatcherChangeTypes.Changed, 60000).TimedOut) {
                            throw new EndOfStreamException("File watch timeout expired");
                        }
                    } while (this.BaseStream.Length < bytesRequired);
                }
        }

        public Int16 ReadCompX16() {
            byte[] dReadData = ReadBytesWithEOFException(sizeof(Int16));
            return CTFConverter.ToShort(dReadData);
        }

        public Int32 ReadCompX32() {
            byte[] dReadData = ReadBytesWithEOFException(sizeof(Int32));
            return CTFConverter.ToInt(dReadData);
        }

        public Int64 ReadCompX64() {
            byte[] dReadData = ReadBytesWithEOFException(sizeof(Int64));
            return CTFConverter.ToLong(dReadData);
        }

        /// <summary>
        /// Reads a string from the binary stream
        /// </summary>
        /// <param name="byteLength">The number of bytes to decode from the binary stream</param>
        /// <param name="enc">The types of encoding UFT8, ASCII etc...</param>
        /// <returns>a string decoded using the specified encoding</returns>
        public string ReadString(Int16 byteLength, Encoding enc){
            try {
                System.Diagnostics.Trace.Assert(enc != null, "Null encoding used for string conversion in Binary Reader");

                if (enc != null) {
                    byte[] dReadData = ReadBytesWithEOFException(byteLength);
                    return enc.GetString(dReadData);
                }
            } catch (Exception) { 
                throw; 
            }
            return null;
        }

        public override byte ReadByte() {
            WatchFileForBytes(sizeof(byte));
            return base.ReadByte();
        }

        public override byte[] ReadBytes(int count) {
            return ReadBytesWithEOFException(count);
        }

        /// <summary>
        /// Unlike BinaryReader.ReadBytes, a short read throws, so Comp X decoders always get the
        /// full width they expect.
        /// </summary>
        private byte[] ReadBytesWithEOFException(int byteLength) {
            byte[] b = null;
            try {
                WatchFileForBytes(byteLength);
                b = base.ReadBytes(byteLength);
                if (b.Length < byteLength) { throw new EndOfStreamException(); }
            } catch (Exception) { throw; }
            return b;
        }        
    }
}
