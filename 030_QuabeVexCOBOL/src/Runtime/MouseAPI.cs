namespace QuabeVex.COBOL.Runtime {
    using System;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.Common;
    using QuabeVex.COBOL.Runtime.Drawing;

    /// <summary>
    /// Implements Mouse API
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class MouseAPI {

        /// <summary>
        /// All entry points return MOUSE_OK or MOUSE_ERR, except Show and Hide, which pass on
        /// whatever the mouse returns.
        /// </summary>
        private const int MOUSE_OK = 0;
        private const int MOUSE_ERR = 1;

        /// <summary>
        /// Initialisation of mouse
        /// </summary>
        /// <param name="phandle">Returned opaque handle number</param>
        /// <param name="pbuttons">Number of device buttons</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_INIT_MOUSE(Reference phandle, Reference pbuttons) {
            // StartMouse gives null when a mouse already exists or no terminal has a window, so a
            // second INIT without TERM fails.
            IMouse indMouse = RunUnit.GetCurrentRunUnit().CurrentWindow.StartMouse();
            if (indMouse == null) {
                // already (or still) have a mouse.
                // can also happen if no Terminal has a window
                return MOUSE_ERR;
            }

            // The handle is the mouse's hash code, written as 4-byte COMP-5; every other entry
            // point casts it back to int to find the mouse again.
            phandle.Put4Comp5((uint)indMouse.GetHashCode());
            // The button count is stored as 2-byte COMP-X, so it is truncated to 16 bits.
            pbuttons.Put2CompX((ushort)indMouse.Buttons);

            return MOUSE_OK;
        }

        /// <summary>
        /// Turns the mouse on
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_SHOW_MOUSE(Reference phandle) {
            // Unlike the other entry points, this looks the mouse up through the current window,
            // not the run unit directly.
            IMouse indMouse = RunUnit.GetCurrentRunUnit().CurrentWindow.GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            return indMouse.Show();
        }

        /// <summary>
        /// Turns the mouse off.
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_HIDE_MOUSE(Reference phandle) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            return indMouse.Hide();
        }

        /// <summary>
        /// Reads single queued mouse event.
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <param name="eventdata">Returned data</param>
        /// <param name="readtype"> Type of request - blocking given in low-order bit</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_READ_MOUSE_EVENT(Reference phandle, Reference eventdata, ref byte readtype) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            // Any nonzero readtype requests a blocking read, not just the low-order bit.
            MouseEvent evt = indMouse.GetEvent((readtype == 0) ? false : true);
            // Event record layout: type at offset 0 (2 bytes), time at 2 (4 bytes), row at 6 (2
            // bytes), column at 8 (2 bytes), 10 bytes in all.
            eventdata.Put2CompX((ushort)evt.EventType);
            eventdata.Put4CompX(2, evt.EventTime);
            eventdata.Put2CompX(6, evt.Row);
            eventdata.Put2CompX(8, evt.Col);

            return MOUSE_OK;
        }

        /// <summary>
        /// Gives present mouse event capture settings in the given MouseEventFlags
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <param name="pmask">Returned mask</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_GET_MOUSE_MASK(Reference phandle, Reference pmask) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            pmask.Put2CompX((ushort)indMouse.EventMask);

            return MOUSE_OK;
        }

        /// <summary>
        ///     Enables the monitoring of mouse movement
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <param name="pmask">Mask</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_SET_MOUSE_EVENT_MASK(Reference phandle, Reference pmask) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            // Only the low 16 bits of the mask are read, so flags above bit 15 cannot be set
            // through this call.
            indMouse.EventMask = (MouseEventFlags)pmask.Get2CompX();

            return MOUSE_OK;
        }

        /// <summary>
        /// Gets present mouse position
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <param name="pos">Returned position: Y followed by X.</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_GET_MOUSE_POSITION(Reference phandle, Reference pos) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            // Row (Y) goes first at offset 0, then column (X) at offset 2, matching the documented
            // order.
            pos.Put2CompX((ushort)indMouse.Position.Y);
            pos.Put2CompX(2, (ushort)indMouse.Position.X);

            return MOUSE_OK;
        }

        /// <summary>
        /// Gets present mouse event queue status
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <param name="status">Returned state - 0=no events, 1=events available</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_GET_MOUSE_STATUS(Reference phandle, Reference status) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            // Reports only whether events are waiting (1 or 0), never how many.
            status.Put2CompX((ushort)(indMouse.EventsWaiting ? 1 : 0));

            return MOUSE_OK;
        }

        /// <summary>
        /// Closes down mouse event handling
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_TERM_MOUSE(Reference phandle) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            indMouse.Close();

            return MOUSE_OK;
        }

        /// <summary>
        /// Gets the current appearance of the mouse pointer
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <param name="ptrshape">Mouse-pointer shape parameters</param>
        /// <param name="mouseshape">Returned array of 32 x 16-bit numbers.  16 words forming
        /// a 16x16 AND-mask, followed by 16 words forming a 16x16 OR-mask (16x16 bits=256/8=32 bytes)</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int PC_GET_MOUSE_SHAPE(Reference phandle, Reference ptrshape, Reference mouseshape) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            // all the runtime cases use array-based mice else we could extend the real mouse
            // with the function.  COBOL will be unable to check if this fields is updated though!
            // Assume the arrow mouse is in use.
            short[] tmpQShape = { 1, 1, 0, 0 };

            // The four shape parameters are fixed values, written as 2-byte COMP-5 at offsets 0,
            // 2, 4 and 6, whatever shape is actually set.
            for (int i = 0; i < 4; i++) {
                ptrshape.Put2Comp5(i * 2, (ushort)(tmpQShape[i]));
            }
            // Only 4 bytes of the stored shape are copied out, not the 64 bytes a full AND/OR mask
            // pair would take.
            mouseshape.PutBytes(0, indMouse.Shape, 4);
            return MOUSE_OK;
        }

        /// <summary>
        /// Changes the mouse pointer appearance. XY - row & column; ON-mask - bits on in this mask are always on;
        /// off-mask - bits on in this mask are always off; On and off masks: e.g. ON-mask 1000100000010000, and off-mask 0111011111101111
        /// gives a "+" mouse pointer.
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <param name="ptrshape">Mouse-pointer shape parameters</param>
        /// <param name="mouseshape">Array of 32 x 16-bit numbers.  16 words forming
        /// a 16x16 AND-mask, followed by 16 words forming a 16x16 OR-mask (16x16 bits=256/8=32 bytes)</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int PC_SET_MOUSE_SHAPE(Reference phandle, Reference ptrshape, Reference mouseshape) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }
            // Reads the same 4 bytes that PC_GET_MOUSE_SHAPE writes back, so set followed by get
            // gives back the same bytes.
            indMouse.Shape = mouseshape.GetBytes(0, 4);

            return MOUSE_OK;
        }

        /// <summary>
        /// Sets a rectangular region which, when entered, will cause the operating system to hide the mouse pointer automatically
        /// </summary>
        /// <param name="phandle">Opaque handle returned by INIT_MOUSE</param>
        /// <param name="area">Rectangular coordinates in 4 2-byte integers: starting Y, starting X, ending Y, ending X.</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int PC_SET_MOUSE_HIDE_AREA(Reference phandle, Reference area) {
            IMouse indMouse = RunUnit.GetCurrentRunUnit().GetMouse((int)phandle.Get4Comp5());
            if (indMouse == null) {
                // doesn't exist
                return MOUSE_ERR;
            }

            // Input order is Y before X for both corners, the reverse of the rectangle
            // constructor's X-first order.
            int startY = area.Get2CompX();
            int startX = area.Get2CompX(2);
            int endY = area.Get2CompX(4);
            int endX = area.Get2CompX(6);

            // The end coordinates are inclusive, hence the +1: start (2,3) to end (4,7) gives
            // width 5 and height 3.
            GenericRectangle rect = new GenericRectangle(startX, startY, endX + 1 - startX, endY + 1 - startY);
            indMouse.CollisionArea = rect;

            return MOUSE_OK;
        }
    }
}
