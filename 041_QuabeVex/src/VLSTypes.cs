using System;
using System.Runtime.InteropServices;

#pragma warning disable

// The Sentinel RMS (lsapi) structures that the Admin Tool and the CES wrapper exchange with the
// licence library. Only the fields the callers read or set are laid out; strings are fixed inline
// buffers of one byte per character, as in the other VLS structures in LmTypes.cs.

/// <summary>
/// The components of this machine's identity that a lock code is made from. VLSinitMachineID
/// clears it, VLSgetMachineID / VLSgetMachineIDOld fill the selected components.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct VLSmachineID
{
    public UInt32 id_prom;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string ip_addr;
    public UInt32 disk_id;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string host_name;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string ethernet;
    public UInt32 nw_ipx;
    public UInt32 nw_serial;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string cpu_id;
}

/// <summary>
/// One feature as the licence server or the standalone store reports it. death_day is the expiry
/// in seconds since 1970.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct VLSFeatureInfo
{
    public Int32 structSz;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
    public string feature_name;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
    public string version;
    public Int32 num_licenses;
    public Int32 trial_days_count;
    public Int32 isCommuter;
    public Int32 death_day;
    public Int32 lic_from_free_pool;
    public Int32 lic_from_resv;
    public Int32 commuter_keys_left;
    public Int32 commuter_max_checkout_days;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 400)]
    public string vendor_info;
}

/// <summary>
/// One licence of a feature. vendor_info carries "release_version_product[_pre-auth fields]".
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct VLSlicenseInfo
{
    public Int32 structSz;
    public Int32 num_licenses;
    public Int32 trial_days_count;
    public Int32 isCommuter;
    public Int32 is_standalone;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string license_hash;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 400)]
    public string vendor_info;
}

/// <summary>
/// A licence commuted (checked out) to this machine; status 1 means its expiry is set.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct VLScommuterInfo
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
    public string feature_name;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
    public string feature_version;
    public Int32 num_of_licenses;
    public Int32 status;
    public Int32 death_day;
    public Int32 death_month;
    public Int32 death_year;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 400)]
    public string vendor_info;
}

/// <summary>
/// A client that holds a licence of a feature; end_time is a time_t.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct VLSClientInfo
{
    public Int32 structSz;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string user_name;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string host_name;
    public Int32 is_commuted;
    public nuint end_time;
}
