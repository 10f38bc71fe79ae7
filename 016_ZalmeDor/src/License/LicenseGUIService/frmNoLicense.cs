/*
 * Shows the dialog raised when a product has no license, with contact details and two choices:
 * Register opens FrmRegister modally for the stored product, and Continue closes the dialog. The
 * parameterless constructor builds the controls and then looks up LicenseFilesService, DSService
 * and SoftwareLicenseService in LicenseServices.Services. The constructor taking a CApplication
 * chains to it, then rewrites the label texts and stores the product. The two link labels with
 * handlers start a process for a web address and a mail address.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using ZalmeDor.License.SoftwareLicense;
using ZalmeDor.License.WMI;
using ZalmeDor.License.DigitalSignature;

namespace ZalmeDor.License.LicenseGUIService
{
	/// <summary>
	/// Form shown when the product has no valid license.
	/// </summary>
	public class frmNoLicense : Form
    {
        // Form controls
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBoxGeneralii;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.LinkLabel lblEMail;
        private System.Windows.Forms.LinkLabel lblPixelLink;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxLic;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.Button btnBaranje;
        private System.Windows.Forms.Label lblInf2;
        private System.Windows.Forms.Button btnIzlez;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private GroupBox groupBox2;
        private LinkLabel linkLabel1;
        private Label label4;
        private LinkLabel linkLabel2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        // Software Product
        private CApplication m_Product = null;
        // Service for licensing files
        LicenseFilesService licFiles = null;
        // Digital signature service
        private ZalmeDor.License.DigitalSignature.DSService dsService = null;
        // Software License Service
        private ZalmeDor.License.SoftwareLicense.SoftwareLicenseService softLicense = null;
        // Licence request
        LicenceReguest m_LicReg = null;

		/// <summary>
		/// Releases the designer's component container only when disposing is true, then lets the
		/// base Form release its controls and window handle.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Creates every control, sets layout and fonts, and attaches the click and key handlers;
        /// layout is suspended during setup so controls are arranged once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNoLicense));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxGeneralii = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblTel = new System.Windows.Forms.Label();
            this.lblEMail = new System.Windows.Forms.LinkLabel();
            this.lblPixelLink = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxLic = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.btnBaranje = new System.Windows.Forms.Button();
            this.lblInf2 = new System.Windows.Forms.Label();
            this.lblInformation = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxGeneralii.SuspendLayout();
            this.groupBoxLic.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(248, 81);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBoxGeneralii
            // 
            this.groupBoxGeneralii.Controls.Add(this.linkLabel2);
            this.groupBoxGeneralii.Controls.Add(this.label4);
            this.groupBoxGeneralii.Controls.Add(this.linkLabel1);
            this.groupBoxGeneralii.Controls.Add(this.lblTel);
            this.groupBoxGeneralii.Controls.Add(this.lblEMail);
            this.groupBoxGeneralii.Controls.Add(this.lblPixelLink);
            this.groupBoxGeneralii.Controls.Add(this.label3);
            this.groupBoxGeneralii.Controls.Add(this.label1);
            this.groupBoxGeneralii.Controls.Add(this.pictureBox1);
            this.groupBoxGeneralii.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxGeneralii.Location = new System.Drawing.Point(2, -1);
            this.groupBoxGeneralii.Name = "groupBoxGeneralii";
            this.groupBoxGeneralii.Size = new System.Drawing.Size(429, 157);
            this.groupBoxGeneralii.TabIndex = 5;
            this.groupBoxGeneralii.TabStop = false;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.linkLabel2.Location = new System.Drawing.Point(260, 100);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(168, 16);
            this.linkLabel2.TabIndex = 48;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "http://www.products.example";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(42, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(162, 16);
            this.label4.TabIndex = 34;
            this.label4.Text = "+000 (0) 00 / 555 - 020";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new System.Drawing.Point(260, 132);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(160, 16);
            this.linkLabel1.TabIndex = 33;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "office@vendor.example";
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(42, 104);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(162, 16);
            this.lblTel.TabIndex = 32;
            this.lblTel.Text = "+000 (0) 00 / 555 - 010";
            // 
            // lblEMail
            // 
            this.lblEMail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEMail.Location = new System.Drawing.Point(260, 116);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(160, 16);
            this.lblEMail.TabIndex = 31;
            this.lblEMail.TabStop = true;
            this.lblEMail.Text = "info@vendor.example";
            this.lblEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEMail_LinkClicked);
            // 
            // lblPixelLink
            // 
            this.lblPixelLink.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPixelLink.Location = new System.Drawing.Point(260, 80);
            this.lblPixelLink.Name = "lblPixelLink";
            this.lblPixelLink.Size = new System.Drawing.Size(169, 20);
            this.lblPixelLink.TabIndex = 30;
            this.lblPixelLink.TabStop = true;
            this.lblPixelLink.Text = "http://www.vendor.example";
            this.lblPixelLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPixelLink_LinkClicked);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(260, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 40);
            this.label3.TabIndex = 29;
            this.label3.Text = "Software Development Sample Street 1                0000 Sampletown";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(260, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 16);
            this.label1.TabIndex = 28;
            this.label1.Text = "zalmeDor";
            // 
            // groupBoxLic
            // 
            this.groupBoxLic.Controls.Add(this.groupBox2);
            this.groupBoxLic.Controls.Add(this.groupBox1);
            this.groupBoxLic.Controls.Add(this.label2);
            this.groupBoxLic.Controls.Add(this.btnIzlez);
            this.groupBoxLic.Controls.Add(this.btnBaranje);
            this.groupBoxLic.Controls.Add(this.lblInf2);
            this.groupBoxLic.Controls.Add(this.lblInformation);
            this.groupBoxLic.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxLic.Location = new System.Drawing.Point(2, 162);
            this.groupBoxLic.Name = "groupBoxLic";
            this.groupBoxLic.Size = new System.Drawing.Size(429, 152);
            this.groupBoxLic.TabIndex = 0;
            this.groupBoxLic.TabStop = false;
            this.groupBoxLic.Text = "За лиценца";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(13, 102);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(410, 3);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(13, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(410, 3);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(10, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(295, 38);
            this.label2.TabIndex = 4;
            this.label2.Text = "Притиснете на Продолжи  за да го користите модулот со ограничени можности";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnIzlez
            // 
            this.btnIzlez.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnIzlez.Location = new System.Drawing.Point(323, 111);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(97, 23);
            this.btnIzlez.TabIndex = 2;
            this.btnIzlez.Text = "Continue";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // btnBaranje
            // 
            this.btnBaranje.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnBaranje.Location = new System.Drawing.Point(326, 64);
            this.btnBaranje.Name = "btnBaranje";
            this.btnBaranje.Size = new System.Drawing.Size(94, 23);
            this.btnBaranje.TabIndex = 1;
            this.btnBaranje.Text = "Register";
            this.btnBaranje.UseVisualStyleBackColor = true;
            this.btnBaranje.Click += new System.EventHandler(this.btnBaranje_Click);
            this.btnBaranje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnBaranje_KeyPress);
            // 
            // lblInf2
            // 
            this.lblInf2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInf2.ForeColor = System.Drawing.Color.Red;
            this.lblInf2.Location = new System.Drawing.Point(10, 61);
            this.lblInf2.Name = "lblInf2";
            this.lblInf2.Size = new System.Drawing.Size(343, 38);
            this.lblInf2.TabIndex = 3;
            this.lblInf2.Text = "Притиснете на Регистрирај за да го регистрирате модулот";
            this.lblInf2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInformation
            // 
            this.lblInformation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInformation.ForeColor = System.Drawing.Color.Red;
            this.lblInformation.Location = new System.Drawing.Point(10, 17);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(295, 35);
            this.lblInformation.TabIndex = 0;
            this.lblInformation.Text = "Немате лиценца за користење на овој модул! Детални информации на наведените контакти!";
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmNoLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(435, 318);
            this.Controls.Add(this.groupBoxLic);
            this.Controls.Add(this.groupBoxGeneralii);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(8, 277);
            this.Name = "frmNoLicense";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Предупредување!";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxGeneralii.ResumeLayout(false);
            this.groupBoxLic.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Constructor for the form
        /// </summary>
        public frmNoLicense()
        {
            InitializeComponent();
            this.groupBoxLic.Focus();

            // A null GetService result stays null after the cast, so these fields are null for any
            // service that is not registered.
            licFiles = (LicenseFilesService)LicenseServices.Services.GetService(typeof(LicenseFilesService));
            dsService = (ZalmeDor.License.DigitalSignature.DSService)LicenseServices.Services.GetService(typeof(ZalmeDor.License.DigitalSignature.DSService));
            softLicense     = (ZalmeDor.License.SoftwareLicense.SoftwareLicenseService)LicenseServices.Services.GetService(typeof(ZalmeDor.License.SoftwareLicense.SoftwareLicenseService));
        }		

		/// <summary>
		/// The this() call runs InitializeComponent first, so the labels exist before their texts
		/// are replaced below.
		/// </summary>
		public frmNoLicense(CApplication Product)
			: this()
		{
			this.Text = "Warning!";
            this.groupBoxLic.Text = "For license";
			this.lblInf2.Text = "Press Register button for modul registration";
			this.label2.Text = "Press Continue button for DEMO version";
			m_Product = Product;
			// With a null product the label keeps the text set in InitializeComponent.
			if (m_Product != null)
				this.lblInformation.Text = String.Format("You don't have license for using \n{0} module!", m_Product.Name);
		}

        private void lblPixelLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The address is started as a process; any failure is caught and dropped, leaving
                // the form open.
                Process p = new Process();
                p.StartInfo.FileName = "http://www.vendor.example";
                p.Start(); 
            }
            catch (Exception)
            {
            }
        }

        private void lblEMail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = "mailto:info@vendor.example";
                p.Start(); 
            }
            catch (Exception)
            {
            }
        }

        private void btnBaranje_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens registration modally with this form as owner; any result other than Cancel
                // closes this dialog too, while Cancel returns to it.
                FrmRegister FrmReg = new FrmRegister(m_Product);
                if (FrmReg.ShowDialog(this) != DialogResult.Cancel)
                    this.Close();
            }
            catch (Exception)
            {
            }
        }

        private void btnIzlez_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnBaranje_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char charCode = e.KeyChar;
            // Character 27 is Escape, so pressing Esc while the Register button has focus closes
            // the form.
            if (charCode == ((char)27))//Esc
                this.Close();
        }		
	}
}
