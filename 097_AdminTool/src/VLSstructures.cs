/*
 * Mirrors native C structures so unmanaged calls can fill or read them through marshalling.
 * Sequential layout keeps the field order, the Pack values fix alignment, and ByValTStr fields are
 * inline fixed-size character buffers. The 64 variants add padding ints so that pointer-sized
 * fields fall on 8-byte boundaries.
 */
using System;
using System.Runtime.InteropServices; 

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct VLSservInfo64
{
    public int structSz;
    public int major_no;
    public int minor_no;
    public int revision_no;
    public int build_no;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 35)]
    public string locale;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
    public string vendor_info;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
    public string platform;
    public uint lock_mask;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
    public string unused1;
    public int unused2;
    /// <summary>
    /// With the default ANSI character set, the fields above take 156 bytes, so this int moves
    /// tmtmpr_info to offset 160, a multiple of 8.
    /// </summary>
    int dummy; /* for 64-bit compatibity */
    public VLStimeTamperInfo64 tmtmpr_info;
    public VLSmachineID machine_id;
    
};
/// <summary>
/// Pack = 1 adds no padding, so version starts at offset 69 and the counters start at 134, for 158
/// bytes in total.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct VLStrialUsageInfo
{
    public int structSz;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
    public string feature_name;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
    public string version;
    public int cumulative_trial_days_count;
    public int cumulative_trial_elapsed_hours;
    public int cumulative_trial_execution_count;
    public int cumulative_trial_calendar_period_left;
    public int cumulative_trial_elapsed_period_left;
    public int cumulative_trial_executions_left;
};
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct VLStimeTamperInfo
{
    public int structSz;
    /// <summary>
    /// Here lastTime directly follows structSz at offset 4, because Pack = 4 adds no padding.
    /// </summary>
    public UIntPtr lastTime; /* 32-bit on 32-bit systems, 64-bit on 64-bit system */
    public UIntPtr currTime;
    public int grace_period;
    public int percentViolationAllowed;
    public int numViolationForError;
    public int numViolationFound;
    public int percentViolationFound;
    public int clkSetBackTime;
};
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct VLStimeTamperInfo64
{
    public int structSz;
    /// <summary>
    /// Pushes lastTime from offset 4 to offset 8, so it is 8-byte aligned under Pack = 4.
    /// </summary>
    int dummy; /* for 64-bit compatibity */
    public UIntPtr lastTime; /* 32-bit on 32-bit systems, 64-bit on 64-bit system */
    public UIntPtr currTime;
    public int grace_period;
    public int percentViolationAllowed;
    public int numViolationForError;
    public int numViolationFound;
    public int percentViolationFound;
    public int clkSetBackTime;
};
/// <summary>
/// Has no StructLayout attribute, but C# structs are sequential by default, and these five ints
/// need no padding.
/// </summary>
public struct VLSqueuePreference
{
    public int wait_time;
    public int hold_time;
    public int priority_numl;
    public int absPosition;
    public int grpPosition;
};
