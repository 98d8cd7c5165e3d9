/*
 * Thin wrappers over kernel32 and C runtime functions, plus helpers that turn native byte or
 * UTF-16 buffers into managed strings and prepare the process environment before native COBOL code
 * runs. The error callback stores and logs the message, then raises a native exception. Defining
 * TRACE keeps the Trace.WriteLine fallback in OnCobolError compiled in.
 */
#define TRACE

using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using QuabeVex.COBOL.Logger;

internal static class NativeHelpers
{
    /// <summary>
    /// The explicit terminator is needed because GetBytes adds none, and strcpy_s reads the source
    /// up to a zero byte.
    /// </summary>
    private static readonly byte[] NullValueText = Encoding.ASCII.GetBytes("NULL_VALUE\0");

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    private static extern unsafe HINSTANCE__* LoadLibraryA(sbyte* fileName);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    private static extern unsafe uint GetEnvironmentVariableA(sbyte* name, sbyte* buffer, uint size);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    private static extern unsafe void RaiseException(uint code, uint flags, uint argumentCount, ulong* arguments);

    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    private static extern unsafe ulong _msize(void* block);

    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    private static extern unsafe int strcpy_s(sbyte* destination, ulong size, sbyte* source);

    [DllImport("ucrtbase.dll", EntryPoint = "strchr", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    private static extern unsafe sbyte* FindChar(sbyte* text, int ch);

    internal static unsafe QuabeVex.COBOL.Garbelio.CI2M_directives* InitDirectives(QuabeVex.COBOL.Garbelio.CI2M_directives* a)
    {
        return a;
    }

    /// <summary>
    /// Writes a fixed value into the block's first byte and returns the same pointer, so the call
    /// can be used inline.
    /// </summary>
    internal static unsafe QuabeVex.COBOL.Garbelio.CI2F_copy_block* InitCopyBlock(QuabeVex.COBOL.Garbelio.CI2F_copy_block* a)
    {
        *(sbyte*)a = 48;
        return a;
    }

    internal static unsafe QuabeVex.COBOL.Garbelio.CI2A_anm_block* InitAnmBlock(QuabeVex.COBOL.Garbelio.CI2A_anm_block* a)
    {
        *(sbyte*)a = 44;
        return a;
    }

    internal static uint GetDefaultLevel()
    {
        return 3;
    }

    /// <summary>
    /// Forwards to the C runtime strchr, so the result points at the first match or is null;
    /// searching for 0 returns the terminator's address.
    /// </summary>
    internal static unsafe sbyte* strchr(sbyte* _String, int _Ch)
    {
        return FindChar(_String, _Ch);
    }

    internal static unsafe uint GetEnvironmentVariable(sbyte* lpName, sbyte* lpBuffer, uint nSize)
    {
        return GetEnvironmentVariableA(lpName, lpBuffer, nSize);
    }

    /// <summary>
    /// The destination size comes from _msize, so pText must be a block from the C runtime heap;
    /// the first argument is not read.
    /// </summary>
    internal static unsafe void CheckerQueryCallBack(QuabeVex.COBOL.CompilerUtil.wibble* a, sbyte* pText)
    {
        fixed (byte* nullValue = NullValueText)
        {
            strcpy_s(pText, _msize(pText), (sbyte*)nullValue);
        }
    }

    internal static unsafe int OnCobolError(sbyte* pszMessage)
    {
        // The message is stored on the factory and read back from it, so the logged text is
        // whatever the factory returns.
        QuabeVex.COBOL.CompilerUtil.CheckerFactory.SetLastCobolError(pszMessage);
        string message = QuabeVex.COBOL.CompilerUtil.CheckerFactory.GetLastCobolError();
        QuabeVex.COBOL.Logger.ILogger logger = QuabeVex.COBOL.CompilerUtil.CheckerFactory.GetLogger();
        if (logger != null)
        {
            object[] paramArray = new object[] { message };
            logger.LogError("COBOL ERROR PROCEDURE ENCOUNTERED - RAISING EXCEPTION. Message is: {0}", paramArray);
        }
        else
        {
            System.Diagnostics.Trace.WriteLine(message);
        }
        // Flags of 0 make the exception continuable, so the return below is reached only if a
        // handler resumes execution.
        RaiseException(0x7c, 0, 0, null);
        return 0;
    }

    /// <summary>
    /// len counts bytes, exactly that many are read, and no terminator is required.
    /// </summary>
    internal static unsafe string MakeString(sbyte* text, int len)
    {
        return new string(text, 0, len);
    }

    internal static unsafe string MakeUtf8String(sbyte* text, int len)
    {
        return new string(text, 0, len, Encoding.UTF8);
    }

    internal static string QuotePath(string cobol)
    {
        // Null and empty input are returned unchanged.
        if (string.IsNullOrEmpty(cobol))
        {
            return cobol;
        }

        // A path already starting with a quote, or one without spaces, is returned as is;
        // C:\Program Files\x becomes "C:\Program Files\x" with quotes.
        if (cobol[0] != '"' && cobol.IndexOf(' ') >= 0)
        {
            string quote = "\"";
            return quote + cobol + quote;
        }

        return cobol;
    }

    internal static unsafe HINSTANCE__* LoadNativeLibrary(string dllName)
    {
        // The ANSI copy is freed right after the call; LoadLibraryA returns null on failure.
        IntPtr name = Marshal.StringToHGlobalAnsi(dllName);
        HINSTANCE__* res = LoadLibraryA((sbyte*)name.ToPointer());
        Marshal.FreeHGlobal(name);
        return res;
    }

    internal static void SetupCobolEnvironment(string binPath)
    {
        string s;
        string path = Environment.GetEnvironmentVariable("PATH");
        if (!string.IsNullOrEmpty(path))
        {
            // The case-insensitive substring check keeps binPath from being prepended again on
            // repeated calls.
            if (path.IndexOf(binPath, StringComparison.OrdinalIgnoreCase) < 0)
            {
                path = binPath + ";" + path;
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
        else
        {
            Environment.SetEnvironmentVariable("PATH", binPath);
        }

        string installPath;
        // The last \BIN is cut off, so C:\COB\BIN gives C:\COB; without \BIN the whole path is
        // used.
        int binIndex = binPath.LastIndexOf("\\BIN", StringComparison.OrdinalIgnoreCase);
        if (binIndex >= 0)
        {
            installPath = binPath.Substring(0, binIndex);
        }
        else
        {
            installPath = binPath;
        }

        s = Environment.GetEnvironmentVariable("COBDIR");
        if (!string.IsNullOrEmpty(s))
        {
            if (s.IndexOf(installPath, StringComparison.OrdinalIgnoreCase) < 0)
            {
                s = installPath + ";" + s;
                Environment.SetEnvironmentVariable("COBDIR", s);
            }
        }
        else
        {
            Environment.SetEnvironmentVariable("COBDIR", installPath);
        }
    }

    /// <summary>
    /// len counts UTF-16 characters, not bytes.
    /// </summary>
    internal static unsafe string MakeWideString(char* text, int len)
    {
        return new string(text, 0, len);
    }
}
