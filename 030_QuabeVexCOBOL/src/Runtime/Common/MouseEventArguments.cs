/*
 * Carries mouse event data for the runtime: MouseEvent is a mutable struct of flags, time and a
 * row/column cell position, while MouseEventArguments is an immutable EventArgs holding the
 * button, click count, wheel delta and pixel position.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Drawing;

namespace QuabeVex.COBOL.Runtime.Common {
    /// <summary>
    /// Needed because the public uint and UInt16 properties are not CLS-compliant types.
    /// </summary>
    [CLSCompliant(false)]
    public struct MouseEvent {
	    private MouseEventFlags eventType;
	    private uint eventTime;
	    private UInt16 row;
        private UInt16 col;

        public MouseEventFlags EventType {
            get { return eventType; }
            set { eventType = value; }
        }

        public uint EventTime {
            get { return eventTime; }
            set { eventTime = value; }
        }

        public UInt16 Row {
            get { return row; }
            set { row = value; }
        }

        public UInt16 Col {
            get { return col; }
            set { col = value; }
        }
    }

    public class MouseEventArguments :EventArgs {
        private readonly GenericMouseButtons button;
        private readonly int clicks;
        private readonly int delta;
        private readonly int x;
        private readonly int y;

        /// <summary>
        /// Parameter order puts delta last, after x and y, so callers must not pass arguments in
        /// field order.
        /// </summary>
        public MouseEventArguments(GenericMouseButtons button, int clicks, int x, int y, int delta) {
            this.button = button;
            this.clicks = clicks;
            this.x = x;
            this.y = y;
            this.delta = delta;
        }

        public GenericMouseButtons Button {
            get { return button; }
        }

        public int Clicks {
            get { return clicks; }
        }

        public int Delta {
            get { return delta; }
        }

        /// <summary>
        /// Builds a new GenericPoint from x and y on every read; changing the result does not alter
        /// this object.
        /// </summary>
        public GenericPoint Location {
            get { return new GenericPoint(x, y); }
        }

        public int X {
            get { return x; }
        }

        public int Y {
            get { return y; }
        }
    }
}
