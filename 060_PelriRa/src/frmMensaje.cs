using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelriRa
{
    /// <summary>
    /// Shows the image that Program.rutaImagen names; a click or a key closes the window.
    /// </summary>
    public partial class frmMensaje : Form
    {
        public frmMensaje()
        {
            InitializeComponent();
        }

        private void frmMensaje_Load(object sender, EventArgs e)
        {
            picImagen.Image = Image.FromFile(Program.rutaImagen);
            ClientSize = picImagen.Image.Size;
            CenterToScreen();
        }

        private void Cerrar(object sender, EventArgs e)
        {
            Close();
        }
    }
}
