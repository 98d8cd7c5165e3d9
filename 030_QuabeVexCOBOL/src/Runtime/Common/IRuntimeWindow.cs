/*
 * Public contract for a character-mode screen. It clears, scrolls and beeps, accepts and displays
 * byte buffers, and reads and writes text and attributes at screen positions. It also fetches
 * single bytes with a timeout, manages mouse objects, shuts the console down, and exposes
 * properties for cursor, attributes, scroll region and screen size.
 */
using System;
using QuabeVex.COBOL.Runtime.Drawing;

namespace QuabeVex.COBOL.Runtime.Common
{
    [CLSCompliant(false)]
    public interface IRuntimeWindow
    {
        bool CanOptomizeClearScreen();

        void ClearScreen(byte attributeCharacter);

        int Accept(byte[] buf, int offset, int len, bool rawMode);

        int Display(byte[] buf, int bufOffset, int len);

        /// <summary>
        /// Each read and write method pairs an offset into the caller's buffer with a screen
        /// offset, a length and a position; only the write pair also takes an update flag.
        /// </summary>
        int ReadText(byte[] buf, int bufOffset, int offset, int len, int readpos);

        int ReadAttrs(byte[] buf, int bufOffset, int offset, int len, int readpos);

        int WriteText(byte[] buf, int bufOffset, int offset, int len, int writepos, bool update);

        int WriteAttrs(byte[] buf, int bufOffset, int offset, int len, int writepos, bool update);

        int GetByte(SaveArea svp, int timeout);

        int ScrollUp(int top, int bottom, int count);

        int ScrollDown(int top, int bottom, int count);

        /// <summary>
        /// StartMouse returns an IMouse, StopMouse takes no argument, and GetMouse finds a mouse by
        /// its integer handle.
        /// </summary>
        IMouse StartMouse();

        void StopMouse();

        IMouse GetMouse(int mousehandle);

        void Beep();

        void ShutdownConsole(bool processShutdownStarted);

        uint UserAttribute { get; set; }

        byte UserAttributeByte { get; set; }

        byte UserAttributeFlags { get; set; }

        byte[] SystemAttributes { get; set; }

        GenericSize ScreenSize { get; set; }

        GenericPoint CursorPosition { get; set; }

        bool CursorVisible { get; set; }

        bool KeyAvailable { get; }

        UInt16 ShiftState { get; }

        GenericRectangle ScrollRegion { get; set; }

        UInt16[] SystemCursors { get; set; }

        UInt16 CursorShape { get; set; }
    }
}
