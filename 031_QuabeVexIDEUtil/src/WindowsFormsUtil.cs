using System.Windows.Forms;

namespace QuabeVex.IDE.Util
{
    public class WindowsFormsUtil
    {
        public static void PrepareInvisibleControl(UserControl parentControl)
        {

            //  Create an invisible control to move the focus to when the user presses ESC, so that
            //  the cancel click does not have to be invoked (which some customers do not like) and 
            //  the command requery will not apply.
            TextBox textBoxInvisible = new TextBox();
            textBoxInvisible.Name = "textBoxInvisible";
            // Zero size hides the box while it can still take focus.
            textBoxInvisible.Height = 0;
            textBoxInvisible.Width = 0;
            textBoxInvisible.TabIndex = 1;
            textBoxInvisible.Location = new System.Drawing.Point(0, 0);
            // After focus leaves once, TabStop is turned off so tabbing skips the box from then
            // on.
            textBoxInvisible.Leave += (s, e) => { textBoxInvisible.TabStop = false; };
            parentControl.Controls.Add(textBoxInvisible);
        }

        public static bool IsButtonClickKey(KeyEventArgs e)
        {
            // Shift+Enter still counts. Ctrl+Enter and Alt+Enter do not.
            if (e.KeyCode == Keys.Enter && !e.Control && !e.Alt)
            {
                return true;
            }

            return false;
        }
    }
}
