/*
 * Offers to run the installer at programPath now or postpone it. Each button ends the whole
 * process with an ExitCodeEnum value, so a click never hands control back to whoever showed the
 * form. Both choices record themselves in a flag file in the installer's own folder. The flag's
 * name includes Environment.MachineName, so machines that share that folder keep separate records.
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
  /// Runs the downloaded installer (installed_machine.flag when it ran) or postpones the
  /// installation on this machine for a day (postpone_install_machine.flag).
  /// </summary>
  public class InstallWindow : Form
  {
    private string programPath;
    private string installedPath;
    private string installPostponePath;

    private Button btnInstalar;
    private Button btnAplazar;
    private Label lblInfo;

    private IContainer components = null;

    public InstallWindow(string programPath)
    {
      Utils.ShowMsg("Constructor de InstallWindow ejecutado", InstaladorEnum.MessageType.Debug);
      InitializeComponent();
      this.programPath = programPath;
      string machine = Environment.MachineName;
      // Both flag paths are built once, from the installer's folder and this machine's name; for
      // example, machine PC01 with programPath D:\setup\app.exe gives
      // D:\setup\installed_PC01.flag.
      installedPath = Path.Combine(Path.GetDirectoryName(programPath), $"installed_{machine}.flag");
      installPostponePath = Path.Combine(Path.GetDirectoryName(programPath), $"postpone_install_{machine}.flag");
      btnInstalar.Click += BtnInstalar_Click;
      btnAplazar.Click += BtnAplazar_Click;
    }

    private void BtnInstalar_Click(object sender, EventArgs e)
    {
      Utils.ShowMsg("Botón 'Instalar' InstallWindow presionado: " + programPath, InstaladorEnum.MessageType.Debug);
      // The window is hidden before the installer is launched, so it does not stay on screen over
      // it.
      Hide();
      // Environment.Exit does not return, so the error lines below run only when the launch
      // reports false; on success the flag stores the launch time and the process exits with
      // InstalledApplication (3).
      if (Utils.ExecuteExternalApp(programPath, ""))
      {
        File.WriteAllText(installedPath, DateTime.Now.ToString());
        Environment.Exit(InstaladorEnum.ExitCodeEnum.InstalledApplication.GetHashCode());
      }
      Utils.ShowMsg("No se pudo ejecutar el instalador: " + programPath, InstaladorEnum.MessageType.Error);
      Environment.Exit(InstaladorEnum.ExitCodeEnum.InstallError.GetHashCode());
    }

    private void BtnAplazar_Click(object sender, EventArgs e)
    {
      Utils.ShowMsg("Botón 'Aplazar' InstallWindow presionado", InstaladorEnum.MessageType.Debug);
      // Stores the current time plus one day (a click at 10:00 records 10:00 the next day), then
      // exits with InstallPostponed (4).
      File.WriteAllText(installPostponePath, DateTime.Now.AddDays(1).ToString());
      Environment.Exit(InstaladorEnum.ExitCodeEnum.InstallPostponed.GetHashCode());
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
      btnInstalar = new Button();
      btnAplazar = new Button();
      lblInfo = new Label();
      SuspendLayout();

      btnInstalar.FlatStyle = FlatStyle.Flat;
      btnInstalar.BackColor = SystemColors.Highlight;
      btnInstalar.ForeColor = SystemColors.HighlightText;
      btnInstalar.Location = new Point(524, 418);
      btnInstalar.Name = "btnInstalar";
      btnInstalar.Size = new Size(100, 28);
      btnInstalar.TabIndex = 0;
      btnInstalar.Text = "Instalar";
      btnInstalar.UseVisualStyleBackColor = false;

      btnAplazar.FlatStyle = FlatStyle.Flat;
      btnAplazar.Location = new Point(377, 418);
      btnAplazar.Name = "btnAplazar";
      btnAplazar.Size = new Size(100, 28);
      btnAplazar.TabIndex = 1;
      btnAplazar.Text = "Aplazar";

      lblInfo.BackColor = Color.Transparent;
      lblInfo.Location = new Point(262, 105);
      lblInfo.Name = "lblInfo";
      lblInfo.Size = new Size(362, 55);
      lblInfo.TabIndex = 2;
      lblInfo.Text = "El instalador de la versión 10.1 está listo. ¿Deseas instalarlo ahora?";

      AutoScaleDimensions = new SizeF(8f, 16f);
      AutoScaleMode = AutoScaleMode.Font;
      BackgroundImage = Resources.background;
      BackgroundImageLayout = ImageLayout.Stretch;
      ClientSize = new Size(651, 481);
      Controls.Add(btnInstalar);
      Controls.Add(btnAplazar);
      Controls.Add(lblInfo);
      Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      Name = "InstallWindow";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Instalador Fensatix versión 10.1";
      ResumeLayout(false);
    }
  }
}
