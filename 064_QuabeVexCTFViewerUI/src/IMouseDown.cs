using System.Windows.Input;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// A visual of the process/thread tree that handles a mouse press on itself.
    /// </summary>
    public interface IMouseDown
    {
        void MouseDown(MouseEventArgs e);
    }

    /// <summary>
    /// A visual of the process/thread tree that shows a tool tip.
    /// </summary>
    public interface IToolTip
    {
        string Text { get; }
    }

    /// <summary>
    /// Why the number of visible rows of the process/thread tree changed.
    /// </summary>
    public enum VisibleItemChangeCause
    {
        ItemAdded,
        ItemCollapseExpand
    }
}
