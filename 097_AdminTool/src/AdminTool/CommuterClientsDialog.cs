/*
 * A dialog with a three-column list that the caller fills through SetClients before showing it.
 * Its single OK button serves as both the accept and the cancel button.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTool
{
    /// <summary>
    /// Lists the clients that have commuted licences of a product: user, host and days left.
    /// </summary>
    public class CommuterClientsDialog : Form
    {
        private readonly ListView clientsListView = new ListView();

        public CommuterClientsDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(400, 220);
            // Details view is needed for the columns and sub-items to show; in the other views
            // only the user name would appear.
            clientsListView.View = View.Details;
            clientsListView.Columns.Add("User", 140);
            clientsListView.Columns.Add("Host", 140);
            clientsListView.Columns.Add("Days left", 90);
            clientsListView.Location = new Point(12, 12);
            clientsListView.Size = new Size(376, 160);
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(313, 185);
            Controls.Add(clientsListView);
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = okButton;
        }

        /// <summary>
        /// Replaces rather than appends: the list is cleared first, so a second call for another
        /// product shows only that product's clients. An empty list leaves the view empty, though
        /// the title still becomes productName.
        /// </summary>
        public void SetClients(string productName, List<CESWrapper.CommuterClient> clients)
        {
            Text = productName;
            clientsListView.Items.Clear();
            foreach (CESWrapper.CommuterClient client in clients)
            {
                // Each client becomes one row. The user is the item text, and the host and days
                // left are added as sub-items in column order.
                ListViewItem item = clientsListView.Items.Add(client.User);
                item.SubItems.Add(client.Host);
                item.SubItems.Add(client.DaysLeft);
            }
        }
    }
}
