/*
 * Connects the runtime's screen interface to the .NET console. A RuntimeWindow chooses a physical
 * console implementation based on whether output is redirected, wraps it in a VirtualScreen, and
 * forwards most text, attribute, scroll and input requests to that virtual screen. Cursor
 * visibility and shape go directly to System.Console, or into private fields when output is
 * redirected. ConsoleKeyMappings turns a ConsoleKeyInfo into one or two integer key codes. These
 * come either from the encoded bytes of a printable character or from a per-key table with normal,
 * shift, ctrl and alt columns, which a static constructor also copies into XML-attributed records.
 */
#pragma warning disable 1591

using System;
using System.Text;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Drawing;

using SWC = System.Console;

namespace QuabeVex.COBOL.Runtime.ScreenIO
{
    /// <summary>
    /// Marked non-CLS-compliant because its public members expose unsigned types such as UInt16 and
    /// UInt32, which are outside the Common Language Specification.
    /// </summary>
    [CLSCompliant(false)]
    public class RuntimeWindow : IRuntimeWindow
    {
        /// <summary>
        /// Physical console picked once in the constructor; it is used directly only for beeps,
        /// reading the caret, moving the caret, and resizing. Everything else goes through the
        /// virtual screen.
        /// </summary>
        IPhysicalScreen consoleWindow;
        /// <summary>
        /// Virtual screen that owns the text buffer and attributes and receives most calls; it is
        /// built around consoleWindow.
        /// </summary>
        VirtualScreen screen;
        /// <summary>
        /// Fixed at construction, so a redirection that starts later is not noticed; it decides
        /// where cursor state is stored and whether the physical caret is moved.
        /// </summary>
        bool isConsoleRedirected;
        /// <summary>
        /// Visibility reported on Windows when output is redirected; it starts true, so a read
        /// before any set reports a visible cursor.
        /// </summary>
        bool redirectCursorVisible = true;
        /// <summary>
        /// Cursor shape kept when output is redirected; it is 0 until the first set.
        /// </summary>
        UInt16 redirectCursorShape;

        /// <summary>
        /// The run unit supplies the starting window size and is passed on to the virtual screen.
        /// </summary>
        public RuntimeWindow(QuabeVex.COBOL.Runtime.Common.RunUnit runUnit)
        {
            GenericSize screenSize = runUnit.GetDefaultWindowSize();

            // Checked once here; both the physical window type and the cursor properties below
            // depend on this flag.
            isConsoleRedirected = RuntimePlatform.IsConsoleOutputRedirected();

            if (isConsoleRedirected)
            {
                consoleWindow = new RedirectedOutputConsoleWindow(screenSize.Width, screenSize.Height);
            }
            else
            {
                consoleWindow = new FullConsoleWindow(screenSize.Width, screenSize.Height);
            }
            // Built last because the virtual screen takes the already chosen physical window as
            // its output.
            screen = new VirtualScreen(consoleWindow, runUnit);
        }

        /// <summary>
        /// Returns true whatever the redirect state or platform.
        /// </summary>
        public bool CanOptomizeClearScreen()
        {
            return true;
        }

        public void ClearScreen(byte attributeCharacter)
        {
            screen.ClearScreen(attributeCharacter);
        }

        /// <summary>
        /// rawMode is passed through unchanged; the return value is whatever the virtual screen's
        /// Read returns.
        /// </summary>
        public int Accept(byte[] buf, Int32 offset, Int32 len, bool rawMode)
        {
            return screen.Read(buf, offset, len, rawMode);
        }

        public int Display(byte[] buf, Int32 bufOffset, Int32 len)
        {
            return screen.Write(buf, bufOffset, len);
        }

        /// <summary>
        /// Copies from the virtual screen's text buffer, not from the physical console.
        /// </summary>
        public Int32 ReadText(byte[] buf, Int32 bufOffset, Int32 offset, Int32 len, Int32 readpos)
        {
            return screen.ReadText(buf, bufOffset, offset, len, readpos);
        }

        public Int32 ReadAttrs(byte[] buf, Int32 bufOffset, Int32 offset, Int32 len, Int32 readpos)
        {
            return screen.ReadAttrs(buf, bufOffset, offset, len, readpos);
        }

        /// <summary>
        /// Writes bytes straight into the virtual screen's Text buffer. The source index is
        /// bufOffset + offset + i and the target is writepos + i. For example, bufOffset 10, offset
        /// 2, writepos 80 and len 3 copy buf[12..14] into Text[80..82]. Ranges are not checked
        /// here, so the caller must keep both within bounds.
        /// </summary>
        public Int32 WriteText(byte[] buf, Int32 bufOffset, Int32 offset, Int32 len, Int32 writepos, bool update)
        {
            for (Int32 i = 0; i < len; i++)
            {
                screen.Text[writepos + i] = buf[bufOffset + offset + i];
            }
            // Only with update set is the written span pushed to the display; otherwise the change
            // stays in the buffer until a later update covers it.
            if (update)
            {
                screen.Update(writepos, len);
            }
            // Always 0, whatever was written.
            return 0;
        }

        /// <summary>
        /// The virtual screen does the attribute copy and receives the update flag itself, and its
        /// result is returned unchanged.
        /// </summary>
        public Int32 WriteAttrs(byte[] buf, Int32 bufOffset, Int32 offset, Int32 len, Int32 writepos, bool update)
        {
            Int32 ret;
            ret = screen.WriteAttrs(buf, bufOffset, offset, len, writepos, update);
            // After the copy, the same writepos and len range is refreshed when update is set,
            // matching WriteText.
            if (update)
            {
                screen.Update(writepos, len);
            }
            return ret;
        }

        /// <summary>
        /// The save area and timeout go straight to the virtual screen, which decides how long to
        /// wait.
        /// </summary>
        public Int32 GetByte(SaveArea svp, Int32 timeout)
        {
            return screen.GetByte(svp, timeout);
        }

        /// <summary>
        /// Scrolling works on the virtual screen's rows between top and bottom; the count and the
        /// return value pass through unchanged.
        /// </summary>
        public Int32 ScrollUp(Int32 top, Int32 bottom, Int32 count)
        {
            return screen.ScrollUp(top, bottom, count);
        }

        public Int32 ScrollDown(Int32 top, Int32 bottom, Int32 count)
        {
            return screen.ScrollDown(top, bottom, count);
        }

        /// <summary>
        /// No mouse is supported: StartMouse and GetMouse return null, so callers must check for
        /// null before using the result.
        /// </summary>
        public IMouse StartMouse()
        {
            return null;
        }

        /// <summary>
        /// Does nothing, because no mouse is ever started.
        /// </summary>
        public void StopMouse()
        {
        }

        public IMouse GetMouse(Int32 mousehandle)
        {
            return null;
        }

        /// <summary>
        /// Goes to the physical console directly and bypasses the virtual screen.
        /// </summary>
        public void Beep()
        {
            consoleWindow.BeepConsole();
        }

        /// <summary>
        /// processExitStarted is handed to the virtual screen so it can tell a shutdown during
        /// process exit from an ordinary one.
        /// </summary>
        public void ShutdownConsole(bool processExitStarted)
        {
            screen.Shutdown(processExitStarted);
        }

        /// <summary>
        /// This and the attribute properties below keep no state here; each get and set reads or
        /// writes the virtual screen.
        /// </summary>
        public UInt32 UserAttribute
        {
            get { return screen.UserAttribute; }
            set { screen.UserAttribute = value; }
        }

        public Byte UserAttributeByte
        {
            get { return screen.UserAttributeByte; }
            set { screen.UserAttributeByte = value; }
        }

        public Byte UserAttributeFlags
        {
            get { return screen.UserAttributeFlags; }
            set { screen.UserAttributeFlags = value; }
        }

        /// <summary>
        /// The array reference is passed through as is, so a caller that changes the returned array
        /// changes the virtual screen's array too.
        /// </summary>
        public Byte[] SystemAttributes
        {
            get { return screen.SystemAttributes; }
            set { screen.SystemAttributes = value; }
        }

        /// <summary>
        /// The getter reports the virtual screen's size, which may differ from what the physical
        /// console actually shows.
        /// </summary>
        public GenericSize ScreenSize
        {
            get { return screen.ScreenSize; }
            set
            {
                // The virtual screen is resized first, then the physical console.
                screen.ScreenSize = value;
                // Resize takes height before width, the reverse of GenericSize's Width and Height
                // order.
                consoleWindow.Resize(value.Height, value.Width);
            }
        }

        /// <summary>
        /// Reads the caret from the physical window even when output is redirected, while the
        /// setter always moves the virtual screen's caret.
        /// </summary>
        public GenericPoint CursorPosition
        {
            get
            {
                return consoleWindow.GetCaret();
            }
            set
            {
                screen.SetCaret(value);
                // With redirected output only the virtual screen's caret moves; the physical
                // window is not asked to move its caret.
                if (!isConsoleRedirected)
                {
                    consoleWindow.SetCaret(value);
                }
            }
        }

        /// <summary>
        /// Only Windows reports real visibility: the system console when output is not redirected,
        /// the stored field when it is.
        /// </summary>
        public bool CursorVisible
        {
            get
            {
                if (RuntimePlatform.IsWindows)
                {
                    if (!isConsoleRedirected)
                    {
                        return SWC.CursorVisible;
                    }
                    else
                    {
                        return redirectCursorVisible;
                    }
                }
                else
                {
                    // On other platforms the getter always reports true, even after a set of
                    // false.
                    return true;
                }
            }
            // The setter has no platform check: without redirection it always writes
            // System.Console.CursorVisible.
            set
            {
                if (isConsoleRedirected)
                {
                    redirectCursorVisible = value;
                }
                else
                {
                    SWC.CursorVisible = value;
                }
            }
        }

        /// <summary>
        /// Reads System.Console directly, neither through the virtual screen nor with a check of
        /// isConsoleRedirected.
        /// </summary>
        public bool KeyAvailable { get { return SWC.KeyAvailable; } }

        /// <summary>
        /// Read-only; the shift state comes from the virtual screen.
        /// </summary>
        public UInt16 ShiftState
        {
            get { return screen.ShiftState; }
        }

        /// <summary>
        /// The scroll region is stored by the virtual screen; this property only passes it through.
        /// </summary>
        public GenericRectangle ScrollRegion
        {
            get
            {
                return screen.ScrollRegion;
            }
            set
            {
                screen.ScrollRegion = value;
            }
        }

        /// <summary>
        /// Like SystemAttributes, the cursor array reference is shared with the virtual screen, not
        /// copied.
        /// </summary>
        public UInt16[] SystemCursors
        {
            get
            {
                return screen.SystemCursors;
            }

            set
            {
                screen.SystemCursors = value;
            }

        }

        public UInt16 CursorShape
        {
            get
            {
                // The cursor size is read from the system console on every platform unless output
                // is redirected, but the setter only changes it on Windows, elsewhere a set is ignored.
                if (isConsoleRedirected)
                {
                    return redirectCursorShape;
                }
                // System.Console reports the size as an int, which is narrowed to UInt16 here.
                return (ushort)SWC.CursorSize;
            }

            set
            {
                if (isConsoleRedirected)
                {
                    redirectCursorShape = value;
                }
                else if (RuntimePlatform.IsWindows)
                {
                    // System.Console.CursorSize accepts 1 to 100 and throws
                    // ArgumentOutOfRangeException for other values, so an out-of-range shape fails
                    // here on Windows.
                    SWC.CursorSize = value;
                }
            }
        }
    }

    /// <summary>
    /// Turns console key events into the runtime's integer key codes through a static table indexed
    /// by ConsoleKey value.
    /// </summary>
    public class ConsoleKeyMappings
    {
        /// <summary>
        /// XML form of one table row: the key number and its ConsoleKey name as attributes, and
        /// each modifier column as a hex string element.
        /// </summary>
        [CLSCompliant(false)]
        [System.Xml.Serialization.XmlRoot("keyMap")]
        public struct xmlKeyMap
        {
            [System.Xml.Serialization.XmlAttribute("keyCode")]
            public UInt16 keyCode;
            [System.Xml.Serialization.XmlAttribute("keyCodeName")]
            public string keyCodeName;
            [System.Xml.Serialization.XmlElement("normalScancode")]
            public string normal;
            [System.Xml.Serialization.XmlElement("shiftScancode")]
            public string shift;
            [System.Xml.Serialization.XmlElement("ctrlScancode")]
            public string ctrl;
            [System.Xml.Serialization.XmlElement("altScancode")]
            public string alt;

            /// <summary>
            /// Built from one KeyTable row. For index 13 the name is "Enter" and the normal column
            /// 0x0D1C becomes "0xD1C".
            /// </summary>
            public xmlKeyMap(UInt16 keyCode, KeyMap keymap)
            {
                this.keyCode = keyCode;
                // For numbers with no ConsoleKey member, Enum.ToString returns the digits, so
                // index 0 is named "0".
                keyCodeName = ((ConsoleKey)keyCode).ToString();
                // The "X" format uses uppercase and no padding, so a leading zero is dropped:
                // 0x080e becomes "0x80E".
                normal = string.Format("0x{0:X}", keymap.normal);
                shift = string.Format("0x{0:X}", keymap.shift);
                ctrl = string.Format("0x{0:X}", keymap.ctrl);
                alt = string.Format("0x{0:X}", keymap.alt);
            }
        }

        /// <summary>
        /// Filled only by the static constructor, with one record per KeyTable row in index order.
        /// </summary>
        [System.Xml.Serialization.XmlArray(ElementName = "KeyMap")]
        static readonly System.Collections.Generic.List<xmlKeyMap> xKeyMap = new System.Collections.Generic.List<xmlKeyMap>();

        /// <summary>
        /// One table row: the code to return with no modifier, with Shift or Caps Lock, with
        /// Control, and with Alt.
        /// </summary>
        [CLSCompliant(false)]
        public struct KeyMap
        {
            public KeyMap(UInt16 n, UInt16 s, UInt16 c, UInt16 a)
            {
                normal = n;
                shift = s;
                ctrl = c;
                alt = a;
            }

            public UInt16 normal;
            public UInt16 shift;
            public UInt16 ctrl;
            public UInt16 alt;
        }

        /// <summary>
        /// Row i belongs to ConsoleKey value i, and Convert reads it as KeyTable[(int)key.Key]. A
        /// row of zeros makes that key return a code of 0.
        /// </summary>
        static readonly KeyMap[] KeyTable = {
            // 0-7 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            // 8 - Backspace
            new KeyMap(0x080e, 0x080e, 0x7F0e, 0x0e),
            // 9 - Tab
            new KeyMap(0x090F, 0x000F, 0, 0),
            // 10-11 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), 
            // 12 - Clear
            new KeyMap(0x4C, 0x004c, 0x004C, 0),
            // 13 - Enter - 00=extended odd minor
            new KeyMap(0x0D1C, 0x0D1C, 0x0A1C, 0xD000),
            // 14-15 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            // 16 - Shift unused
            new KeyMap(0,0,0,0),
            // 17 - Control unused
            new KeyMap(0,0,0,0),
            // 18 - Alt unused
            new KeyMap(0,0,0,0),
            //19 - Pause unused
            new KeyMap(0,0,0,0),
            //20 - Capslock unused
            new KeyMap(0,0,0,0),
            //21-26 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            // 27 - Esc
            new KeyMap(0x1b01, 0x1b01, 0x1b01, 0),
            // 28-31 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            // 32 - Space
            new KeyMap(8249, 8249, 8249, 8249),
            // Minor ext 0 is enhanced on free keys
            // 33 - Page Up MINOR EXT
            new KeyMap(73, 73, 132, 153),
            // 34 - Page down MINOR EXT
            new KeyMap(81, 81, 118, 161),
            // 35 - End MINOR EXT
            new KeyMap(79, 79, 117, 159),
            // 36 - Home MINOR EXT
            new KeyMap(71, 71, 119, 151),
            // 37 - Left MINOR EXT
            new KeyMap(75, 75, 115, 155),
            // 38 - Up MINOR EXT
            new KeyMap(72, 72, 141, 152),
            // 39 - Right MINOR EXT
            new KeyMap(77, 77, 116, 157),
            //40 - Down MINOR EXT
            new KeyMap(80, 80, 145, 160),
            // 41-43 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            // 44 - Print Screen 
            new KeyMap(0,0,0,0),
            // 45 - Insert MINOR EXT 0 enhanced
            new KeyMap(82, 48, 146, 162),
            // 46 - Delete MINOR EXT 0 enhanced
            new KeyMap(83, 83, 147, 163),
            // 47 - Help
            new KeyMap(0,0,0,0),
            //48 - 0
            new KeyMap(12299, 10507, 0xb, 129),
            //49 - 1
            new KeyMap(12546, 8450, 2, 120),
            //50 - 2
            new KeyMap(12803, 8707, 3, 121 ),
            //51 - 3
            new KeyMap(13060, 39940, 4, 122),
            //52 - 4
            new KeyMap(13317, 9221, 5, 123),
            //53 - 5
            new KeyMap(13574, 9478, 6, 124),
            //54 - 6
            new KeyMap(13831, 24071, 0x1E, 125),
            //55 - 7
            new KeyMap(14088, 9736, 8, 126),
            //56 - 8
            new KeyMap(14345, 10761, 9, 127),
            //57 - 9
            new KeyMap(14602, 10250, 0xa, 128),
            // 58-64 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), 
            // 65 A
            new KeyMap(24862, 16670, 286, 30),
            // 66 - B
            new KeyMap(25136, 16944, 560, 48),
            // 67 C
            new KeyMap(25390, 17198, 814, 46),
            // 68 D
            new KeyMap(25632, 17440, 1056, 32),
            // 69 E
            new KeyMap(25874, 17682, 1298, 18),
            // 70 F
            new KeyMap(26145, 17953, 1569, 33),
            // 71-76 alpha
            new KeyMap(26402, 18210, 1826, 34), new KeyMap(26659, 18467, 2083, 35),
            new KeyMap(26903, 18711, 2327, 23), new KeyMap(27172, 18980, 2596, 36),
            new KeyMap(27429, 19237, 2853, 37), new KeyMap(27686, 19494, 3110, 38),
            // 77 - M
            new KeyMap(27954, 19762, 3378, 50),
            // 78 - N
            new KeyMap(28209, 20017, 3633, 49),
            // 79 - O
            new KeyMap(28440, 20248, 3864, 24),
            // 80 - P
            new KeyMap(28697, 20505, 4121, 25),
            // 81 - Q
            new KeyMap(28944, 20752, 4368, 16),
            // 82 - R
            new KeyMap(29203, 21011, 4627, 19),
            // 83 - S
            new KeyMap(29471, 21279, 4895, 31),
            // 84 - T
            new KeyMap(29716, 21524, 5140, 20),
            // 85 - U
            new KeyMap(29974, 21782, 5398, 22),
            //86 - V
            new KeyMap(30255, 22063, 5679, 47),
            //87 - W
            new KeyMap(30481, 22289, 5905, 17),
            //88 - X
            new KeyMap(30765, 22573, 6189, 45),
            //89 - Y
            new KeyMap(30997, 22805, 6421, 21),
            //90 - Z
            new KeyMap(31276, 23084, 6700, 44), 
            //91 - LWin [ 
            new KeyMap(0x5B, 0x5B, 0x5B, 0x5B), 
            //92 - RWin \
            new KeyMap(0x5C, 0x5C, 0x5C, 0x5C),
            //93 - App MINOR EXT 
            new KeyMap(0x5D, 0x5D, 0x5D, 0x5D),
            // 94-95 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            //Numpad 96-111
            //96 - NumPad0
            new KeyMap(12288, 12288, 82, 129),
            //97 - Numpad1
            new KeyMap(12544, 12544, 79, 120),
            //98 - Numpad2
            new KeyMap(12800, 12800, 80, 121),
            //99 - Numpad3
            new KeyMap(13056, 13056, 81, 122),
            //100- Numpad4
            new KeyMap(13312, 13312, 75, 123),
            //101- Numpad5 
            new KeyMap(13568, 13568, 76, 124),
            //102- Numpad6
            new KeyMap(13824, 13824, 77, 125),
            //103- Numpad7
            new KeyMap(14080, 14080, 71, 126),
            //104- Numpad8 
            new KeyMap(14336, 14336, 72, 127),
            //105- Numpad9
            new KeyMap(14592, 14592, 73, 128),
            //106- Multiply MINOR EXT 0
            new KeyMap(10807, 10807, 150, 55),
            //107- Add MINOR EXT 0 non US keyboard OEM Plus Multiplication Plus
            new KeyMap(11086, 11086, 144, 78),
            //108 - Separator 
            new KeyMap(0,0,0,0),
            //109 - Subtract MINOR EXT 0
            new KeyMap(11594, 11594, 142, 74),
            //110 - Decimal MINOR EXT 0
            new KeyMap(83, 46, 147, 11776),
            //111 - Divide MINOR EXT 0
            new KeyMap(12032, 12032, 149, 164),
            //112 - F1 
            new KeyMap(0x3B, 0x54, 0x5E, 0x68),
            //113 - F2
            new KeyMap(0x3C, 0x55, 0x5F, 0x69),
            //114 - F3
            new KeyMap(0x3D, 0x56, 0x60, 0x6A),
            //115 - F4
            new KeyMap(0x3E, 0x57, 0x61, 0x6B),
            //116 - F5
            new KeyMap(0x3F, 0x58, 0x62, 0x6C),
            //117 - F6
            new KeyMap(0x40, 0x59, 0x63, 0x6D),
            //118 - F7
            new KeyMap(0x41, 0x5A, 0x64, 0x6E),
            //119 - F8
            new KeyMap(0x42, 0x5B, 0x65, 0x6F),
            //120 - F9
            new KeyMap(0x43, 0x5C, 0x66, 0x70),
            //121 - F10
            new KeyMap(0x44, 0x5D, 0x67, 0x71),
            //122 - F11 MINOR EXT 0
            new KeyMap(0x85, 0x87, 0x89, 0x8B),
            //123 - F12 MINOR EXT 0
            new KeyMap(0x86, 0x88, 0x8A, 0x8C),
            // 124-175 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            // 176-183 media and launch keys
            //176 - MediaNext
            new KeyMap(25, 25, 25, 25 ),
            //177 - MediaPrevious
            new KeyMap( 16, 16,16,16 ),
            //178 - MediaStop
            new KeyMap(0,0,0,0),
            //179 - MediaPlay
            new KeyMap( 34, 34, 34, 34),
            //180 - LaunchMail
            new KeyMap(0,0,0,0),
            //181 - LaunchMediaSelect
            new KeyMap(0,0,0,0),
            //182 - LaunchApp1
            new KeyMap(0,0,0,0),
            //183 - LaunchApp2
            new KeyMap( 33, 33, 33, 33),
            // Reserved 
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            //186 - VK_OEM_1
            new KeyMap(0x3b00, 0x3a00, 0x27, 0x3b00),
            //187 - VK_OEM_PLUS
            new KeyMap(0x3d00, 0x2b00, 0x0d, 0x83),
            //188 - VK_OEM_COMMA
            new KeyMap(0x2c00, 0x3c00, 0x33, 0x2c00),
            //189 - VK_OEM_MINUS
            new KeyMap(0x2d00, 0x5f00, 0x0c, 0x82),
            //190 - VK_OEM_PERIOD
            new KeyMap(0x2e00, 0x3e00, 0x34, 0x2e00),
            // 0xBF - VK_OEM_2
            new KeyMap(0x2f00, 0x3f00, 0x35, 0x2f00),
            // 0xC0 - VK_OEM_3
            new KeyMap(0x2700, 0x4000, 0x28, 0x2700),
            // 193-218 unused
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            // 0xDB - VK_OEM_4 - On QWERTY keyboard is '[',
            new KeyMap(0x5b00, 0x7b00, 0x1b00, 0x5b00),
            // 0xDC - VK_OEM_5
            new KeyMap(0x5c00, 0x7c00, 0x1c00, 0x5c00),
            // 0xDD - VK_OEM_6 - On QWERTY keyboard is ']'
            new KeyMap(0x5d00, 0x7d00, 0x1d00, 0x5d00),
            // 0xDE - VK_OEM_7
            new KeyMap(0x2300, 0x7e00, 0x1c00, 0x2300),
            // 0xDF - VK_OEM_8 
            new KeyMap(0x6000, 0xaa00, 0x29, 0x6000),
           // Unused entries added to bring us to 256 total entries - for 0-255 indexed access
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0),
            new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0), new KeyMap(0,0,0,0)
        };

        /// <summary>
        /// Static field initializers run before this body, so KeyTable is already filled when the
        /// loop reads it.
        /// </summary>
        static ConsoleKeyMappings()
        {
            for (int i = 0; i < KeyTable.Length; i++)
            {
                // The index is narrowed to UInt16 for the record; every index in the table fits.
                xKeyMap.Add(new xmlKeyMap((ushort)i, KeyTable[i]));
            }
        }

        /// <summary>
        /// Fills outkeys and returns how many codes were written. A printable character without Alt
        /// yields one or two codes from its encoded bytes; otherwise one code comes from the table.
        /// outkeys needs room for two entries when the encoding can produce two bytes.
        /// </summary>
        static internal int Convert(ConsoleKeyInfo key, bool capsLock, int[] outkeys, Encoding ie)
        {
            // The table is indexed by the raw key value, so a key value past the end of KeyTable
            // throws IndexOutOfRangeException.
            int keyindex = (int)key.Key;
            UInt16 outval;
            // Encoding.GetBytes works on an array here, so a single-element array holds the one
            // character being encoded.
            char[] ch = new char[1];
            // With Alt held the character path is skipped entirely, and the Alt column of the
            // table is used even for printable keys.
            if ((key.Modifiers & ConsoleModifiers.Alt) == 0)
            {
                // NUL and control characters below space, such as those that Enter, Tab, Escape
                // and Backspace carry, fall through to the table lookup.
                if ((ch[0] = key.KeyChar) != '\0' && ch[0] >= ' ')
                {
                    // The caller's encoding decides the bytes, so the same key can give different
                    // codes under different encodings.
                    Byte[] chars = ie.GetBytes(ch);
                    // Only one- or two-byte results are used; an empty or longer result falls
                    // through to the table.
                    if (chars.Length != 0 && chars.Length < 3)
                    {
                        // Each byte goes into the high byte of its code. With an ASCII-compatible
                        // encoding, 'A' gives byte 0x41 and so the code 0x4100 (16640), and the
                        // method returns 1.
                        outkeys[0] = chars[0] * 256;
                        if (chars.Length > 1)
                        {
                            // The second byte fills the second slot the same way; the method then
                            // returns 2.
                            outkeys[1] = chars[1] * 256;
                        }
                        return chars.Length;
                    }
                }
            }

            // Modifiers are checked in a fixed order: Alt, then Control, then Shift or Caps Lock.
            // Only the first one held chooses the column.
            if ((key.Modifiers & ConsoleModifiers.Alt) != 0)
            {
                outval = KeyTable[keyindex].alt;
            }
            else if ((key.Modifiers & ConsoleModifiers.Control) != 0)
            {
                outval = KeyTable[keyindex].ctrl;
            }
            else if ((capsLock && (keyindex >= 65 && keyindex <= 90)) || (key.Modifiers & ConsoleModifiers.Shift) != 0)
            {
                // Caps Lock affects only ConsoleKey values 65 to 90, the letters A to Z. Shift and
                // Caps Lock together still choose the shift column rather than cancelling out.
                outval = KeyTable[keyindex].shift;
            }
            else
            {
                outval = KeyTable[keyindex].normal;
            }
            // A table lookup writes only the first slot and always reports one code, even when
            // that code is 0.
            outkeys[0] = outval;
            return 1;
        }

        /// <summary>
        /// Returns the unmodified column for a key index; an index past the table's end throws
        /// IndexOutOfRangeException.
        /// </summary>
        static internal int Keycode(int keyindex)
        {
            return KeyTable[keyindex].normal;
        }
    }
}
