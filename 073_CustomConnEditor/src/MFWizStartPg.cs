using System.ComponentModel;
using System.Windows.Forms;
using MFWizard;
using System.Resources;

namespace CustomConnEditor {
  /// <summary>
  /// Basic start page with a watermark and no behaviour of its own. The other start pages load its
  /// resources.
  /// </summary>
  public class MFWizStartPg : MFWizardExtPage
  {
    private System.ComponentModel.IContainer components;

    public MFWizStartPg()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Managed components are released only on an explicit Dispose, not from a finaliser.
      if( disposing )
      {
        if(components != null)
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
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
