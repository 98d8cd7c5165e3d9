/*
 * Builds a dialog with one check box per selector name and two read-only boxes for the
 * identifiers. Every tick or untick recomputes both identifiers from the current set of ticks, and
 * the caller reads them through the two properties after the dialog closes. Each identifier is
 * built from two CESWrapper calls, one for the selector part and one for the code part, joined
 * with a hyphen. The constructor ends with a direct recompute so that both boxes hold values when
 * the dialog first shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTool
{
    /// <summary>
    /// Lets the user choose which machine properties make up the machine identity (the lock
    /// selector) and shows the resulting old and new style identifiers, "selector-code".
    /// </summary>
    public class AdvancedMachineIdentForm : Form
    {
        private readonly CheckBox[] selectors;
        private readonly TextBox identifierTextBox = new TextBox();
        private readonly TextBox newIdentifierTextBox = new TextBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        /// <summary>
        /// The order is fixed: entry i is passed as the i-th flag to CESWrapper, so reordering the
        /// names changes which property each box stands for. The default of selectors[3] and the
        /// nine-argument calls in Identifier depend on exactly these nine entries.
        /// </summary>
        private static readonly string[] SelectorNames = {
            "IP address", "ID PROM", "Disk ID", "Host name", "Ethernet address",
            "Computer ID", "Standard custom", "Processor ID", "Extended custom" };

        public AdvancedMachineIdentForm()
        {
            Text = "Machine Identity";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(360, 330);
            selectors = new CheckBox[SelectorNames.Length];
            for (int i = 0; i < SelectorNames.Length; i++)
            {
                selectors[i] = new CheckBox();
                selectors[i].Text = SelectorNames[i];
                // Boxes stack 24 pixels apart from y 12, so the ninth (index 8) sits at y 204,
                // above the first identifier box at 236.
                selectors[i].Location = new Point(12, 12 + i * 24);
                selectors[i].Size = new Size(200, 22);
                // Both identifiers are recomputed as soon as any box is ticked or unticked.
                selectors[i].CheckedChanged += new EventHandler(this.Selector_CheckedChanged);
                Controls.Add(selectors[i]);
            }
            // the default selector is the host name
            selectors[3].Checked = true;

            // Only Selector_CheckedChanged sets this text, and MachineIdentifier returns whatever
            // it shows.
            identifierTextBox.ReadOnly = true;
            identifierTextBox.Location = new Point(12, 236);
            identifierTextBox.Size = new Size(336, 20);
            newIdentifierTextBox.ReadOnly = true;
            newIdentifierTextBox.Location = new Point(12, 262);
            newIdentifierTextBox.Size = new Size(336, 20);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(192, 296);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(273, 296);
            Controls.Add(identifierTextBox);
            Controls.Add(newIdentifierTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            // Enter closes the dialog with OK, and Escape closes it with Cancel.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            // The handler ignores sender and e, so nulls are passed; it fills both boxes from the
            // final state of the check boxes.
            Selector_CheckedChanged(null, null);
        }

        /// <summary>The old style identifier of the chosen selector.</summary>
        public string MachineIdentifier
        {
            get { return identifierTextBox.Text; }
        }

        /// <summary>The new style identifier of the chosen selector.</summary>
        public string NewMachineIdentifier
        {
            get { return newIdentifierTextBox.Text; }
        }

        private string Identifier(bool newStyle)
        {
            // The ticks are copied into a flat array so the nine flags can be passed by position;
            // s[0] is IP address and s[8] is Extended custom.
            bool[] s = new bool[selectors.Length];
            for (int i = 0; i < s.Length; i++) s[i] = selectors[i].Checked;
            // Both halves get the same flags and style. With only Host name ticked, the flags are
            // false, false, false, true and then five false.
            return CESWrapper.GetSelectorValue(newStyle, s[0], s[1], s[2], s[3], s[4], s[5], s[6], s[7], s[8]) + "-" +
                CESWrapper.GetCodeValue(newStyle, s[0], s[1], s[2], s[3], s[4], s[5], s[6], s[7], s[8]);
        }

        private void Selector_CheckedChanged(object sender, EventArgs e)
        {
            identifierTextBox.Text = Identifier(false);
            newIdentifierTextBox.Text = Identifier(true);
        }
    }
}
