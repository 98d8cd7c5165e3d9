/*
 * Asks whether to revoke or keep, in a fixed, top-most dialog whose two buttons return Yes for
 * revoke and No for keep. On Load, AdjustSize fits the label to its resource text and grows the
 * form when the text would reach the buttons. Keep is both the Accept and the Cancel button, so
 * Enter and Esc also answer No.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;

namespace AdminTool
{
    public class RevokeQuery : Form
    {
        private System.ComponentModel.IContainer components;
        private Button RevokeQueryRevokebtn;
        private Button RevokeQueryKeepbtn;
        /// <summary>
        /// Public so a caller can replace the text before showing the form; Load measures whatever
        /// text is there at that point.
        /// </summary>
        public Label RevokeQueryLabel;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private TransparentLabel transparentLabel1;
        private Label label1;
        private Label label2;
        private LinkLabel RevokeQueryHelpLink;
        private HelpProvider cesHelp;

        public RevokeQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The label height becomes the wrapped text height plus 10. If the label bottom plus a
        /// 25-pixel gap reaches the Keep button's top, the form grows by the overlap. Example: Top
        /// 20 and measured 49.3 give height 60, and 20+60+25=105 against a button top of 100, so
        /// the form grows by 5.
        /// </summary>
        private void AdjustSize()
        {
            // Take text length from the resx. Laid out in designer as text is arbitrary length!!!
            using (Graphics g = this.CreateGraphics())
            {
                SizeF sizeF = g.MeasureString(this.RevokeQueryLabel.Text, this.RevokeQueryLabel.Font, this.RevokeQueryLabel.Width);
                this.RevokeQueryLabel.Height = ((int)Math.Ceiling(sizeF.Height)) + 10;
            }
            if (this.RevokeQueryLabel.Top + this.RevokeQueryLabel.Height + 25 >= this.RevokeQueryKeepbtn.Top)
            {
                this.Height = this.Height + this.RevokeQueryLabel.Top + this.RevokeQueryLabel.Height + 25 - this.RevokeQueryKeepbtn.Top;
            }
        }

        private void RevokeQuery_Load(object sender, EventArgs e)
        {
            AdjustSize();
        }

        private void RevokeQueryHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WinformInterface.ShowHelp(null, cesHelp.HelpNamespace, "GUID-B74F9EF0-3EA6-4B3B-94EB-FD65B136EA14.html");
        }

        private void RevokeQueryKeepbtn_Click(object sender, EventArgs e)
        {
            // The designer already sets this result on the button; assigning it closes a modally
            // shown form.
            this.DialogResult = DialogResult.No;
        }

        private void RevokeQueryRevokebtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RevokeQuery));
            this.RevokeQueryLabel = new System.Windows.Forms.Label();
            this.RevokeQueryRevokebtn = new System.Windows.Forms.Button();
            this.RevokeQueryKeepbtn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.RevokeQueryHelpLink = new System.Windows.Forms.LinkLabel();
            this.cesHelp = new System.Windows.Forms.HelpProvider();
            this.transparentLabel1 = new AdminTool.TransparentLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // RevokeQueryLabel
            // 
            resources.ApplyResources(this.RevokeQueryLabel, "RevokeQueryLabel");
            this.RevokeQueryLabel.Name = "RevokeQueryLabel";
            this.cesHelp.SetShowHelp(this.RevokeQueryLabel, ((bool)(resources.GetObject("RevokeQueryLabel.ShowHelp"))));
            // 
            // RevokeQueryRevokebtn
            // 
            resources.ApplyResources(this.RevokeQueryRevokebtn, "RevokeQueryRevokebtn");
            this.RevokeQueryRevokebtn.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.RevokeQueryRevokebtn.Name = "RevokeQueryRevokebtn";
            this.cesHelp.SetShowHelp(this.RevokeQueryRevokebtn, ((bool)(resources.GetObject("RevokeQueryRevokebtn.ShowHelp"))));
            this.RevokeQueryRevokebtn.UseVisualStyleBackColor = true;
            this.RevokeQueryRevokebtn.Click += new System.EventHandler(this.RevokeQueryRevokebtn_Click);
            // 
            // RevokeQueryKeepbtn
            // 
            resources.ApplyResources(this.RevokeQueryKeepbtn, "RevokeQueryKeepbtn");
            this.RevokeQueryKeepbtn.DialogResult = System.Windows.Forms.DialogResult.No;
            this.RevokeQueryKeepbtn.Name = "RevokeQueryKeepbtn";
            this.cesHelp.SetShowHelp(this.RevokeQueryKeepbtn, ((bool)(resources.GetObject("RevokeQueryKeepbtn.ShowHelp"))));
            this.RevokeQueryKeepbtn.UseVisualStyleBackColor = true;
            this.RevokeQueryKeepbtn.Click += new System.EventHandler(this.RevokeQueryKeepbtn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AdminTool.Properties.Resources.Warning;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.cesHelp.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.cesHelp.SetShowHelp(this.pictureBox2, ((bool)(resources.GetObject("pictureBox2.ShowHelp"))));
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.cesHelp.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.cesHelp.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // RevokeQueryHelpLink
            // 
            resources.ApplyResources(this.RevokeQueryHelpLink, "RevokeQueryHelpLink");
            this.RevokeQueryHelpLink.Name = "RevokeQueryHelpLink";
            this.cesHelp.SetShowHelp(this.RevokeQueryHelpLink, ((bool)(resources.GetObject("RevokeQueryHelpLink.ShowHelp"))));
            this.RevokeQueryHelpLink.TabStop = true;
            this.RevokeQueryHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RevokeQueryHelpLink_LinkClicked);
            // 
            // cesHelp
            // 
            resources.ApplyResources(this.cesHelp, "cesHelp");
            // 
            // transparentLabel1
            // 
            resources.ApplyResources(this.transparentLabel1, "transparentLabel1");
            this.transparentLabel1.ForeColor = System.Drawing.Color.Black;
            this.transparentLabel1.Name = "transparentLabel1";
            this.cesHelp.SetShowHelp(this.transparentLabel1, ((bool)(resources.GetObject("transparentLabel1.ShowHelp"))));
            // 
            // RevokeQuery
            // 
            this.AcceptButton = this.RevokeQueryKeepbtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.RevokeQueryKeepbtn;
            this.ControlBox = false;
            this.Controls.Add(this.RevokeQueryHelpLink);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.transparentLabel1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.RevokeQueryKeepbtn);
            this.Controls.Add(this.RevokeQueryRevokebtn);
            this.Controls.Add(this.RevokeQueryLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::AdminTool.Properties.Resources.icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RevokeQuery";
            this.cesHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.RevokeQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
