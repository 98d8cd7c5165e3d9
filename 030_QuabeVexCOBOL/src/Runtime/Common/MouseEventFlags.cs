/*
 * Mouse event flag values; MouseMoved is zero, and Button3Pressed equals 1 | 2.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Common
{
    [Flags]
    public enum MouseEventFlags
    {
        MouseMoved = 0x0000,
        Button1Pressed = 0x0001,
        Button2Pressed = 0x0002,
        Button3Pressed = 0x0003,
    }
}
