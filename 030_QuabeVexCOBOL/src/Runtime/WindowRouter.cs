/*
 * Picks the IRuntimeWindow a run unit will use. The default path reads AcceptDisplayAttribute from
 * the entry assembly or from a given one. When the attribute is present, it builds
 * ScreenIO.RuntimeWindow through its RunUnit constructor and hands it the static systemAttributes
 * table. Without the attribute, or without an assembly, the shared NotImplementeRuntimeWindow
 * comes back. A by-name path instead loads a window assembly whose version matches this runtime's,
 * and EnterScreen sets the current window's user attribute byte and flags under a lock.
 */
using System;
using System.Reflection;

using QuabeVex.COBOL.Runtime.Common;


using QuabeVex.COBOL.Runtime.Drawing;

namespace QuabeVex.COBOL.Runtime
{
    [CLSCompliant(false)]
    public class WindowRouter
    {
        /// <summary>
        /// Sixteen entries given to each window built here through its SystemAttributes setter; the
        /// same array reference is passed every time.
        /// </summary>
        static readonly byte[] systemAttributes = { 0, 78, 6, 14, 11, 15, 3, 15, 0, 78, 6, 14, 0, 0, 0, 7 };

        /// <summary>
        /// One shared instance, returned whenever no window is built from an attribute.
        /// </summary>
        private static readonly IRuntimeWindow nullRuntimeWindow = new NotImplementeRuntimeWindow();
        /// <summary>
        /// Takes the runtime's version from the text after '=' in the second comma-separated part
        /// of its assembly's full name. It then loads
        /// QuabeVex.COBOL.Runtime.&lt;windowIdentifier&gt; with that version, neutral culture and
        /// no public key token. Returns null when that assembly has no ScreenIO.RuntimeWindow type;
        /// Assembly.Load throws when the assembly cannot be found.
        /// </summary>
        private static IRuntimeWindow InitWindowRouter(RunUnit runUnit, String windowIdentifier, bool redirectConsole)
        {
            String coreAssembly = typeof(RuntimePlatform).Assembly.FullName;
            String version = null;

            if (coreAssembly.Contains("Version="))
            {
                string[] parts = coreAssembly.Split(',');
                version = parts[1].Substring(1+parts[1].IndexOf('='));
            }

            String windowAssembly = "QuabeVex.COBOL.Runtime." + windowIdentifier + ",Version=" + version
                                    + ",Culture=neutral,PublicKeyToken=null";
            Assembly routerAssembly = Assembly.Load(windowAssembly);

            Type router = routerAssembly.GetType("QuabeVex.COBOL.Runtime.ScreenIO.RuntimeWindow", false, false);

            if (router != null)
                return InitWindowRouter(runUnit, router, redirectConsole);
            return null;

        }

        /// <summary>
        /// The type needs a public constructor taking a RunUnit. The built object gets the system
        /// attribute table only if it implements IRuntimeWindow, and null is returned otherwise.
        /// </summary>
        private static IRuntimeWindow InitWindowRouter(RunUnit runUnit, Type router, bool redirectConsole)
        {
            ConstructorInfo constructor= router.GetConstructor(new[] { typeof(RunUnit)});
            Object[] parms = { runUnit };
            
            IRuntimeWindow rtnValue = constructor.Invoke(parms) as IRuntimeWindow;
            if (rtnValue != null)
            {
                rtnValue.SystemAttributes = systemAttributes;
                return rtnValue;
            }
            return null;
        }

        internal static IRuntimeWindow InitWindowRouter(RunUnit runUnit)
        {
            // GetEntryAssembly can return null, for example when called from unmanaged code, and
            // the overload below then returns the placeholder window.
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            return InitWindowRouter(runUnit, entryAssembly);
        }

        internal static IRuntimeWindow InitWindowRouter(RunUnit runUnit, Assembly assembly)
        {
            Runtime.Common.IRuntimeWindow window = nullRuntimeWindow;
            Info.AcceptDisplayAttribute adisAttribute = null;
            Info.AcceptDisplayExternalConsoleAttribute extAttribute = null;

            if (assembly != null)
            {
                // When several matching attributes come back, the last one in the list is kept.
                object[] list = assembly.GetCustomAttributes(typeof(Info.AcceptDisplayAttribute), false);
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] is Info.AcceptDisplayAttribute)
                        adisAttribute = (Info.AcceptDisplayAttribute)list[i];
                }

                list = assembly.GetCustomAttributes(typeof(Info.AcceptDisplayExternalConsoleAttribute), false);
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] is Info.AcceptDisplayExternalConsoleAttribute)
                        extAttribute = (Info.AcceptDisplayExternalConsoleAttribute)list[i];
                }

                // Only AcceptDisplayAttribute decides whether a real window is built, and the type
                // used is the ScreenIO.RuntimeWindow referenced here, not one loaded by name.
                if (adisAttribute != null)
                    window = InitWindowRouter(runUnit, typeof(Runtime.ScreenIO.RuntimeWindow), adisAttribute.RedirectConsoleIO);
            }
            return window;
        }

        /// <summary>
        /// Prepares runUnit.CurrentWindow for screen work and returns it. CurrentWindow must not be
        /// null, since lock on null throws ArgumentNullException. The lock keeps the byte and flags
        /// pair from interleaving with other code that locks the same window. With attrs true the
        /// fixed byte 0x06 and flags 0x01 are used; otherwise both come from the current program's
        /// save area.
        /// </summary>
        internal static IRuntimeWindow EnterScreen(RunUnit runUnit, bool attrs)
        {
            IRuntimeWindow window = runUnit.CurrentWindow;

            lock (window)
            {
                Common.SaveArea currentProgramSaveArea = runUnit.GetCurrentProgramSaveArea();

                if (attrs)
                {
                    window.UserAttributeFlags = 0x01;
                    window.UserAttributeByte = 0x06;
                }
                else
                {
                    window.UserAttributeByte = currentProgramSaveArea.UserAttributeByte;
                    window.UserAttributeFlags = currentProgramSaveArea.UserAttributeFlags;
                }
            }

            return window;
        }
    }

    /// <summary>
    /// This is a placeholder class for use whe there is no default window 
    /// setup.  Ideally, this should never get used.
    /// </summary>
    [CLSCompliant(false)]
    public class NotImplementeRuntimeWindow : IRuntimeWindow
    {
        /// <summary>
        /// Message carried by every NotImplementedException this class throws, pointing at the
        /// attribute the window setup looks for.
        /// </summary>
        private const String reason = "No default window setup - check for AcceptDisplayAttribute?";
        /// <summary>
        /// Beep, CanOptomizeClearScreen and ShutdownConsole are the three members that do not
        /// throw. Beeping is silent, and clear-screen optimisation is reported as unavailable.
        /// </summary>
        public void Beep()
        {
        }

        public bool RedirectConsoleIO
        {
            get { throw new NotImplementedException(reason); }
        }

        public bool CanOptomizeClearScreen()
        {
            return false;
        }

        public void ClearScreen(byte attributeCharacter)
        {
            throw new NotImplementedException(reason);
        }

        public int Accept(byte[] buf, int offset, int len, bool rawMode)
        {
            throw new NotImplementedException(reason);
        }

        public int Display(byte[] buf, int bufOffset, int len)
        {
            throw new NotImplementedException(reason);
        }

        public int ReadText(byte[] buf, int bufOffset, int offset, int len, int readpos)
        {
            throw new NotImplementedException(reason);
        }

        public int ReadAttrs(byte[] buf, int bufOffset, int offset, int len, int readpos)
        {
            throw new NotImplementedException(reason);
        }

        public int WriteText(byte[] buf, int bufOffset, int offset, int len, int writepos, bool update)
        {
            throw new NotImplementedException(reason);
        }

        public int WriteAttrs(byte[] buf, int bufOffset, int offset, int len, int writepos, bool update)
        {
            throw new NotImplementedException(reason);
        }

        public int GetByte(Common.SaveArea svp, int timeout)
        {
            throw new NotImplementedException(reason);
        }

        public int ScrollUp(int top, int bottom, int count)
        {
            throw new NotImplementedException(reason); 
        }

        public int ScrollDown(int top, int bottom, int count)
        {
            throw new NotImplementedException(reason);
        }

        public IMouse StartMouse()
        {
            throw new NotImplementedException(reason);
        }

        public void StopMouse()
        {
            throw new NotImplementedException(reason);
        }

        public IMouse GetMouse(int mousehandle)
        {
            throw new NotImplementedException(reason);
        }

        /// <summary>
        /// Does nothing, so shutting down a run unit that still holds the placeholder raises no
        /// exception.
        /// </summary>
        public void ShutdownConsole(bool processShutdownStarted)
        {

        }

        /// <summary>
        /// Every property from here on throws on get and on set, so code that reads or writes
        /// window state must not reach the placeholder.
        /// </summary>
        public uint UserAttribute
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        public byte UserAttributeByte
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        public byte UserAttributeFlags
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        public byte[] SystemAttributes
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        public GenericSize ScreenSize
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        public GenericPoint CursorPosition
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        public bool CursorVisible
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        public bool KeyAvailable
        {
            get
            {
                throw new NotImplementedException(reason);
            }
        }

        public UInt16 ShiftState
        {
            get
            {
                throw new NotImplementedException(reason);
            }
        }

        #region IRuntimeWindow Members


        public GenericRectangle ScrollRegion
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        public UInt16[] SystemCursors
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        public UInt16 CursorShape
        {
            get
            {
                throw new NotImplementedException(reason);
            }
            set
            {
                throw new NotImplementedException(reason);
            }
        }

        #endregion
    }
}
