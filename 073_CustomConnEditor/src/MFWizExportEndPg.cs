/*
 * Final page of the export wizard; it checks that the export file's folder exists and is writable
 * before listing what will be exported. On each display Finish is enabled first, then disabled
 * again with a warning if either check fails, so a later visit after the path is corrected can
 * enable it. When both checks pass, the text shows the export file and one line per connection in
 * ConnData.exportConnList.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.IO;
using MFWizard;
using ValvoZa;

namespace CustomConnEditor {
  public class MFWizExportEndPg : MFWizardExtPage {
    private System.ComponentModel.IContainer components;

    public ConnData myData;

    public MFWizExportEndPg(ref ConnData mdata) {
      InitializeComponent();

      myData = mdata;
    }

    public override void OnVisibleChanged() {
      String directory = "";

      if (Visible) {
        this.WizardPageHelpID = "ADOCONNEXPFINISH";
        Parent.Controls["btnFinish"].Enabled = true;
        
        // An export path with no folder part, such as a bare file name, yields an empty directory,
        // which Directory.Exists rejects, so it gets the missing-folder warning.
        directory = Path.GetDirectoryName(myData.exportFile);
        bool fAccessible = false;
        if (Directory.Exists(directory))
        {
            UserFileAccessRights accessRights = new UserFileAccessRights(directory);
            fAccessible = accessRights.canWrite();

        }
        else
        {
            MessageBox.Show(GetMessage("Err0061"), GetMessage("Wiz0053"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Parent.Controls["btnFinish"].Enabled = false;
            return;
        }
        // Returning early leaves the summary text as it was and Finish disabled.
        if (!fAccessible)
        {

            MessageBox.Show(GetMessage("Err0062"), GetMessage("Wiz0053"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Parent.Controls["btnFinish"].Enabled = false;
            return;
        }

                
        txtText.Text = GetMessage("Wiz0061") + "\r\n\r\n";
        txtText.Text += GetMessage("Wiz0062") + ":\r\n\r\n" + myData.exportFile + "\r\n\r\n";
        txtText.Text += GetMessage("Wiz0060") + ":\r\n\r\n";

        // Each connection is written with its ToString on its own line; an empty list leaves just
        // the headings.
        for (int i = 0; i < myData.exportConnList.Count; i++) {
          txtText.Text += myData.exportConnList[i].ToString() + "\r\n";
        }        
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Data Methods and Fields
    public String GetMessage(String MsgId) {
      return myData.rm.GetString(MsgId, CultureInfo.CurrentCulture);
    }
    #endregion Data Methods and Fields

    #region Windows Form Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFWizExportEndPg));
      ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
      this.SuspendLayout();
      // 
      // picWatermark
      // 
      resources.ApplyResources(this.picWatermark, "picWatermark");
      // 
      // txtText
      // 
      resources.ApplyResources(this.txtText, "txtText");
      // 
      // MFWizExportEndPg
      // 
      this.Name = "MFWizExportEndPg";
      ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

  }
}
