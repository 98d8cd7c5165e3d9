/*
 * First prompt of the flow, offering to download the installer now, postpone, or stop asking.
 * Downloading hands control to a modal DownloadWindow and closes this form once that window
 * returns. The other two choices write a flag file beside downloadPath and end the process at once
 * with an ExitCodeEnum value. Unlike InstallWindow's flags, these names carry no machine name, so
 * every machine using the same folder shares them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using InstaladorSetup.Enums;
using InstaladorSetup.Properties;
using InstaladorSetup.Utilities;

namespace InstaladorSetup.Forms
{
  /// <summary>
  /// First window: download the installer now (DownloadWindow), postpone the download a day
  /// (postpone_download.flag) or never show again (no_mostrar_mas.flag).
  /// </summary>
  public class MainWindow : Form
  {
    private string downloadPath;
    private string postponePath;
    private string noMostrarMasPath;

    private Button btnDescargar;
    private Button btnAplazar;
    private Button btnNoMostrar;
    private Label lblInfo;

    private IContainer components = null;

    public MainWindow(string downloadPath)
    {
      Utils.ShowMsg("Constructor de MainWindow ejecutado", InstaladorEnum.MessageType.Debug);
      InitializeComponent();
      this.downloadPath = downloadPath;
      postponePath = Path.Combine(Path.GetDirectoryName(downloadPath), "postpone_download.flag");
      noMostrarMasPath = Path.Combine(Path.GetDirectoryName(downloadPath), "no_mostrar_mas.flag");
      btnDescargar.Click += BtnDescargar_Click;
      btnAplazar.Click += BtnAplazar_Click;
      btnNoMostrar.Click += BtnNoMostrar_Click;
    }

    private void BtnDescargar_Click(object sender, EventArgs e)
    {
      Utils.ShowMsg("Botón 'Descargar' MainWindow presionado", InstaladorEnum.MessageType.Debug);
      // Hiding first leaves only DownloadWindow on screen; the using block disposes it once
      // ShowDialog returns, and Close then ends this form whatever the download did.
      Hide();
      using (DownloadWindow downloadWindow = new DownloadWindow(downloadPath))
      {
        downloadWindow.ShowDialog();
      }
      Close();
    }

    private void BtnAplazar_Click(object sender, EventArgs e)
    {
      Utils.ShowMsg("Botón 'Aplazar' MainWindow presionado", InstaladorEnum.MessageType.Debug);
      // Records the current time plus one day, then exits with DownloadPostponed (6).
      File.WriteAllText(postponePath, DateTime.Now.AddDays(1).ToString());
      Environment.Exit(InstaladorEnum.ExitCodeEnum.DownloadPostponed.GetHashCode());
    }

    private void BtnNoMostrar_Click(object sender, EventArgs e)
    {
      Utils.ShowMsg("Botón 'No mostrar más' MainWindow presionado", InstaladorEnum.MessageType.Debug);
      // The file holds the fixed text "true", and the process exits with NoShowMore (2).
      File.WriteAllText(noMostrarMasPath, "true");
      Environment.Exit(InstaladorEnum.ExitCodeEnum.NoShowMore.GetHashCode());
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      btnDescargar = new Button();
      btnAplazar = new Button();
      btnNoMostrar = new Button();
      lblInfo = new Label();
      SuspendLayout();

      btnDescargar.FlatStyle = FlatStyle.Flat;
      btnDescargar.BackColor = SystemColors.Highlight;
      btnDescargar.ForeColor = SystemColors.HighlightText;
      btnDescargar.Location = new Point(524, 418);
      btnDescargar.Name = "btnDescargar";
      btnDescargar.Size = new Size(100, 28);
      btnDescargar.TabIndex = 0;
      btnDescargar.Text = "Descargar";
      btnDescargar.UseVisualStyleBackColor = false;

      btnAplazar.FlatStyle = FlatStyle.Flat;
      btnAplazar.Location = new Point(377, 418);
      btnAplazar.Name = "btnAplazar";
      btnAplazar.Size = new Size(100, 28);
      btnAplazar.TabIndex = 1;
      btnAplazar.Text = "Aplazar";

      btnNoMostrar.FlatStyle = FlatStyle.Flat;
      btnNoMostrar.Location = new Point(230, 418);
      btnNoMostrar.Name = "btnNoMostrar";
      btnNoMostrar.Size = new Size(120, 28);
      btnNoMostrar.TabIndex = 2;
      btnNoMostrar.Text = "No mostrar más";

      lblInfo.BackColor = Color.Transparent;
      lblInfo.Location = new Point(262, 105);
      lblInfo.Name = "lblInfo";
      lblInfo.Size = new Size(362, 55);
      lblInfo.TabIndex = 3;
      lblInfo.Text = "Está disponible el instalador de la versión 10.1. ¿Deseas descargarlo ahora?";

      AutoScaleDimensions = new SizeF(8f, 16f);
      AutoScaleMode = AutoScaleMode.Font;
      BackgroundImage = Resources.background;
      BackgroundImageLayout = ImageLayout.Stretch;
      ClientSize = new Size(651, 481);
      Controls.Add(btnDescargar);
      Controls.Add(btnAplazar);
      Controls.Add(btnNoMostrar);
      Controls.Add(lblInfo);
      Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      Name = "MainWindow";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Instalador Fensatix versión 10.1";
      ResumeLayout(false);
    }
  }
}
