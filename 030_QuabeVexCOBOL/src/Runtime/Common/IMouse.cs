/*
 * Public mouse contract: hiding, showing and closing the mouse, event polling with an optional
 * wait, and properties for buttons, event mask, collision area, shape and position.
 */
using System;
using QuabeVex.COBOL.Runtime.Drawing;

namespace QuabeVex.COBOL.Runtime.Common
{
    [CLSCompliant(false)]
    public interface IMouse
    {
        int Hide();

        int Show();

        void Close();

        MouseEvent GetEvent(bool wait);

        int Buttons { get; }

        MouseEventFlags EventMask { get; set; }

        GenericRectangle CollisionArea { get; set; }

        byte[] Shape { get; set; }

        GenericPoint Position { get; }

        bool EventsWaiting { get; }
    }
}
