using System.ComponentModel;
using MFWizard;
using System.Resources;

namespace CustomConnEditor {
  /// <summary>
  /// Opening page of the import flow. It sets only the help topic.
  /// </summary>
  public class MFWizImportStartPg : MFWizardExtPage  {
    private System.ComponentModel.IContainer components;

    public MFWizImportStartPg() {
      InitializeComponent();
    }

    
    public override void OnVisibleChanged() {
      if (Visible) this.WizardPageHelpID = "ADOCONNIMPMAINPAGE";
    }

    #region Windows Form Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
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
