/*
 * Wraps one IRuntimeWindow so that every call to it can be observed and, for some screen
 * transfers, replayed. Each member first calls the wrapped handler, then passes the outcome to
 * every registered viewer through PostViewer, naming the member with a RuntimeWindowMethod value
 * followed by the result and the call's arguments. Display, ReadText, ReadAttrs, WriteText and
 * WriteAttrs are then also repeated on each duplicate screen, whose results are ignored. Viewers
 * and duplicates are notified in the order they were added, and the caller gets the handler's own
 * result.
 */
using System.Collections.Generic;

using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Drawing;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    ///    The WindowRouterProxy class has been introduced to route 
    ///    all interface methods/properties calls to the derived platfrom 
    ///    specific run time window implementation (i.e. from IRunetimeWindow
    ///    to RuntimeWindow).
    ///    
    ///    This class is required so legacy support doesn't break
    ///    and will simply route all calls to the underlying AbstractWindowRuntime
    ///    derived method.
    /// </summary>
    internal class WindowRouterProxy : IRuntimeWindow
    {
        /// <summary>
        /// The window that does the real work; every forwarding member dereferences it, so a null
        /// handler makes the first call throw a NullReferenceException.
        /// </summary>
        private IRuntimeWindow handler;
        /// <summary>
        /// Observers posted after each forwarded call, in insertion order; the constructor puts the
        /// tracer at the front, so a viewer passed to AddViewer is always posted after it.
        /// </summary>
        private List<IRuntimeWindowViewer> viewers = new List<IRuntimeWindowViewer>();
        /// <summary>
        /// Extra windows that mirror only the five text and attribute transfer calls; clearing,
        /// scrolling, cursor, mouse and property changes never reach them.
        /// </summary>
        private List<IRuntimeWindow> duplicateScreens = new List<IRuntimeWindow>();

        internal WindowRouterProxy(IRuntimeWindow handler)
        {
            this.handler = handler;

            // Window tracer must be executed first so it can
            // determine stack calls.
            AddViewer(new WindowTracer());
        }

        /// <summary>
        /// Appends with no duplicate check, so a viewer added twice is posted twice per call.
        /// Viewers are best added before the proxy is in use, since the forwarding members walk
        /// this list with foreach.
        /// </summary>
        public void AddViewer(IRuntimeWindowViewer viewer)
        {
            this.viewers.Add(viewer);
        }

        /// <summary>
        /// As with viewers, no duplicate check: a screen added twice receives every mirrored call
        /// twice.
        /// </summary>
        public void AddDuplicateScreen(IRuntimeWindow duplicateScreen)
        {
            this.duplicateScreens.Add(duplicateScreen);
        }

        #region IRuntimeWindow Members

        /// <summary>
        /// Determines if a clear screen operation can be completely 
        /// leveraged on the native OS and avoid writing/reading from
        /// the screen section.
        /// </summary>
        /// <returns></returns>
        public bool CanOptomizeClearScreen()
        {
            // Only the handler decides; viewers are shown its answer, which is returned unchanged.
            bool result = this.handler.CanOptomizeClearScreen();

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.CanOptomizeClearScreen, result);

            return result;
        }

        public void ClearScreen(byte attributeCharacter)
        {
            this.handler.ClearScreen(attributeCharacter);

            // The result slot posted here is null, while StopMouse and ShutdownConsole post
            // typeof(void) in that slot for their void calls.
            foreach (IRuntimeWindowViewer viewer in this.viewers) 
                viewer.PostViewer
                    (RuntimeWindowMethod.ClearScreen, null, attributeCharacter);
        }

        public int Accept(byte[] buf, int offset, int len, bool rawMode)
        {
            // The handler fills buf before any viewer runs, so viewers see the accepted bytes in
            // place; if the handler accepts 5 bytes at offset 0, buf[0..4] is filled and result is
            // 5 when viewers are posted.
            int result = this.handler.Accept(buf, offset, len, rawMode);

            // Accept is reported to viewers only and is not repeated on duplicate screens.
            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.Accept, result, buf, offset, len, rawMode);

            return result;
        }

        public int Display(byte[] buf, int bufOffset, int len)
        {
            int result = this.handler.Display(buf, bufOffset, len);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.Display, result, buf, bufOffset, len);

            // Duplicates receive the same buffer and range after the viewers have run; their
            // return values are dropped, so a duplicate that shows fewer bytes does not change
            // what Display returns.
            foreach (IRuntimeWindow screen in this.duplicateScreens)
                screen.Display(buf, bufOffset, len);

            return result;
        }

        public int ReadText(byte[] buf, int bufOffset, int offset, int len, int readpos)
        {
            // The primary handler reads into the caller's buffer, and viewers see that buffer
            // after the read.
            int result = this.handler.ReadText(buf, bufOffset, offset, len, readpos);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.ReadText, result, buf, bufOffset, offset, len, readpos);

            // Duplicate screens also perform the read, into a copy of the buffer, so the
            // data the primary handler read into it is kept.
            foreach (IRuntimeWindow screen in this.duplicateScreens)
                screen.ReadText((byte[])buf.Clone(), bufOffset, offset, len, readpos);

            return result;
        }

        public int ReadAttrs(byte[] buf, int bufOffset, int offset, int len, int readpos)
        {
            int result = this.handler.ReadAttrs(buf, bufOffset, offset, len, readpos);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.ReadAttrs, result, buf, bufOffset, offset, len, readpos);

            // Each duplicate reads into its own clone, taken after the primary read, so nothing a
            // duplicate reads reaches the caller and its return value is dropped.
            foreach (IRuntimeWindow screen in this.duplicateScreens)
                screen.ReadAttrs((byte[])buf.Clone(), bufOffset, offset, len, readpos);

            return result;
        }

        public int WriteText(byte[] buf, int bufOffset, int offset, int len, int writepos, bool update)
        {
            int result = this.handler.WriteText(buf, bufOffset, offset, len, writepos, update);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.WriteText, result, buf, bufOffset, offset, len, writepos, update);

            // Writes hand duplicates the caller's buffer itself rather than a clone as the reads
            // do, with the same positions and update flag.
            foreach (IRuntimeWindow screen in this.duplicateScreens)
                screen.WriteText(buf, bufOffset, offset, len, writepos, update);

            return result;
        }

        public int WriteAttrs(byte[] buf, int bufOffset, int offset, int len, int writepos, bool update)
        {
            int result = this.handler.WriteAttrs(buf, bufOffset, offset, len, writepos, update);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.WriteAttrs, result, buf, bufOffset, offset, len, writepos, update);

            // Attribute writes follow the same order as text writes: handler, then viewers, then
            // duplicates with the caller's buffer.
            foreach (IRuntimeWindow screen in this.duplicateScreens)
                screen.WriteAttrs(buf, bufOffset, offset, len, writepos, update);

            return result;
        }

        public int GetByte(SaveArea svp, int timeout)
        {
            // Reported to viewers with the save area and timeout, but not mirrored to duplicate
            // screens.
            int result = this.handler.GetByte(svp, timeout);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.GetByte, result, svp, timeout);

            return result;
        }

        public int ScrollUp(int top, int bottom, int count)
        {
            // Scroll calls reach viewers with the region bounds and count, but duplicate screens
            // do not scroll, so their content can drift from the primary window after a scroll.
            int result = this.handler.ScrollUp(top, bottom, count);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.ScrollUp, result, top, bottom, count);

            return result;
        }

        public int ScrollDown(int top, int bottom, int count)
        {
            int result = this.handler.ScrollDown(top, bottom, count);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.ScrollDown, result, top, bottom, count);

            return result;
        }

        public IMouse StartMouse()
        {
            // Viewers receive the same IMouse reference that is returned to the caller.
            IMouse result = this.handler.StartMouse();

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.StartMouse, result);

            return result;
        }

        public void StopMouse()
        {
            this.handler.StopMouse();

            // Void call, so typeof(void) fills the result slot.
            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.StopMouse, typeof(void));
        }

        public IMouse GetMouse(int mousehandle)
        {
            // The mouse handle is passed through unchanged, to the handler and then to viewers.
            IMouse result = this.handler.GetMouse(mousehandle);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer
                    (RuntimeWindowMethod.GetMouse, result, mousehandle);

            return result;
        }

        /// <inheritdoc />
        public void ShutdownConsole(bool processShutdownStarted)
        {
            // Viewers are posted only after the handler has finished its shutdown, with the flag
            // passed through.
            this.handler.ShutdownConsole(processShutdownStarted);

            foreach (IRuntimeWindowViewer viewer in this.viewers)
                viewer.PostViewer(RuntimeWindowMethod.ShutdownConsole, typeof(void), processShutdownStarted);
        }
        
        #endregion

        #region Properties

        public uint UserAttribute
        {
            get
            {
                // Getters post a Get value with the value just read; setters post a Set value
                // after assigning, and the whole member set below follows this shape.
                uint result = this.handler.UserAttribute;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetUserAttribute, result);

                return result; 
            }
            set
            {
                this.handler.UserAttribute = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetUserAttribute, value);
            }
        }

        public byte UserAttributeByte
        {
            get
            {
                byte result = this.handler.UserAttributeByte;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetUserAttributeByte, result);

                return result;
            }
            set
            {
                this.handler.UserAttributeByte = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetUserAttributeByte, value);
            }
        }

        public byte UserAttributeFlags
        {
            get
            {
                byte result = this.handler.UserAttributeFlags;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetUserAttributeFlags, result);

                return result;
            }
            set
            {
                this.handler.UserAttributeFlags = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetUserAttributeFlags, value);
            }
        }

        public byte[] SystemAttributes
        {
            get
            {
                // The array posted to viewers is the same reference returned to the caller, so a
                // viewer that changes its elements changes what the caller receives.
                byte[] result = this.handler.SystemAttributes;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetSystemAttributes, result);

                return result;
            }
            set
            {
                // The caller's array goes to the handler and to viewers as the same reference.
                this.handler.SystemAttributes = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetSystemAttributes, value);
            }
        }

        public GenericSize ScreenSize
        {
            get
            {
                GenericSize result = this.handler.ScreenSize;

                // Every read of ScreenSize posts a viewer call; WindowRouterConsole.ReadLine reads
                // it twice, once for Width and once for Height, so viewers see two GetScreenSize
                // posts per ReadLine.
                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetScreenSize, result);

                return result;
            }
            set
            {
                this.handler.ScreenSize = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetScreenSize, value);
            }
        }

        public GenericPoint CursorPosition
        {
            get
            {
                GenericPoint result = this.handler.CursorPosition;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetCursorPosition, result);

                return result;
            }
            set
            {
                // The new position reaches the handler only; duplicate screens keep their own
                // cursor.
                this.handler.CursorPosition = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetCursorPosition, value);
            }
        }

        public bool CursorVisible
        {
            get
            {
                bool result = this.handler.CursorVisible;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetCursorVisible, result);

                return result;
            }
            set
            {
                this.handler.CursorVisible = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetCursorVisible, value);
            }
        }

        /// <summary>
        /// Read-only, so only a Get value is posted; a loop polling this property posts to every
        /// viewer on each poll.
        /// </summary>
        public bool KeyAvailable
        {
            get
            {
                bool result = this.handler.KeyAvailable;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetKeyAvailable, result);

                return result;
            }
        }

        /// <summary>
        /// Read-only like KeyAvailable, posting GetShiftState on each read.
        /// </summary>
        public ushort ShiftState
        {
            get
            {
                ushort result = this.handler.ShiftState;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetShiftState, result);

                return result;
            }
        }

        public GenericRectangle ScrollRegion
        {
            get
            {
                GenericRectangle result = this.handler.ScrollRegion;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetScrollRegion, result);

                return result;
            }
            set
            {
                // Duplicate screens are not told of the new region, so later scrolls, which they
                // also skip, leave them as they were.
                this.handler.ScrollRegion = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetScrollRegion, value);
            }
        }

        public ushort[] SystemCursors
        {
            get
            {
                // As with SystemAttributes, the array is shared by reference between the caller
                // and the viewers.
                ushort[] result = this.handler.SystemCursors;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetSystemCursors, result);

                return result;
            }
            set
            {
                this.handler.SystemCursors = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetSystemCursors, value);
            }
        }

        public ushort CursorShape
        {
            get
            {
                ushort result = this.handler.CursorShape;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.GetCursorShape, result);

                return result;
            }
            set
            {
                // The shape is set on the handler before viewers are posted, so a viewer that
                // reads CursorShape back through the handler sees the new value.
                this.handler.CursorShape = value;

                foreach (IRuntimeWindowViewer viewer in this.viewers)
                    viewer.PostViewer
                        (RuntimeWindowMethod.SetCursorShape, value);
            }
        }

        /// <inheritdoc />
        public void Beep()
        {
            // The only member that posts to no viewer and reaches no duplicate screen, so beeps
            // leave no record with the tracer.
            this.handler.Beep();
        }

        #endregion
    }
}
