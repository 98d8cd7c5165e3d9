/*
 * Keyboard state bits that combine, for example Shift with Ctrl gives 5. Value 2 is unused, and
 * the left and right modifiers use bits 8 to 11.
 */
using System;

namespace QuabeVex.COBOL.Runtime.ScreenIO
{
    [Flags]
    internal enum StatusBits : int
    {
        NothingPressed = 0,

        ShiftPressed = 1,

        CtrlPressed = 4,

        AltPressed = 0x8, 

        ScrollLock = 0x10, 

        NumLock = 0x20,

        CapsLock = 0x40,

        InsState = 0x80,

        LeftCtrl = 0x100,

        LeftAlt = 0x200,

        RightCtrl = 0x400,

        RightAlt = 0x800
    }
}
