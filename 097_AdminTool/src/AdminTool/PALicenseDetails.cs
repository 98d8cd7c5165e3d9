/*
 * Builds a fixed dialog that shows one license's details as read-only labels. A caller passes the
 * license fields to the detailed constructor, which first builds the layout through
 * InitializeComponent and then overwrites the value labels. Four free-text fields pass through U2U
 * to turn escaped characters back into Unicode. The license type code picks a localized display
 * name and, through a separate substring test on the raw type, the caption beside the unit count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

namespace AdminTool {
    public class PALicenseDetails : Form {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The numbered labels are static captions, and their text comes from the form resources;
        /// the lab-prefixed labels hold the license values.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labOrderedProduct;

        private System.Windows.Forms.Label labLicenceType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labUnits;
        private System.Windows.Forms.Label labUnitsLabel;

        private System.Windows.Forms.Label labBilledCustomer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labApplication;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labDateGenerated;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labLicenseID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labLicenseName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labEndCustomer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelPlatform;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labSerialNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labExpires;
        private System.Windows.Forms.Label label11;
        #endregion

        /// <summary>
        /// Builds only the designer layout, so every value label keeps its resource-defined text.
        /// </summary>
        public PALicenseDetails() {
            InitializeComponent();
        }

        // JSON uses printable ASCII only, without having to use "\uXXXX" escapes, so we
        // have to convert "\uXXXX" back to Unicode:
        // https://stackoverflow.com/questions/34564605/what-json-encoding-does-net-support
        private string U2U(string field) { // converts "\uXXXX" hex digit escapes to Unicode
            Regex rex = new Regex(@"\\[uU]([0-9A-F]{4})");
            return rex.Replace(field, match =>
                ((char)Int32.Parse(match.Value.Substring(2),
                    NumberStyles.HexNumber)).ToString());
        }

        /// <summary>
        /// Must run InitializeComponent first, since every label it writes is created there.
        /// </summary>
        public PALicenseDetails(string name, string licPlatform, Int32 licUnits, string licType, string licISV,
            string licEndCustomer, string licApp, string licOrderedProduct, string licID, DateTime licDgendate,
            string serial, string expiry) {
            InitializeComponent();
            
            labApplication.Text = U2U(licApp);
            // DateTime.MinValue stands for "no date" and shows an empty field instead of the
            // year-one date.
            labDateGenerated.Text = licDgendate != DateTime.MinValue ? licDgendate.ToLongDateString() : "";
            labelPlatform.Text = licPlatform;
            labLicenseID.Text = licID;
            labLicenseName.Text = name;
            // The numeric codes "1" to "6" and the literal "CORE" map to resource names, and any
            // other value is shown exactly as received.
            switch (licType) {
                case "1":
                    labLicenceType.Text = Properties.Resources.PALicenseDetailsTypeNamed_User;
                    break;
                case "2":
                case "CORE":
                    labLicenceType.Text = Properties.Resources.PALicenseDetailsTypeCore;
                    break;
                case "3":
                    labLicenceType.Text = Properties.Resources.PALicenseDetailsTypeIFL;
                    break;
                case "4":
                    labLicenceType.Text = Properties.Resources.PALicenseDetailsTypeProcessor;
                    break;
                case "5":
                    labLicenceType.Text = Properties.Resources.PALicenseDetailsTypeVirtual_User;
                    break;
                case "6":
                    labLicenceType.Text = Properties.Resources.PALicenseDetailsTypeConcurrentUser;
                    break;
                default:
                    labLicenceType.Text = licType;
                    break;
            }
            labOrderedProduct.Text = U2U(licOrderedProduct);
            // Exactly 2097150 shows the strEnterpriseLicense text instead of the number, and every
            // other count is printed as an integer.
            labUnits.Text = licUnits == 2097150 ? Properties.Resources.strEnterpriseLicense : licUnits.ToString();
            labBilledCustomer.Text = U2U(licISV);
            labEndCustomer.Text = U2U(licEndCustomer);
            // This test uses the raw licType rather than the mapped text, so a numeric code such
            // as "1" matches none of the branches and the caption keeps its designer text; licType
            // must be non-null here.
            if (licType.Contains("Named") || licType.Contains("Concurrent")) {
                labUnitsLabel.Text = Properties.Resources.LicenseTypeLabelUsers;
            }
            else if (licType.Contains(Properties.Resources.PALicenseDetailsTypeCore)) {
                labUnitsLabel.Text = Properties.Resources.LicenseTypeLabelCores;
            }
            else if (licType.Contains(Properties.Resources.PALicenseDetailsTypeIFL)) {
                labUnitsLabel.Text = Properties.Resources.LicenseTypeLabelIFLs;
            }
            labSerialNumber.Text = serial;
            labExpires.Text = expiry;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components stays null unless the designer adds non-control components, so the check
            // avoids disposing nothing.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources supplies the text, position and size of each control, and
        /// UseMnemonic=false on the value labels makes an '&amp;' in license data appear literally.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PALicenseDetails));
            this.label1 = new System.Windows.Forms.Label();
            this.labOrderedProduct = new System.Windows.Forms.Label();
            this.labLicenceType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labUnits = new System.Windows.Forms.Label();
            this.labUnitsLabel = new System.Windows.Forms.Label();
            this.labBilledCustomer = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labApplication = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labDateGenerated = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labLicenseID = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.labLicenseName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labEndCustomer = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelPlatform = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labSerialNumber = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labExpires = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labOrderedProduct
            // 
            this.labOrderedProduct.AutoEllipsis = true;
            this.labOrderedProduct.BackColor = System.Drawing.SystemColors.Window;
            this.labOrderedProduct.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labOrderedProduct, "labOrderedProduct");
            this.labOrderedProduct.Name = "labOrderedProduct";
            this.labOrderedProduct.UseMnemonic = false;
            // 
            // labLicenceType
            // 
            this.labLicenceType.BackColor = System.Drawing.SystemColors.Window;
            this.labLicenceType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labLicenceType, "labLicenceType");
            this.labLicenceType.Name = "labLicenceType";
            this.labLicenceType.UseMnemonic = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // labUnits
            // 
            this.labUnits.BackColor = System.Drawing.SystemColors.Window;
            this.labUnits.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labUnits, "labUnits");
            this.labUnits.Name = "labUnits";
            this.labUnits.UseMnemonic = false;
            // 
            // labUnitsLabel
            // 
            resources.ApplyResources(this.labUnitsLabel, "labUnitsLabel");
            this.labUnitsLabel.Name = "labUnitsLabel";
            // 
            // labBilledCustomer
            // 
            this.labBilledCustomer.BackColor = System.Drawing.SystemColors.Window;
            this.labBilledCustomer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labBilledCustomer, "labBilledCustomer");
            this.labBilledCustomer.Name = "labBilledCustomer";
            this.labBilledCustomer.UseMnemonic = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // labApplication
            // 
            this.labApplication.BackColor = System.Drawing.SystemColors.Window;
            this.labApplication.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labApplication, "labApplication");
            this.labApplication.Name = "labApplication";
            this.labApplication.UseMnemonic = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // labDateGenerated
            // 
            this.labDateGenerated.BackColor = System.Drawing.SystemColors.Window;
            this.labDateGenerated.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labDateGenerated, "labDateGenerated");
            this.labDateGenerated.Name = "labDateGenerated";
            this.labDateGenerated.UseMnemonic = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // labLicenseID
            // 
            this.labLicenseID.BackColor = System.Drawing.SystemColors.Window;
            this.labLicenseID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labLicenseID, "labLicenseID");
            this.labLicenseID.Name = "labLicenseID";
            this.labLicenseID.UseMnemonic = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // labLicenseName
            // 
            this.labLicenseName.BackColor = System.Drawing.SystemColors.Window;
            this.labLicenseName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labLicenseName, "labLicenseName");
            this.labLicenseName.Name = "labLicenseName";
            this.labLicenseName.UseMnemonic = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labEndCustomer
            // 
            this.labEndCustomer.BackColor = System.Drawing.SystemColors.Window;
            this.labEndCustomer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labEndCustomer, "labEndCustomer");
            this.labEndCustomer.Name = "labEndCustomer";
            this.labEndCustomer.UseMnemonic = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labelPlatform
            // 
            this.labelPlatform.BackColor = System.Drawing.SystemColors.Window;
            this.labelPlatform.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelPlatform, "labelPlatform");
            this.labelPlatform.Name = "labelPlatform";
            this.labelPlatform.UseMnemonic = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labSerialNumber
            // 
            this.labSerialNumber.BackColor = System.Drawing.SystemColors.Window;
            this.labSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labSerialNumber, "labSerialNumber");
            this.labSerialNumber.Name = "labSerialNumber";
            this.labSerialNumber.UseMnemonic = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // labExpires
            // 
            this.labExpires.BackColor = System.Drawing.SystemColors.Window;
            this.labExpires.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labExpires, "labExpires");
            this.labExpires.Name = "labExpires";
            this.labExpires.UseMnemonic = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // PALicenseDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labExpires);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.labSerialNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelPlatform);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labEndCustomer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labLicenseName);
            this.Controls.Add(this.labLicenseID);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.labDateGenerated);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.labApplication);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.labBilledCustomer);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.labUnits);
            this.Controls.Add(this.labUnitsLabel);
            this.Controls.Add(this.labLicenceType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labOrderedProduct);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PALicenseDetails";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
