/*
 * Keeps a static registry of devices, each tied to a handler type or native device string, a TTY
 * flag and a DeviceId, and resolves a file name to the entry that matches it. Entries are
 * registered through Add, optionally after chaining SetSerialPortCheck onto the constructor.
 * FindDevice walks every entry and lets the last match win. Names of six characters or fewer first
 * lose a trailing colon and any directory part, then get an exact, case-insensitive comparison.
 * Longer names can only match entries set for prefix comparison.
 */
using System;
using System.Collections.Generic;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

public class DeviceMap
{
    public string name;
    public object prop;
    public DeviceId devid;
    public bool partCompare;
    DeviceType typeOfDevice;
    bool isTTY;
    bool checkSerialPort = false;
		
    /// <summary>
    /// Names longer than this skip exact matching entirely and are checked only against
    /// prefix-compare entries.
    /// </summary>
    const int MAX_DEVICENAME = 6;

    /// <summary>
    /// Shared by all instances and not locked here; registration order matters because FindDevice
    /// keeps the last matching entry.
    /// </summary>
    private static readonly List<DeviceMap> devMap = new List<DeviceMap>();
		
    public DeviceMap(string name, System.Type class4name, bool isTTY, DeviceId devid)
    {
	this.name = name;
	prop = class4name;
	typeOfDevice = DeviceType.streamDevice;
	this.isTTY = isTTY;
	this.devid = devid;
	this.partCompare = false;
    }

    public DeviceMap(string name, System.Type class4name, bool isTTY, DeviceId devid, bool partCompare)
    {
	this.name = name;
	prop = class4name;
	typeOfDevice = DeviceType.streamDevice;
	this.isTTY = isTTY;
	this.devid = devid;
	this.partCompare = partCompare;
    }

    public DeviceMap(string name, DeviceType type, string prop, bool isTTY, DeviceId devid)
    {
	this.name = name;
	this.prop = prop;
	typeOfDevice = type;
	this.isTTY = isTTY;
	this.devid = devid;
	this.partCompare = false;
    }

    public DeviceMap(string name, string nativeDevice, bool isTTY, DeviceId devid, DeviceType type)
    {
	this.name = name;
	prop = nativeDevice;
	typeOfDevice = type;
	this.isTTY = isTTY;
	this.devid = devid;
	this.partCompare = false;
    }
		
    public DeviceMap(string name, string nativeDevice, bool isTTY, DeviceId devid, DeviceType type, bool partCompare)
    {
	this.name = name;
	prop = nativeDevice;
	typeOfDevice = type;
	this.isTTY = isTTY;
	this.devid = devid;
	this.partCompare = partCompare;
    }

    /// <summary>
    /// Returns the same instance so the call can be chained onto a constructor before Add.
    /// </summary>
    public DeviceMap SetSerialPortCheck()
    {
        checkSerialPort = true;
	return this;
    }

    internal static void Add(DeviceMap device) 
    {
	devMap.Add(device);
    }

    internal DeviceType type {
	get { return typeOfDevice;  }
    }
		
    /// <summary>
    /// With partCompare only the first name.Length characters are compared, ignoring case, so an
    /// entry named "COM" matches "COM1". If serial checking is on and prop is a type the platform
    /// treats as a serial port handler, platform.IsComPort gives the final answer. Without
    /// partCompare the whole name must match, ignoring case.
    /// </summary>
    private bool IsDevice(IPlatformDevice platform, string deviceName)
    {
	if (partCompare) {
	    if (String.Compare(name, 0, deviceName, 0, name.Length, true) == 0) {
                    if (!checkSerialPort)
                        return true;
                    if (!platform.IsSerialPortDeviceHandler(prop as Type))
                        return true;
                    return platform.IsComPort(deviceName);
            }
	} else if (String.Compare(name, deviceName, true) == 0) {
	    return true;
	}
	return false;
    }

    internal bool IsTTY {
	get { return isTTY; }
    }
		
    internal static bool IsValidDevice(IPlatformDevice platform, string filename)
    {
	return FindDevice(platform, filename) != null;
    }

    /// <summary>
    /// Compare the end of string against a list of valid device names
    /// </summary>
    internal static DeviceMap FindDevice(IPlatformDevice platform, string filename)
    {
	DeviceMap found = null;
	string strippedDevice = null;

	if (filename.Length <= MAX_DEVICENAME) {
	    // The Length check keeps an empty name from being indexed; for example "LPT1:" becomes
	    // "LPT1" here.
	    if (filename.Length > 0 && filename.LastIndexOf(':') == filename.Length - 1) {
		strippedDevice = new string(filename.ToCharArray(), 0, filename.Length - 1);
	    } else {
		strippedDevice = filename;
	    }
	
	    // Path.GetFileName drops any directory part, so "dir/PRN" is compared as "PRN"; if it
	    // throws ArgumentException the name is kept as it was.
	    if (!strippedDevice.StartsWith(":")) {
	        try {
	            strippedDevice = System.IO.Path.GetFileName(strippedDevice);
	        } catch (ArgumentException) {}
	    }

	    foreach (DeviceMap device in devMap) {
	        bool match;
	        if (device.partCompare) {
	            // Prefix entries see the unstripped filename, which is harmless because only their
	            // leading characters are compared.
	            match = device.IsDevice(platform, filename);
	        } else {
	            match = device.IsDevice(platform, strippedDevice);
	        }
	        // There is no break, so a later matching entry replaces an earlier one.
	        if (match) {
	            found = device;
	        }
	    }
	} else {
	    foreach (DeviceMap device in devMap) {
	        if (device.partCompare) {
	            if (device.IsDevice(platform, filename)) {
	                found = device;
	    	    }
	        }
	    }
        }

	return found;
    }
		
}
