/*
 * On Load the form shows what DisplayManager.Load returns, and Guardar writes the five fields back
 * through DisplayManager.Save. Probar goes through DisplayManager.PrintLine, which reads
 * Display.cfg again, so it tests the saved values, not unsaved edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QualeTra.Display
{
    /// <summary>
    /// Edits the customer display parameters (Display.cfg) and sends a test line.
    /// </summary>
    public class frmCreaDisplay : Form
    {
        private TextBox txtInicializa;
        private NumericUpDown numLimpia;
        private TextBox txtPuerto;
        private NumericUpDown numLineas;
        private NumericUpDown numLongitud;
        private Button cmdGuardar;
        private Button cmdProbar;
        private Button cmdSalir;
        private IContainer components = null;

        public frmCreaDisplay()
        {
            InitializeComponent();
        }

        private void frmCreaDisplay_Load(object sender, EventArgs e)
        {
            DisplayConfig cfg = DisplayManager.Load();
            txtInicializa.Text = cfg.Inicializa;
            // Setting Value outside a control's Minimum and Maximum throws, so a saved clear
            // character over 255, a line count outside 1 to 4 or a length outside 1 to 80 stops
            // the Load handler.
            numLimpia.Value = cfg.CaracterLimpia;
            txtPuerto.Text = cfg.Puerto;
            numLineas.Value = cfg.CantidadLineas;
            numLongitud.Value = cfg.Longitud;
        }

        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            // The text fields are trimmed and the decimal values are cut to int before saving.
            DisplayManager.Save(new DisplayConfig
            {
                Inicializa = txtInicializa.Text.Trim(),
                CaracterLimpia = (int)numLimpia.Value,
                Puerto = txtPuerto.Text.Trim(),
                CantidadLineas = (int)numLineas.Value,
                Longitud = (int)numLongitud.Value
            });
            MessageBox.Show("Parámetros de Display guardados.", Text);
        }

        private void cmdProbar_Click(object sender, EventArgs e)
        {
            if (!DisplayManager.PrintLine("PRUEBA DE DISPLAY"))
                MessageBox.Show("No se pudo imprimir en el display.", Text);
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label goes at x 20 and the control at x 180 on the same row; the label sits 3 pixels
        /// lower to line up with the control's text.
        /// </summary>
        private void AddRow(string texto, Control control, int y)
        {
            Controls.Add(new Label { Text = texto, Location = new System.Drawing.Point(20, y + 3), Size = new System.Drawing.Size(150, 20) });
            control.Location = new System.Drawing.Point(180, y);
            control.Size = new System.Drawing.Size(120, 20);
            Controls.Add(control);
        }

        /// <summary>
        /// The rows are 30 pixels apart from y 20 to 140, so the buttons at y 190 sit below the
        /// last row.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtInicializa = new TextBox();
            this.numLimpia = new NumericUpDown { Maximum = 255 };
            this.txtPuerto = new TextBox();
            this.numLineas = new NumericUpDown { Minimum = 1, Maximum = 4 };
            this.numLongitud = new NumericUpDown { Minimum = 1, Maximum = 80 };
            this.cmdGuardar = new Button { Text = "Guardar", Location = new System.Drawing.Point(20, 190), Size = new System.Drawing.Size(80, 23) };
            this.cmdProbar = new Button { Text = "Probar", Location = new System.Drawing.Point(120, 190), Size = new System.Drawing.Size(80, 23) };
            this.cmdSalir = new Button { Text = "Salir", Location = new System.Drawing.Point(220, 190), Size = new System.Drawing.Size(80, 23) };
            this.SuspendLayout();
            AddRow("Cadena de inicialización", txtInicializa, 20);
            AddRow("Caracter limpia display", numLimpia, 50);
            AddRow("Puerto", txtPuerto, 80);
            AddRow("Cantidad de líneas", numLineas, 110);
            AddRow("Longitud de la línea", numLongitud, 140);
            this.cmdGuardar.Click += new EventHandler(this.cmdGuardar_Click);
            this.cmdProbar.Click += new EventHandler(this.cmdProbar_Click);
            this.cmdSalir.Click += new EventHandler(this.cmdSalir_Click);
            this.Controls.Add(this.cmdGuardar);
            this.Controls.Add(this.cmdProbar);
            this.Controls.Add(this.cmdSalir);
            this.ClientSize = new System.Drawing.Size(330, 235);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmCreaDisplay";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración de Display";
            this.Load += new EventHandler(this.frmCreaDisplay_Load);
            this.ResumeLayout(false);
        }
    }
}
