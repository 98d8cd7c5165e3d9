/*
 * Lets the user pick the error display level. On load, the combo box selection comes from
 * CESWrapper.errorDisplayIndex; Save writes the selection back, and Escape closes the form without
 * saving.
 */
using System;
using System.Windows.Forms;

namespace AdminTool
{
    public partial class ErrorDisplayLvlForm : Form
    {
        public ErrorDisplayLvlForm()
        {
            InitializeComponent();
        }

        private void ErrorDisplayLvlForm_Load(object sender, EventArgs e)
        {

            ErrorDisplayLevelcbx.SelectedIndex = CESWrapper.errorDisplayIndex;
        }

        private void ErrorDisplayLvlSavebut_Click(object sender, EventArgs e)
        {          
           // Runs before the OK result closes the dialog; Cancel leaves the stored index
           // unchanged.
           CESWrapper.errorDisplayIndex = ErrorDisplayLevelcbx.SelectedIndex;
        }

        private void ErrorDisplayLvlForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
