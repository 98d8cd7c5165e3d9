using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The native C/C++ types that this mixed-mode assembly passes by pointer to and from check.dll,
// garbelio.dll and kernel32. The managed code only holds pointers to them, except where a field is
// named below.

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
public struct HINSTANCE__
{
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct _EXCEPTION_POINTERS
{
    public void* ExceptionRecord;
    public void* ContextRecord;
}

namespace QuabeVex.COBOL.Garbelio
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct CI2M_directives
    {
    }

    /// <summary>The first byte is the block's version, which NativeHelpers.InitCopyBlock sets.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct CI2F_copy_block
    {
    }

    /// <summary>The first byte is the block's version, which NativeHelpers.InitAnmBlock sets.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct CI2A_anm_block
    {
    }
}
