/*
 * A stream over a child process, started from a pipe path whose first character sets the
 * direction. '>' writes to the process's standard input, '<' reads its standard output, and '|'
 * does both. The rest of the path, minus leading spaces, is split at its first space into program
 * name and arguments, and the process starts without the shell. Bytes are converted to and from
 * text with the current code page. Close closes the redirected streams and waits for the process
 * to exit, and seeking is not supported.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

/// <summary>
/// Summary description for PipeStream.
/// </summary>
internal class PipeStream:System.IO.Stream {
    private System.IO.FileMode mode;
    private System.IO.FileAccess access;
    private System.IO.FileShare share;
    private bool canRead;
    private bool canWrite;
    private Process pipeProcess;
    /// <summary>
    /// Until the constructor replaces them these are the console's writer and reader, so Flush on a
    /// read-only pipe flushes the console writer.
    /// </summary>
    private TextWriter Out = System.Console.Out;
    private TextReader In = System.Console.In;

    public PipeStream(string path, FileMode mode, FileAccess access,FileShare share) : base()
    {
	this.mode = mode;
	this.access = access;
	this.share = share;

	// An empty path throws IndexOutOfRangeException here.
	if (path[0] == '>') {
	    // '>' rejects read-only access and '<' rejects write-only access; ReadWrite is accepted
	    // for both.
	    if (access.CompareTo(FileAccess.Read) == 0)
		throw new FileNotFoundException("Unable to open " + path + " for read access");

	    canWrite = true;
	} else if (path[0] == '<') {
	    if (access.CompareTo(FileAccess.Write) == 0)
		throw new FileNotFoundException("Unable to open " + path + " for write access");

	    canRead = true;
	} else if (path[0] == '|') {
	    canRead = true;
	    canWrite = true;
	} else {
	    throw(new FileNotFoundException("Sorry unknown pipe device (" + path + ")"));
	}

	// For example "< sort -r data.txt" gives the program "sort" with arguments "-r data.txt"; with
	// no space the arguments stay null.
	string cmdName = path.Substring(1).TrimStart();
	string cmdArgs = null;

	int p = cmdName.IndexOf(' ');
	if (p != -1) {
	    cmdArgs = cmdName.Substring(1+p);
	    cmdName = cmdName.Substring(0, p);
	}

	ProcessStartInfo pi = new ProcessStartInfo();
	pi.UseShellExecute = false;
	pi.FileName = cmdName;
	pi.Arguments = cmdArgs;
	if (canRead) {
	    pi.RedirectStandardOutput = true;
	}
	if (canWrite) {
	    pi.RedirectStandardInput = true;
	}
	pipeProcess = new Process();
	pipeProcess.StartInfo = pi;
	pipeProcess.Start();

	if (canWrite) {
	    Out = new StreamWriter(pipeProcess.StandardInput.BaseStream, CodePage.GetCurrent());
	}
	if (canRead) {
	    In = new StreamReader(pipeProcess.StandardOutput.BaseStream, CodePage.GetCurrent(), false);
	}
    }

    #region Methods

    public override bool CanRead
    {
	get { return canRead; }
    }

    public override bool CanWrite
    {
	get { return canWrite; }
    }

    public override bool CanSeek
    {
	get { return false; }
    }

    public override long Length
    {
	get { return 0; }
    }

    public override long Position
    {
	get { return 0; }
	set {}
    }

    public override void Close()
    {
	if (canRead) {
	    In.Close();
	}
	if (canWrite) {
	    Out.Close();
	}
	pipeProcess.WaitForExit();
    }

    public override void Flush()
    {
	Out.Flush();
    }

    /// <summary>
    /// Reads one character at a time from the process output and stores only the first byte of its
    /// code-page encoding. It returns fewer than count bytes only when the output ends.
    /// </summary>
    public override int Read([In, Out] Byte[] buffer, Int32 offset, Int32 count)
    {
	if (buffer == null) {
	    throw new ArgumentNullException("buffer");
	}

	char[] c = new char[1];

        for (int i = 0; i < count; i++) {
		int next = In.Read();
		c[0] = (char)(next);
		if (next != -1) {
        		byte[] b = CodePage.GetCurrent().GetBytes(c);
			buffer[offset + i] = b[0];
		} else {
			return i;
		}
	}
	return count;
    }

    public override void Write(Byte[] buffer, Int32 offset, Int32 count)
    {
	if (buffer == null) {
	    throw new ArgumentNullException("buffer");
	}

	// The byte range is decoded as one string with the current code page and written out; it may
	// stay buffered until Flush or Close.
	Out.Write(CodePage.GetCurrent().GetString(buffer, offset, count));
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
	return 0L;
    }

    public override void SetLength(long length)
    {}
    #endregion
}
