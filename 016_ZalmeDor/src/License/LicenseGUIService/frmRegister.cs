/*
 * Registration dialog for a single product: it shows a generated product number, takes the number
 * the user types in, and records a license when the two match. The constructor that takes a
 * CApplication builds a license request. It derives the product number from that request's text
 * plus the current tick count and inserts the product's three-digit HID. Each edit of the vendor
 * box re-validates it and enables Register only when the embedded HID matches and the key passes
 * the mod-zero check. Register recomputes the expected key from the product number and, on
 * equality, creates a license response and adds it to the license table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalmeDor.License.LicenseGUIService
{
    /// <summary>
    /// Summary description for FrmRegister.
    /// </summary>
    public class FrmRegister : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtProductNo;
        private System.Windows.Forms.TextBox txtVendorNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBoxGeneralii;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label txtInfo;

        /// <summary>
        /// Product being registered; it stays null when only the parameterless constructor runs,
        /// and then no product number is generated.
        /// </summary>
        private CApplication m_Product;
        LicenseFilesService licFiles;
        DigitalSignature.DSService dsService;
        SoftwareLicense.SoftwareLicenseService softLicense;
        /// <summary>
        /// License request created in the constructor and reused by btnOK_Click to build the
        /// response.
        /// </summary>
        LicenceReguest m_LicReg;

        #region Clean up form resources 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRegister));
            this.label1 = new System.Windows.Forms.Label();
            this.txtProductNo = new System.Windows.Forms.TextBox();
            this.txtVendorNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBoxGeneralii = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtInfo = new System.Windows.Forms.Label();
            this.groupBoxGeneralii.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 196);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Register number:";
            // 
            // txtProductNo
            // 
            this.txtProductNo.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProductNo.Location = new System.Drawing.Point(6, 217);
            this.txtProductNo.Name = "txtProductNo";
            this.txtProductNo.ReadOnly = true;
            this.txtProductNo.Size = new System.Drawing.Size(309, 27);
            this.txtProductNo.TabIndex = 1;
            // 
            // txtVendorNo
            // 
            this.txtVendorNo.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtVendorNo.Location = new System.Drawing.Point(6, 278);
            this.txtVendorNo.Name = "txtVendorNo";
            this.txtVendorNo.Size = new System.Drawing.Size(309, 27);
            this.txtVendorNo.TabIndex = 3;
            this.txtVendorNo.TextChanged += new System.EventHandler(this.txtVendorNo_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(3, 258);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Manufacturer number:";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 317);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(129, 317);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "Register";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 251);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(312, 3);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(6, 311);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(312, 3);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // groupBoxGeneralii
            // 
            this.groupBoxGeneralii.Controls.Add(this.label4);
            this.groupBoxGeneralii.Controls.Add(this.lblTel);
            this.groupBoxGeneralii.Controls.Add(this.pictureBox1);
            this.groupBoxGeneralii.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxGeneralii.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxGeneralii.Location = new System.Drawing.Point(0, 0);
            this.groupBoxGeneralii.Name = "groupBoxGeneralii";
            this.groupBoxGeneralii.Size = new System.Drawing.Size(326, 142);
            this.groupBoxGeneralii.TabIndex = 8;
            this.groupBoxGeneralii.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(75, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(162, 16);
            this.label4.TabIndex = 34;
            this.label4.Text = "+555 (0) 10 / 000 - 002";
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(75, 96);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(162, 16);
            this.lblTel.TabIndex = 32;
            this.lblTel.Text = "+555 (0) 10 / 000 - 001";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(36, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(248, 81);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.txtInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtInfo.ForeColor = System.Drawing.Color.Red;
            this.txtInfo.Location = new System.Drawing.Point(4, 148);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size(320, 48);
            this.txtInfo.TabIndex = 9;
            this.txtInfo.Text = "За да го регистрирате продуктот јавете се на еден од горенаведените телефонски бр" +
                "оеви и пријавете го серискиот број на продуктот.";
            // 
            // FrmRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(326, 344);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.groupBoxGeneralii);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtVendorNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtProductNo);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ZalmeDor License Manager";
            this.groupBoxGeneralii.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public FrmRegister()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The services are fetched here so that the Product constructor, which chains to this
            // one, can use them.
            licFiles = (LicenseFilesService)LicenseServices.Services.GetService(typeof(LicenseFilesService));
            dsService = (DigitalSignature.DSService)LicenseServices.Services.GetService(typeof(DigitalSignature.DSService));
            softLicense = (SoftwareLicense.SoftwareLicenseService)LicenseServices.Services.GetService(typeof(SoftwareLicense.SoftwareLicenseService));
            txtInfo.Text = "For product registration call one of the numbers above and report the product serial number.";
        }

        public FrmRegister(CApplication Product)
            : this()
        {
            m_Product = Product;
            if (m_Product != null)
            {
                m_LicReg = licFiles.CreateLicenceRquest(m_Product);
                // Appending the current tick count changes the input to GetLicenceKey each time
                // the form is opened for the same request.
                string s2 = m_LicReg.ToString()+DateTime.Now.Ticks.ToString();
                // GetHID is |HASP_ID|*13+5, padded to three digits by D3. For example, HASP_ID 3
                // gives 44, which becomes "044" and is inserted into the key.
                string pNo = dsService.FormatKey(dsService.InsertHInt(string.Format("{0:D3}", m_Product.GetHID()), dsService.GetLicenceKey(s2)));
                txtProductNo.Text = pNo;
            }
        }

        public string VehndorNo
        {
            get { return txtVendorNo.Text; }
        }

        private void txtVendorNo_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so Register stays disabled until the current text
            // validates.
            btnOK.Enabled = this.ValidKey();

        }
        /// <summary>
        /// The hint at the offset named by the key's first digit must equal the product's HID, and
        /// the key without that hint must pass ValidModZero. Any exception, such as a key that is
        /// too short, yields false.
        /// </summary>
        private bool ValidKey()
        {
            bool retValid = false;
            try
            {
                if (this.CheckForValidHInt(this.GetHInt(txtVendorNo.Text)))
                {
                    retValid = dsService.ValidModZero(
                        dsService.RemoveHint(
                        dsService.DeFormat(txtVendorNo.Text)));
                }

            }
            catch
            {
            }
            return retValid;
        }

        private string GetHInt(string text)
        {
            string deformatKey = dsService.DeFormat(text);
            // The first character is a digit that gives the offset of the three-digit hint: in the
            // deformatted key "3AB044...", poc is 3 and the hint is "044".
            int poc = int.Parse(deformatKey.Substring(0, 1));
            string pID = deformatKey.Substring(poc, 3);
            return pID;
        }

        private bool CheckForValidHInt(string shInt)
        {
            bool retValid = false;
            try
            {
                // Compared as numbers, so "044" matches an HID of 44; the HID is cast to short for
                // the comparison.
                short s = short.Parse(shInt);
                if (s == (short)m_Product.GetHID())
                {
                    retValid = true;
                }

            }
            catch
            {
            }
            return retValid;
        }

        private bool ValidNumber()
        {
            string k1 = string.Empty;
            if (m_Product.CheckHID(out k1, txtVendorNo.Text))
            {
                if (dsService.ValidModZero(k1))
                {
                    return true;
                }
            }
            return false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
           
                //Generiranje na broj i za xml file
                string pNo = dsService.FormatKey(dsService.InsertHInt(string.Format("{0:D3}", m_Product.GetHID()), dsService.GetLicenceKey(txtProductNo.Text)));
                // The expected vendor number is the displayed product number put through
                // GetLicenceKey, with the same HID inserted and the same formatting, so an exact
                // string match is required.
                if (txtVendorNo.Text == pNo)
                {
                // The request stored at construction becomes a response, which is recorded before
                // the dialog closes.
                LicenceResponse licRes = licFiles.CerateLicenceResponse(m_LicReg);

                //Dodavanje na zapis vo registar
                softLicense.AddToLicenceTable(licRes);

                    string msg ="На десктоп е креиран фајл: Licence.dII \n"+
                        "Зачувајте го овој фајл на сигурно место!";
                    MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Setting DialogResult to OK tells the caller of ShowDialog that registration
                    // succeeded.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }
                // On a mismatch the dialog stays open so the number can be corrected.
                MessageBox.Show("Gresen Broj");
            
        }

        private void btnOK_ClickEx(object sender, EventArgs e)
        {
            string k1 = VehndorNo;
            string k2 = txtProductNo.Text.Trim();
            bool NoIsOK = false;
            if (m_Product.CheckHID(out k2, k2) && m_Product.CheckHID(out k1, k1))
            {
                NoIsOK = dsService.ValidModZero(k1);
            }
            if (!NoIsOK)
            {
                MessageBox.Show("Gresen Broj");
                return;
            }

            //Generiranje na broj i za xml file
            string[] strNos = k2.Split(new char[] { '-' });
            k2 = string.Format("{0}-{1}-{2}", strNos[0], strNos[1], strNos[2]);
            k2 = dsService.GetLicenceKey(k2);

            if (k2 == k1)
            {
                LicenceResponse licRes = licFiles.CerateLicenceResponse(m_LicReg);

                //Dodavanje na zapis vo registar
                softLicense.AddToLicenceTable(licRes);

                string msg = "На дектопот е керериран фајл: Licence.dII \n" +
                    "Зачувајте го овај фајл на дикета или на друг медиум!";
                MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            MessageBox.Show("Gresen Broj");
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
	}
}
