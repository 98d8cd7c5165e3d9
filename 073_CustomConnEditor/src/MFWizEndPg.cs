/*
 * A closing wizard page whose only behavior is to write its own name into ConnData.fromPage
 * whenever it becomes visible.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using MFWizard;

namespace CustomConnEditor {
  public class MFWizEndPg : MFWizardExtPage {
    private System.ComponentModel.IContainer components;
    public ConnData myData;

    public MFWizEndPg(ref ConnData mdata) {
      InitializeComponent();

      myData = mdata;

    }
    
    public override void OnVisibleChanged() {
      if (Visible) {
        // Set on every display, not just the first, so the marker follows whichever end page was
        // shown most recently.
        myData.fromPage = "MFWizEndPg";
      }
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
    #endregion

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
