/*
 * Final page of the import wizard; it rebuilds its summary each time it is shown from localized
 * headings, the import file, and one line per entry in ConnData.importConnList taken from each
 * entry's ToString. It also sets its help topic and records itself in ConnData.fromPage.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using MFWizard;

namespace CustomConnEditor {
  public class MFWizImportEndPg : MFWizardExtPage {
    private System.ComponentModel.IContainer components;

    public ConnData myData;

    public MFWizImportEndPg(ref ConnData mdata) {
      InitializeComponent();

      myData = mdata;
    }

    public override void OnVisibleChanged() {
      if (Visible) {
        // Starting with = rather than += clears the text left by an earlier visit.
        txtText.Text = GetMessage("Wiz0058") + "\r\n\r\n";
        txtText.Text += GetMessage("Wiz0059") + ":\r\n\r\n" + myData.importFile + "\r\n\r\n";
        txtText.Text += GetMessage("Wiz0060") + ":\r\n\r\n";

        // An empty list leaves only the headings.
        for (int i = 0; i < myData.importConnList.Count; i++) {
          txtText.Text += myData.importConnList[i].ToString() + "\r\n";
        }

        this.WizardPageHelpID = "ADOCONNIMPFINISH";
        myData.fromPage = "MFWizImportEndPg";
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFWizEndPg));
      ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
      this.SuspendLayout();
      // 
      // picWatermark
      // 
      resources.ApplyResources(this.picWatermark, "picWatermark");
      // 
      // MFWizEndPg
      // 
      this.Name = "MFWizEndPg";
      ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

  }
}
