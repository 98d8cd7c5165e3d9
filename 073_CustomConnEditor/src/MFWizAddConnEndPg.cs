/*
 * Shows the closing summary of the add-connection wizard and records itself as the page last shown
 * in the shared ConnData. Each time the page becomes visible, the text is rebuilt from localized
 * headings plus the DSN and the chosen provider, so changes made on earlier pages appear when the
 * user comes back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using MFWizard;

namespace CustomConnEditor {
  public class MFWizAddConnEndPg : MFWizardExtPage {
    private System.ComponentModel.IContainer components;

    public ConnData myData;

    public MFWizAddConnEndPg(ref ConnData mdata) {
      InitializeComponent();

      myData = mdata;
    }

    public override void OnVisibleChanged() {
      if (Visible) {
        // Assigning with = resets the text, so repeated visits do not stack copies.
        txtText.Text = GetMessage("Wiz0055") + "\r\n\r\n";
        txtText.Text += GetMessage("Wiz0056") + ":\r\n\r\n" + myData.DSN + "\r\n\r\n";
        txtText.Text += GetMessage("Wiz0057") + ":\r\n\r\n" + myData.ProviderSelected;

        // For OLE DB the OLE DB provider picked on its own page is appended; the test is in lower
        // case.
        if (myData.ProviderSelected.ToLower() == "system.data.oledb") {
          txtText.Text += " - " + myData.OLEDBProviderSelected;
        }
 
        this.WizardPageHelpID = "ADOCONNADDCONNFINISH";
        myData.fromPage = "MFWizAddConnEndPg";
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
