/*
 * Opening page of the add-connection wizard; it sets its help topic when shown and, when the
 * provider list has recorded providers whose version lookup failed, replaces the intro text with a
 * localized heading followed by those provider names.
 */
using System;
using System.ComponentModel;
using MFWizard;
using System.Resources;
using System.Globalization;

namespace CustomConnEditor {
  public class MFWizAddConnStartPg : MFWizardExtPage  {
    private System.ComponentModel.IContainer components;

    public ConnData myData;

    public MFWizAddConnStartPg(ref ConnData data) {
      InitializeComponent();
      myData = data;
    }


    public override void OnVisibleChanged() {
      if (Visible) {
        this.WizardPageHelpID = "ADOCONNADDCONNMAINPAGE";

        // The message is read at display time, so it holds whatever the provider list constructor
        // gathered before this page is shown; an empty string leaves the default intro.
        if (myData.problemProviderMessage != "") {
          IntroText = GetMessage("Wiz0067") + "\r\n" + myData.problemProviderMessage;
        }
      }
    }

    #region Data Methods and Fields
    public String GetMessage(String MsgId) {
      return myData.rm.GetString(MsgId, CultureInfo.CurrentCulture);
    }

    #endregion Data Methods and Fields

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFWizStartPg));
      ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
      this.SuspendLayout();
      // 
      // picWatermark
      // 
      resources.ApplyResources(this.picWatermark, "picWatermark");
      // 
      // MFWizStartPg
      // 
      this.Name = "MFWizStartPg";
      ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

  }
}
