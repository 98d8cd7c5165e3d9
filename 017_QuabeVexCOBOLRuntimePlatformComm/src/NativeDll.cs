using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

public sealed class NativeDll : IDisposable, IUnmanagedLibrary
{
    readonly object syncObject = new object();
    private SafeLibraryHandle m_hLibrary;
    private String m_fileName;
    private StringBuilder maxFilename;

    public NativeDll(string fileName)
    {
	m_fileName = fileName;

	// Holds the lock so the process-wide error mode is changed and then restored around this one
	// load.
	using (new SafeThreadLock(syncObject)) {

	    // disable "program not found" dialog box that windows pops up if DLL/EXE not found
	    uint previousErrorMode = NativeMethods.SetErrorMode(NativeMethods.SEM_NOOPENFILEERRORBOX | NativeMethods.SEM_FAILCRITICALERRORS);

	    // Passes false, so a failed load leaves an invalid handle for IsLoaded to report instead
	    // of throwing.
	    m_hLibrary = LoadLibrary(m_fileName, false);
	
	    // restore the old error mode that we disabled above
	    NativeMethods.SetErrorMode(previousErrorMode);
	}
    }

    public bool IsLoaded
    {
	get {
	    if (m_hLibrary.IsInvalid)
		return false;

	    if (m_hLibrary.IsClosed)
		return false;

	    return true;
	}
    }

    public IntPtr HLibrary
    {
	get { return (m_hLibrary.DangerousGetHandle()); }
    }

    private SafeLibraryHandle LoadLibrary(string fileName, bool throwException)
    {
	SafeLibraryHandle hLibrary;
	
	hLibrary = NativeMethods.LoadLibrary(fileName);
	
	if (hLibrary.IsInvalid & throwException)
		    Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
	
	return hLibrary;
    }

    public IntPtr GetProcAddress(string name)
    {
	// note: we do not have to dispose the pointer returned by GetProcAddress
	IntPtr p;

	p = NativeMethods.GetProcAddress(m_hLibrary, name);

	return p;
    }

    public string GetModuleFilename()
    {
	// The 2048-character result is computed once and then reused on later calls.
	if (maxFilename == null) {
	    maxFilename = new StringBuilder(2048);
	    NativeMethods.GetModuleFileName(m_hLibrary, maxFilename, 2048);
	}

	return (maxFilename.ToString());
    }

    /// <summary>
    /// The full file name of a module already loaded in the process, so the store key matches
    /// GetModuleFilename; a module not yet loaded keeps the name given.
    /// </summary>
    internal static string CheckLoadedModuleFilename(string filename)
    {
	IntPtr hModule = NativeMethods.GetModuleHandle(filename);
	if (hModule == IntPtr.Zero)
	    return filename;

	StringBuilder name = new StringBuilder(2048);
	NativeMethods.GetModuleFileName(hModule, name, 2048);
	return name.ToString();
    }

    internal static string GetProductBaseBin()
    {
	string rt = null;
	try {
	    rt = Environment.GetEnvironmentVariable("COBDIR");
	    // Only the first entry of a semicolon-separated COBDIR is returned; an unset variable or a
	    // security failure returns null.
	    if (rt != null)
		rt = rt.Split(';')[0];
	} catch (System.Security.SecurityException) {
	}

	return rt;
    }

    public void Dispose()
    {
	// Disposing twice is harmless because Close is skipped once the handle is closed.
	if (m_hLibrary.IsClosed == false)
	    m_hLibrary.Close();
    }
}
