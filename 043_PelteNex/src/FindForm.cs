using System.Drawing;
using System.Windows.Forms;

namespace PelteNex
{
    /// <summary>
    /// Asks for the text to search for in the collected information.
    /// </summary>
    public class FindForm : Form
    {
        private TextBox searchTextBox;
        private Button okButton;
        private Button cancelButton;

        public FindForm()
        {
            InitializeComponent();
        }

        public string TheSearchText
        {
            get { return searchTextBox.Text; }
        }

        private void InitializeComponent()
        {
            searchTextBox = new TextBox { Location = new Point(80, 15), Size = new Size(220, 20), Name = "searchTextBox" };
            okButton = new Button { Text = "Find", DialogResult = DialogResult.OK, Location = new Point(144, 50), Size = new Size(75, 23) };
            cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(225, 50), Size = new Size(75, 23) };
            SuspendLayout();
            Controls.Add(new Label { Text = "Find what:", Location = new Point(12, 18), Size = new Size(65, 20) });
            Controls.Add(searchTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(315, 85);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Find";
            ResumeLayout(false);
        }
    }
}
