/*
 * Downloads an installer file to a given path, shows its progress, and passes the finished file on
 * to the install step. Loading the form starts the download on a worker task. It calls
 * StartDownload directly, or goes through ResumeDownload when the in-progress flag file already
 * sits next to the target. StartDownload writes two flag files beside the target, and the
 * completion handler deletes both once the file arrives without error, then enables Continuar.
 * Continuar hides this form and shows InstallWindow modally with the same path, while Salir
 * cancels any running transfer, deletes the lock flag and ends the process.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using InstaladorSetup.Enums;
using InstaladorSetup.Properties;
using InstaladorSetup.Utilities;

namespace InstaladorSetup.Forms
{
  public class DownloadWindow : Form
  {
    private string downloadPath;
    /// <summary>
    /// Flag file in the target's folder. Its existence at load selects ResumeDownload, and it is
    /// deleted only after a download that finishes without error.
    /// </summary>
    private string downloadInProgressPath;
    /// <summary>
    /// Lock flag holding this machine's name. It is deleted after a download without error and also
    /// when Salir is pressed.
    /// </summary>
    private string downloadLockPath;
    private string programDownload;
    private string sUrl;
    /// <summary>
    /// Set in OnFormClosing before the client is torn down. The progress handler checks it both
    /// before and inside the marshalled call.
    /// </summary>
    private bool ventanaCerrada = false;

    private WebClient webClient;

    private Button btnSalir;

    private Button btnContinuar;

    private Label lblInfo;

    private LinkLabel linkAprendeComo;

    private LinkLabel linkDescarga;

    private LinkLabel linkGuiaInstalacion;
    private ProgressBar progressBarDownload;
    private Label lblProgress;

    private IContainer components = null;
    public DownloadWindow(string downloadPath)
    {
      try
      {
        Utils.ShowMsg("Constructor de DownloadWindow ejecutado", InstaladorEnum.MessageType.Debug);
        InitializeComponent();
        this.downloadPath = downloadPath;
        // For a target of C:\Temp\setup.exe, the flags become C:\Temp\download_in_progress.flag
        // and C:\Temp\download_lock.flag.
        downloadInProgressPath = Path.Combine(Path.GetDirectoryName(downloadPath), "download_in_progress.flag");
        downloadLockPath = Path.Combine(Path.GetDirectoryName(downloadPath), "download_lock.flag");
        // Remote file name that StartDownload appends to the base address.
        programDownload = Program.programDownload;
        // Handlers are wired after InitializeComponent so the controls exist. An exception here is
        // only logged, which can leave the form partly wired.
        Load += DownloadWindow_Load;
        btnContinuar.Click += BtnContinuar_Click;
        btnSalir.Click += BtnSalir_Click;
        linkGuiaInstalacion.LinkClicked += LinkGuiaInstalacion_LinkClicked;
      }
      catch (Exception ex2)
      {
        Utils.ShowMsg("Error en el constructor de DownloadWindow: " + ex2.Message, InstaladorEnum.MessageType.Debug);
      }
    }

    private async void DownloadWindow_Load(object sender, EventArgs e)
    {
      try
      {
        Utils.ShowMsg("DownloadWindow_Load ejecutado", InstaladorEnum.MessageType.Debug);
        base.StartPosition = FormStartPosition.CenterScreen;
        base.BackgroundImage = Resources.background;
        base.BackgroundImageLayout = ImageLayout.Stretch;
        // Continuar stays disabled until EnableButtons runs from the completion handler.
        btnContinuar.Enabled = false;
        if (File.Exists(downloadInProgressPath))
        {
          Utils.ShowMsg("Archivo de control " + downloadInProgressPath + " encontrado. Intentando reanudar descarga...", InstaladorEnum.MessageType.Debug);
          // Both branches run off the UI thread. The await covers only starting the transfer,
          // because DownloadFileAsync returns before the file arrives.
          await Task.Run(() => ResumeDownload());
        }
        else
        {
          Utils.ShowMsg("Iniciando nueva descarga...", InstaladorEnum.MessageType.Debug);
          await Task.Run(() => StartDownload());
        }
      }
      catch (Exception exc)
      {
        Utils.ShowMsg("Error en DownloadWindow_Load: " + exc.Message, InstaladorEnum.MessageType.Debug);
      }
    }

    private void StartDownload()
    {
      try
      {
        Utils.ShowMsg("Iniciando StartDownload en " + downloadPath, InstaladorEnum.MessageType.Debug);

        // A missing target folder ends the whole process with the DirectoryNotFound exit code
        // instead of returning.
        if (!Directory.Exists(Path.GetDirectoryName(downloadPath)))
        {
            Utils.ShowMsg("Error: La carpeta de descarga no existe.", InstaladorEnum.MessageType.Debug);
            Environment.Exit(InstaladorEnum.ExitCodeEnum.DirectoryNotFound.GetHashCode());
        }

        Utils.ShowMsg("Iniciando WebClient_DownloadProgressChanged", InstaladorEnum.MessageType.Debug);
        webClient = new WebClient();
        webClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
        webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;

        // The flags are written before the request starts, so a run cut off mid-transfer leaves
        // the in-progress flag for the next launch to find.
        File.WriteAllText(downloadInProgressPath, "true");
        File.WriteAllText(downloadLockPath, Environment.MachineName);
        sUrl = "https://descargas-instalador.example/setuppublic/" + programDownload;
        Utils.ShowMsg("Url de descarga:" + sUrl, InstaladorEnum.MessageType.Debug);
        // WebClient writes straight to downloadPath and reports back only through the two handlers
        // attached above.
        webClient.DownloadFileAsync(new Uri(sUrl), downloadPath);
      }
      catch (Exception ex)
      {
        Utils.ShowMsg("Error en StartDownload: " + ex.Message, InstaladorEnum.MessageType.Debug);
      }
    }

    private void ResumeDownload()
    {
      try
      {
        Utils.ShowMsg("Iniciando ResumeDownload...", InstaladorEnum.MessageType.Debug);
        // Delegates to StartDownload, so a resumed run rewrites both flags and fetches the file
        // again into the same path.
        StartDownload();
      }
      catch (Exception ex)
      {
        Utils.ShowMsg("Error en ResumeDownload: " + ex.Message, InstaladorEnum.MessageType.Debug);
      }
    }

    private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
    {
      // Returns early when the form is closing, disposed or has no window handle, since Invoke
      // needs a handle.
      if (ventanaCerrada || this.IsDisposed || !this.IsHandleCreated)
        return;

      if (this.InvokeRequired)
      {
        try
        {
          this.Invoke(new MethodInvoker(() =>
          {
            // Checked again on the UI thread because the form can close between the outer check
            // and this call.
            if (!(ventanaCerrada || this.IsDisposed) && !progressBarDownload.IsDisposed)
            {
              progressBarDownload.Value = e.ProgressPercentage;
              // Draws the percentage over the bar itself. At the designer size of 359 by 23, the
              // text starts at x = 359/2 - 10 = 169 and y = 23/2 - 7 = 4 with integer division.
              progressBarDownload.CreateGraphics().DrawString(
                $"{e.ProgressPercentage}%",
                new Font("Arial", 10f, FontStyle.Regular),
                Brushes.White,
                new PointF(progressBarDownload.Width / 2 - 10, progressBarDownload.Height / 2 - 7)
              );
            }
          }));
        }
        catch (ObjectDisposedException)
        {
          // The form can be disposed while the call waits to be marshalled; that case is logged
          // and the update dropped.
          Utils.ShowMsg("Error en WebClient_DownloadProgressChanged", InstaladorEnum.MessageType.Debug);
        }
      }
    }

    private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
    {
      // Runs on the UI thread. On error, both flags stay on disk, so the next launch takes the
      // resume branch, and Continuar stays disabled.
      Invoke(new MethodInvoker(() =>
      {
        if (e.Error != null)
        {
          Utils.ShowMsg("Error en WebClient_DownloadFileCompleted: " + e.Error.Message, InstaladorEnum.MessageType.Error);
        }
        else
        {
          Utils.ShowMsg("Descarga completada correctamente.", InstaladorEnum.MessageType.Debug);

          // Disposing the client and clearing the field means OnFormClosing and Salir find nothing
          // left to cancel.
          if (webClient != null)
          {
            webClient.Dispose();
            webClient = null;
          }

          if (File.Exists(downloadLockPath))
            File.Delete(downloadLockPath);

          if (File.Exists(downloadInProgressPath))
            File.Delete(downloadInProgressPath);

          EnableButtons();
          Application.DoEvents();
        }
      }));
    }


    /// <summary>
    /// Called from inside the completion handler's Invoke, so this nested Invoke runs synchronously
    /// on the same UI thread.
    /// </summary>
    private void EnableButtons()
    {
        // Asegurarse que los cambios se realicen en el hilo de UI
        Invoke(new MethodInvoker(() =>
        {
            // Actualizar estado de los botones
            btnContinuar.Enabled = true;
            btnSalir.Enabled = true;

            // Aplicar estilos al botón Continuar
            btnContinuar.BackColor = SystemColors.Highlight;
            btnContinuar.FlatAppearance.BorderColor = SystemColors.Highlight;
            btnContinuar.FlatAppearance.BorderSize = 2;
            btnContinuar.FlatStyle = FlatStyle.Flat;
            btnContinuar.Font = new Font("Microsoft Sans Serif", 9.75f);
            btnContinuar.ForeColor = SystemColors.ButtonHighlight;

            // Forzar actualización visual inmediata
            btnContinuar.Refresh();
            btnSalir.Refresh();
            Application.DoEvents();
        }));
    }

    private void BtnContinuar_Click(object sender, EventArgs e)
    {
      Utils.ShowMsg("Botón 'Continuar' DownloadWindow presionado", InstaladorEnum.MessageType.Debug);
      Invoke(new MethodInvoker(() =>
      {
        // Hides this form and then shows InstallWindow modally with the same path. Close runs only
        // after that dialog returns, and the using block disposes it.
        Hide();
        using (InstallWindow installWindow = new InstallWindow(downloadPath))
        {
          installWindow.ShowDialog();
        }
        Close();
      }));
    }

    private void BtnSalir_Click(object sender, EventArgs e)
    {
        Utils.ShowMsg("Botón 'Salir' DownloadWindow presionado", InstaladorEnum.MessageType.Debug);
        Invoke(new System.Windows.Forms.MethodInvoker(() =>
        {
            
            // Cancels any running transfer first. Only the lock flag is deleted below, so the
            // in-progress flag stays and a later launch takes the resume branch.
            if (webClient != null && webClient.IsBusy)
                webClient.CancelAsync();
            
            // Close raises OnFormClosing, which detaches the handlers and disposes the client
            // before the lock flag is touched.
            Close();
            
            if (File.Exists(downloadLockPath))
            {
                File.Delete(downloadLockPath);
            }
            
            // Ends the process with the DownloadExit code, so nothing after this window runs.
            Environment.Exit(InstaladorEnum.ExitCodeEnum.DownloadExit.GetHashCode());
        }));
    }

    private void LinkGuiaInstalacion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The target is decrypted on each click, and the result is passed to the shell, which opens
      // it with whatever handler is registered for it.
      var urlDescarga = AesEncryptor.Decrypt("K5WXQn/kLU+sK+水EFt/WBOhz+huNM36cogdKTg7YXI+IN4PBAluq4OuPg/Pc2wq");

      try
      {
        Utils.ShowMsg("Abriendo la guía de instalación desde DownloadWindow...", InstaladorEnum.MessageType.Debug);
        ProcessStartInfo psi = new ProcessStartInfo
        {
          FileName = urlDescarga,
          UseShellExecute = true
        };
        Process.Start(psi);
      }
      catch (Exception ex)
      {
        Utils.ShowMsg("Error en LinkGuiaInstalacion_LinkClicked: " + ex.Message, InstaladorEnum.MessageType.Debug);
      }
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // Set first so progress events that arrive during teardown return early.
      ventanaCerrada = true;
      if (webClient != null)
      {
        if (webClient.IsBusy)
        {
          webClient.CancelAsync();
        }
        // The handlers are detached before disposal so callbacks from a cancelled transfer no
        // longer reach this form.
        webClient.DownloadProgressChanged -= WebClient_DownloadProgressChanged;
        webClient.DownloadFileCompleted -= WebClient_DownloadFileCompleted;
        webClient.Dispose();
        webClient = null;
      }
      base.OnFormClosing(e);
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadWindow));
      btnSalir = new Button();
      btnContinuar = new Button();
      lblInfo = new Label();
      linkAprendeComo = new LinkLabel();
      linkDescarga = new LinkLabel();
      linkGuiaInstalacion = new LinkLabel();
      progressBarDownload = new ProgressBar();
      lblProgress = new Label();
      SuspendLayout();

      btnSalir.BackColor = SystemColors.Highlight;
      btnSalir.FlatAppearance.BorderColor = SystemColors.Highlight;
      btnSalir.FlatAppearance.BorderSize = 2;
      btnSalir.FlatStyle = FlatStyle.Flat;
      btnSalir.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      btnSalir.ForeColor = SystemColors.HighlightText;
      btnSalir.Location = new System.Drawing.Point(524, 418);
      btnSalir.Margin = new Padding(4);
      btnSalir.Name = "btnSalir";
      btnSalir.Size = new Size(100, 28);
      btnSalir.TabIndex = 12;
      btnSalir.Text = "Salir";
      btnSalir.UseVisualStyleBackColor = false;

      btnContinuar.FlatStyle = FlatStyle.Flat;
      btnContinuar.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      btnContinuar.Location = new System.Drawing.Point(377, 418);
      btnContinuar.Margin = new Padding(4);
      btnContinuar.Name = "btnContinuar";
      btnContinuar.Size = new Size(100, 28);
      btnContinuar.TabIndex = 11;
      btnContinuar.Text = "Continuar";
      btnContinuar.UseVisualStyleBackColor = false;

      lblInfo.BackColor = Color.Transparent;
      lblInfo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      lblInfo.Location = new System.Drawing.Point(262, 105);
      lblInfo.Margin = new Padding(4, 0, 4, 0);
      lblInfo.Name = "lblInfo";
      lblInfo.Size = new Size(362, 55);
      lblInfo.TabIndex = 10;
      lblInfo.Text = "Estamos descargando el instalador de la versión 10.1 este proceso podrá tardar unos minutos. Conoce la guía   de instalación mientras se completa la descarga";

      linkAprendeComo.BackColor = Color.Transparent;
      linkAprendeComo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
      linkAprendeComo.Location = new System.Drawing.Point(264, 121);
      linkAprendeComo.Margin = new Padding(4, 0, 4, 0);
      linkAprendeComo.Name = "linkAprendeComo";
      linkAprendeComo.Size = new Size(99, 15);
      linkAprendeComo.TabIndex = 15;
      linkAprendeComo.TabStop = true;
      linkAprendeComo.Text = "aprende cómo";

      linkDescarga.BackColor = Color.Transparent;
      linkDescarga.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
      linkDescarga.Location = new System.Drawing.Point(264, 106);
      linkDescarga.Margin = new Padding(4, 0, 4, 0);
      linkDescarga.Name = "linkDescarga";
      linkDescarga.Size = new Size(68, 15);
      linkDescarga.TabIndex = 14;
      linkDescarga.TabStop = true;
      linkDescarga.Text = "Descarga";


      linkGuiaInstalacion.AutoSize = true;
      linkGuiaInstalacion.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
      linkGuiaInstalacion.ForeColor = Color.Transparent;
      linkGuiaInstalacion.Location = new System.Drawing.Point(540, 121);
      linkGuiaInstalacion.Name = "linkGuiaInstalacion";
      linkGuiaInstalacion.Size = new Size(38, 16);
      linkGuiaInstalacion.TabIndex = 16;
      linkGuiaInstalacion.TabStop = true;
      linkGuiaInstalacion.Text = "guía";

      // ProgressBar
      progressBarDownload.Location = new System.Drawing.Point(265, 284);
      progressBarDownload.Name = "progressBarDownload";
      progressBarDownload.Size = new Size(359, 23);
      progressBarDownload.TabIndex = 17;

      lblProgress.AutoSize = true;
      lblProgress.Location = new System.Drawing.Point(576, 311);
      lblProgress.Name = "lblProgress";
      lblProgress.Size = new Size(0, 16);
      lblProgress.TabIndex = 18;

      AutoScaleDimensions = new SizeF(8f, 16f);
      AutoScaleMode = AutoScaleMode.Font;
      BackgroundImage = Resources.background;
      BackgroundImageLayout = ImageLayout.Stretch;
      ClientSize = new Size(651, 481);
      Controls.Add(lblProgress);
      Controls.Add(progressBarDownload);
      Controls.Add(linkGuiaInstalacion);
      Controls.Add(btnSalir);
      Controls.Add(btnContinuar);
      Controls.Add(lblInfo);
      Controls.Add(linkAprendeComo);
      Controls.Add(linkDescarga);
      Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      Icon = (Icon)resources.GetObject("$this.Icon");
      Margin = new Padding(4);
      MaximizeBox = false;
      Name = "DownloadWindow";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Instalador Fensatix versión 10.1";
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
