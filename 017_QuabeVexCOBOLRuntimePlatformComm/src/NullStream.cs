/*
 * A stream that discards every write and never has anything to read: reads return 0 bytes, length
 * and position are always 0, and seek, flush, close and set-length do nothing. The constructor
 * takes file-stream style path, mode, access and share arguments but ignores them all.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

internal class NullStream:System.IO.Stream {

    public NullStream(string path, FileMode mode, FileAccess access,FileShare share) : base()
    {
    }

    #region Methods

    public override bool CanRead
    {
	get { return true; }
    }

    public override bool CanWrite
    {
	get { return true; }
    }

    public override bool CanSeek
    {
	get { return true; }
    }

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
    }

    public override void Flush()
    {
    }

    /// <summary>
    /// Returning 0 reports end of stream at once, and the buffer is left untouched.
    /// </summary>
    public override int Read([In, Out] byte[] buffer, int offset, int count)
    {
	return 0;
    }

    public override void Write(Byte[] buffer, int offset, int count)
    {
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
	return 0L;
    }

    public override void SetLength(long length)
    {
    }
    #endregion
}
