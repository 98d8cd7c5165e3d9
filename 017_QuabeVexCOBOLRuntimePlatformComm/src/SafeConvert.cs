/*
 * Conversion helpers that take boxed values: the integer ones pass straight to System.Convert,
 * while ToByte adds handling for sbyte and Reference inputs. DynamicMethodDelegateFactory calls
 * these when it converts arguments.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

/// <summary>
/// Utility class to convert data types when these differ between platforms.
/// </summary>
public class SafeConvert
{
    public static int ToInt32(object obj)
    {
	return Convert.ToInt32(obj);
    }

    public static long ToInt64(object obj)
    {
	return Convert.ToInt64(obj);
    }

    [CLSCompliant(false)]
    public static uint ToUInt32(object obj)
    {
	return Convert.ToUInt32(obj);
    }

    [CLSCompliant(false)]
    public static ulong ToUInt64(object obj)
    {
	return Convert.ToUInt64(obj);
    }

    [CLSCompliant(false)]
    public static byte ToByte(object parm)
    {
	// An sbyte is reinterpreted rather than range-checked, so -1 becomes 255, where Convert.ToByte
	// would throw.
	if (parm is sbyte)
	    return (byte)(sbyte)parm;

	// A Reference gives element 0 of its byte array, or 0 when it has no array.
	if (parm is Reference) {
		Reference item = (parm as Reference);
		if (item.Bytes == null)
			return 0;

		return item.Bytes[0];
	}

	return Convert.ToByte(parm);
    }
}
