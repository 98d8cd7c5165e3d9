/*
 * A Windows Forms dialog lists the installed printers and, for the chosen printer, its paper
 * sizes, then shows the selected paper's size in centimetres and its Kind. Load fills the printer
 * list and selects the first entry, which fills the paper list. Changing the printer reloads the
 * paper sizes. The info button builds a fresh PrinterSettings and finds the paper by its name.
 * Crear and Eliminar are created disabled with no click handlers.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
namespace QualeTra
{
    public class frmCreaPapel : Form
    {
        private ComboBox cbPrinter;
        private ComboBox cbSize;
        private Button cmdInfo;
        private Button cmdCrear;
        private Button cmdEliminar;
        private Button cmdSalir;
        private Label lblPrinters;
        private Label lblPapers;
        private Label lblDesc;
        private IContainer components = null;

        public frmCreaPapel()
        {
            InitializeComponent();
        }

        private void frmCreaPapel_Load(object sender, EventArgs e)
        {
            LoadPrinters();
        }

        private void LoadPrinters()
        {
            cbPrinter.Items.Clear();
            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(printer);
            }
            if (cbPrinter.Items.Count > 0)
            {
                // Moving from -1 to 0 raises SelectedIndexChanged, whose handler already fills the
                // paper list, so it is filled twice; each fill clears the list first, so no
                // duplicates appear.
                cbPrinter.SelectedIndex = 0;
                LoadPaperSizes();
            }
            else
            {
                MessageBox.Show("No hay impresoras definidas", "Impresoras", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadPaperSizes()
        {
            cbSize.Items.Clear();
            try
            {
                // Building the settings from the combo text ties the paper list to the printer
                // currently selected.
                var ps = new System.Drawing.Printing.PrinterSettings { PrinterName = cbPrinter.Text };
                
                foreach (System.Drawing.Printing.PaperSize p in ps.PaperSizes)
                    cbSize.Items.Add(p.PaperName);

                if (cbSize.Items.Count > 0)
                    cbSize.SelectedIndex = 0;
            }
            catch
            {
                // The placeholder is plain text, not a paper name reported by the printer.
                cbSize.Items.Add("No hay papeles definidos para esta impresora");
                cbSize.SelectedIndex = 0;
            }
        }

        private void cbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPaperSizes();
        }
        
        private void cmdInfo_Click(object sender, EventArgs e)
        {
            try
            {
                var ps = new System.Drawing.Printing.PrinterSettings { PrinterName = cbPrinter.Text };
                // The paper is found by display name, and if two sizes share a name the first one
                // wins.
                var ps_selected = ps.PaperSizes.Cast<System.Drawing.Printing.PaperSize>().FirstOrDefault(p => p.PaperName == cbSize.Text);

                if (ps_selected != null)
                {
                    // PaperSize dimensions are in hundredths of an inch; for example, 850 becomes
                    // 8.5 inches and then 21.59 cm.
                    double cmWidth = ps_selected.Width / 100.0 * 2.54;
                    double cmHeight = ps_selected.Height / 100.0 * 2.54;

                    MessageBox.Show(
                        $"Tamaño: {cmWidth:0.00} cm x {cmHeight:0.00} cm\n" +
                        $"Código interno: {ps_selected.Kind}",
                        "Información del papel",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                }
                else
                {
                    MessageBox.Show("No se pudo obtener información del papel seleccionado.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error mostrando información: " + ex.Message);
            }
        }
        
        private void cmdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only cbPrinter, cmdInfo, cmdSalir and the form's Load event are wired to handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.cbSize = new System.Windows.Forms.ComboBox();
            this.cmdInfo = new System.Windows.Forms.Button();
            this.cmdCrear = new System.Windows.Forms.Button();
            this.cmdEliminar = new System.Windows.Forms.Button();
            this.cmdSalir = new System.Windows.Forms.Button();
            this.lblPrinters = new System.Windows.Forms.Label();
            this.lblPapers = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.Location = new System.Drawing.Point(120, 20);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(350, 21);
            this.cbPrinter.TabIndex = 0;
            this.cbPrinter.SelectedIndexChanged += new System.EventHandler(this.cbPrinter_SelectedIndexChanged);
            // 
            // cbSize
            // 
            this.cbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSize.Location = new System.Drawing.Point(120, 60);
            this.cbSize.Name = "cbSize";
            this.cbSize.Size = new System.Drawing.Size(350, 21);
            this.cbSize.TabIndex = 1;
            // 
            // cmdInfo
            // 
            this.cmdInfo.Location = new System.Drawing.Point(61, 116);
            this.cmdInfo.Name = "cmdInfo";
            this.cmdInfo.Size = new System.Drawing.Size(75, 23);
            this.cmdInfo.TabIndex = 2;
            this.cmdInfo.Text = "Inf. del Papel";
            this.cmdInfo.Click += new System.EventHandler(this.cmdInfo_Click);
            // 
            // cmdCrear
            // 
            this.cmdCrear.Enabled = false;
            this.cmdCrear.Location = new System.Drawing.Point(171, 116);
            this.cmdCrear.Name = "cmdCrear";
            this.cmdCrear.Size = new System.Drawing.Size(75, 23);
            this.cmdCrear.TabIndex = 3;
            this.cmdCrear.Text = "Crear";
            // 
            // cmdEliminar
            // 
            this.cmdEliminar.Enabled = false;
            this.cmdEliminar.Location = new System.Drawing.Point(281, 116);
            this.cmdEliminar.Name = "cmdEliminar";
            this.cmdEliminar.Size = new System.Drawing.Size(75, 23);
            this.cmdEliminar.TabIndex = 4;
            this.cmdEliminar.Text = "Eliminar";
            // 
            // cmdSalir
            // 
            this.cmdSalir.Location = new System.Drawing.Point(391, 116);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(75, 23);
            this.cmdSalir.TabIndex = 5;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // lblPrinters
            // 
            this.lblPrinters.Location = new System.Drawing.Point(20, 23);
            this.lblPrinters.Name = "lblPrinters";
            this.lblPrinters.Size = new System.Drawing.Size(100, 23);
            this.lblPrinters.TabIndex = 6;
            this.lblPrinters.Text = "Impresoras:";
            // 
            // lblPapers
            // 
            this.lblPapers.Location = new System.Drawing.Point(20, 63);
            this.lblPapers.Name = "lblPapers";
            this.lblPapers.Size = new System.Drawing.Size(100, 23);
            this.lblPapers.TabIndex = 7;
            this.lblPapers.Text = "Papeles:";
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(20, 160);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(450, 51);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "Administración de papel media hoja (21.59 x 13.97 cm).\n*Crear/Eliminar no disponible en apis de windows modernos (10, 11 y superiores).";
            // 
            // frmCreaPapel
            // 
            this.ClientSize = new System.Drawing.Size(508, 220);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.cbSize);
            this.Controls.Add(this.cmdInfo);
            this.Controls.Add(this.cmdCrear);
            this.Controls.Add(this.cmdEliminar);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.lblPrinters);
            this.Controls.Add(this.lblPapers);
            this.Controls.Add(this.lblDesc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmCreaPapel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QualeTra - Crear Papel";
            this.Load += new System.EventHandler(this.frmCreaPapel_Load);
            this.ResumeLayout(false);
        }
    }
}
