/*
 * Mirrors IRuntimeWindow. It lists the interface's methods in the same order, Beep aside, then a
 * Get member for each property and a Set member for each writable one. KeyAvailable and ShiftState
 * therefore have only Get, and GetRedirectConsoleIO comes last. IRuntimeWindowViewer.PostViewer
 * takes one of these values with the return value and arguments.
 */
namespace QuabeVex.COBOL.Runtime
{
    enum RuntimeWindowMethod
    {
        CanOptomizeClearScreen,
        ClearScreen,
        Accept,
        Display,
        ReadText,
        ReadAttrs,
        WriteText,
        WriteAttrs,
        GetByte,
        ScrollUp,
        ScrollDown,
        StartMouse,
        StopMouse,
        GetMouse,
        ShutdownConsole,
        GetUserAttribute,
        SetUserAttribute,
        GetUserAttributeByte,
        SetUserAttributeByte,
        GetUserAttributeFlags,
        SetUserAttributeFlags,
        GetSystemAttributes,
        SetSystemAttributes,
        GetScreenSize,
        SetScreenSize,
        GetCursorPosition,
        SetCursorPosition,
        GetCursorVisible,
        SetCursorVisible,
        GetKeyAvailable,
        GetShiftState,
        GetScrollRegion,
        SetScrollRegion,
        GetSystemCursors,
        SetSystemCursors,
        GetCursorShape,
        SetCursorShape,
        GetRedirectConsoleIO
    }
}
