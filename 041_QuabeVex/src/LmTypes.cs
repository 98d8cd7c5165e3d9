/*
 * Declares the managed shapes of structures and enums passed to native code, with string fields
 * marshalled as fixed-size inline character buffers and layouts fixed by StructLayout packing
 * where given. Field order, packing and each SizeConst set the byte offsets the native side sees,
 * so changing any of them moves every later field. Some structures nest others, so VLSservInfo64
 * carries a VLStimeTamperInfo64 and a VLSmachineID inline after its own fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

#pragma warning disable

/// <summary>
/// Without a StructLayout attribute the struct is laid out sequentially with default packing;
/// ChallengeData occupies 30 characters inline, and a longer string is truncated to fit along with
/// its terminating null.
/// </summary>
public struct CHALLENGE
{
    public UInt32 ulReserved;
    public UInt32 ulChallengedSecret;
    public UInt32 ulChallengeSize;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
    public string ChallengeData;
}


public struct CHALLENGERESPONSE
{
    public UInt32 ulResponseSize;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string ResponseData;
}

public struct LS_LIBVERSION
{
    public UInt32 ulInfoCode;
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

public enum VLS_ERR_FILE
{
    VLS_NULL,
    VLS_STDOUT,
    VLS_STDERR
}

public enum VLS_LOC_UPD_STAT
{
    VLS_LOCAL_UPD_ENABLE,
    VLS_LOCAL_UPD_DISABLE
}


/// <summary>
/// Pack = 1 places len directly after the 64-character buffer with no padding between them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct VLScustomEx
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string customEx;
    public int len;
}

public struct VLSdiscoverInfo
{
     public	short	protocol;
     public	short	isRedundant;
     public	int	num_clients;
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
     public	string	ip_address;
     public	int	num_units_available;//obsolete
     public	int	is_served;
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
     public	string	pool_name;
     public int reserved1;
     public int reserved2;
}

public struct VLSqueuePreference
{

  public	int    wait_time;
  public	int    hold_time;
  public	int    priority_numl;
  public	int    absPosition;
  public	int    grpPosition;
}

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
    public UInt32 lock_mask;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
    public string unused1;
    public int unused2;

    // hide it
    private int dummy;

    /// <summary>
    /// tmtmpr_info follows the private dummy field, so dropping that field would shift this field
    /// and machine_id four bytes earlier.
    /// </summary>
    public VLStimeTamperInfo64 tmtmpr_info;
    public VLSmachineID machine_id;

}


[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct VLStimeTamperInfo
{
      public int structSz;

      /// <summary>
      /// UIntPtr is four bytes in a 32-bit process and eight in a 64-bit one, so the offsets of the
      /// following fields and the total struct size depend on the process bitness.
      /// </summary>
      public UIntPtr lastTime;//size depends on platform
      public UIntPtr currTime;//size depends on platform
      public int grace_period;//in days
      public int percentViolationAllowed;
      public int numViolationForError;
      public int numViolationFound;
      public int percentViolationFound;
      public int clkSetBackTime;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct VLStimeTamperInfo64
{
    public int structSz;

    /// <summary>
    /// With Pack = 4 the offsets are structSz 0, dummy 4, lastTime 8; without dummy, lastTime would
    /// start at offset 4.
    /// </summary>
    private int dummy;
    public UIntPtr lastTime;//size depends on platform
    public UIntPtr currTime;//size depends on platform
    public int grace_period;//in days
    public int percentViolationAllowed;
    public int numViolationForError;
    public int numViolationFound;
    public int percentViolationFound;
    public int clkSetBackTime;
}

/// <summary>
/// Struct strings marshal as ANSI by default, one byte per character, and Pack = 1 adds no padding,
/// giving structSz at 0, feature_name at 4, version at 69 and cumulative_trial_days_count at 134.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct VLStrialUsageInfo
{
  public int	structSz;
  [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
  public string	feature_name;
  [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
  public string	version;	
  public int	cumulative_trial_days_count;
  public int	cumulative_trial_elapsed_hours;
  public int	cumulative_trial_execution_count;
  public int	cumulative_trial_calendar_period_left;
  public int	cumulative_trial_elapsed_period_left;
  public int	cumulative_trial_executions_left;
}
