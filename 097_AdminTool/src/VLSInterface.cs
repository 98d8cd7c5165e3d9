/*
 * Declares structs and enums that mirror native data so values can be marshaled to and from
 * unmanaged code; field order, types and fixed string sizes must match the native definitions.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591
/// <summary>
/// Pack = 1 removes padding, so len follows the 64-character buffer directly; the other structs
/// here use default packing.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct VLScustomEx
{
    /// <summary>
    /// ByValTStr embeds a fixed buffer inline; the marshaler truncates longer strings and keeps
    /// room for the terminator, leaving at most 63 characters.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string customEx;
    public int len;
}

public enum VLS_ERR_FILE
{
    /// <summary>
    /// Members take implicit values 0, 1, 2, which are what native code receives, so reordering
    /// changes their meaning.
    /// </summary>
    VLS_NULL,
    VLS_STDOUT,
    VLS_STDERR,
}

/// <summary>
/// Without StructLayout, a C# struct still defaults to sequential layout, so declaration order sets
/// the native field offsets.
/// </summary>
public struct VLSdiscoverInfo
{
    public short protocol;
    public short isRedundant;
    public int num_clients;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string ip_address;
    public int num_units_available;
    public int is_served;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
    public string pool_name;
    public int reserved1;
    public int reserved2;
}

public enum VLS_LOC_UPD_STAT
{
    VLS_LOCAL_UPD_ENABLE,
    VLS_LOCAL_UPD_DISABLE,
}

public struct CHALLENGERESPONSE
{
    public uint ulResponseSize;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string ResponseData;
}

public struct CHALLENGE
{
    public uint ulReserved;
    public uint ulChallengedSecret;
    public uint ulChallengeSize;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
    public string ChallengeData;
}

public struct LS_LIBVERSION
{
    public uint ulInfoCode;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szVersion;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szProtocol;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szPlatform;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szLocale;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szUnused2;
}
