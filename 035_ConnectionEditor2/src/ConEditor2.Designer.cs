using System.ComponentModel;
using System.Windows.Forms;

namespace ConnectionEditor2
{
    partial class ConEditor2
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConEditor2));
            this.customConnEditor1 = new CustomConnEditor.CustomConnEditor();
            this.SuspendLayout();
            // 
            // customConnEditor1
            // 
            resources.ApplyResources(this.customConnEditor1, "customConnEditor1");
            this.customConnEditor1.Name = "customConnEditor1";
            this.customConnEditor1.NXBin = null;
            this.customConnEditor1.Pub = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.customConnEditor1);
            this.Name = "ConEditor2";
            this.ResumeLayout(false);

        }
        #endregion

        private CustomConnEditor.CustomConnEditor customConnEditor1;
    }
}
