/*
 * Shows the products that the caller adds through AddInsteledProduct after ClearProducts, each row
 * keeping its CApplicationEx in Tag. On load it fills the text box with a request code that
 * DSService makes from the WMI ComputerID, followed by the computer name and the ID text. Register
 * is enabled only while a row is selected. It opens FrmRegister for that row's product, and
 * afterwards asks SoftwareLicenseService again for the row's licence state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalmeDor.License.SoftwareLicense;
using ZalmeDor.License.WMI;
using ZalmeDor.License.DigitalSignature;

namespace ZalmeDor.License.LicenseGUIService
{
    /// <summary>
    /// Licence manager: the installed products that ask for a licence with
    /// their licence state, and the request code of this computer.
    /// Registering goes through FrmRegister.
    /// </summary>
    public class frmLicecesManager : Form
    {
        private System.Windows.Forms.ListView lvProducts;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colVersion;
        private System.Windows.Forms.ColumnHeader colState;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.TextBox txtComputer;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// These two texts are what the License column shows for a product.
        /// </summary>
        private const string Licensed = "Licensed";
        private const string NotLicensed = "No license";

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lvProducts = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colVersion = new System.Windows.Forms.ColumnHeader();
            this.colState = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.lblComputer = new System.Windows.Forms.Label();
            this.txtComputer = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvProducts
            // 
            this.lvProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colVersion,
            this.colState,
            this.colDescription});
            this.lvProducts.FullRowSelect = true;
            this.lvProducts.HideSelection = false;
            this.lvProducts.Location = new System.Drawing.Point(8, 8);
            this.lvProducts.MultiSelect = false;
            this.lvProducts.Name = "lvProducts";
            this.lvProducts.Size = new System.Drawing.Size(480, 170);
            this.lvProducts.TabIndex = 0;
            this.lvProducts.View = System.Windows.Forms.View.Details;
            this.lvProducts.SelectedIndexChanged += new System.EventHandler(this.lvProducts_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Product";
            this.colName.Width = 130;
            // 
            // colVersion
            // 
            this.colVersion.Text = "Version";
            this.colVersion.Width = 70;
            // 
            // colState
            // 
            this.colState.Text = "License";
            this.colState.Width = 90;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 180;
            // 
            // lblComputer
            // 
            this.lblComputer.AutoSize = true;
            this.lblComputer.Location = new System.Drawing.Point(8, 186);
            this.lblComputer.Name = "lblComputer";
            this.lblComputer.Size = new System.Drawing.Size(60, 13);
            this.lblComputer.TabIndex = 1;
            this.lblComputer.Text = "Computer:";
            // 
            // txtComputer
            // 
            this.txtComputer.Location = new System.Drawing.Point(8, 204);
            this.txtComputer.Multiline = true;
            this.txtComputer.Name = "txtComputer";
            this.txtComputer.ReadOnly = true;
            this.txtComputer.Size = new System.Drawing.Size(480, 96);
            this.txtComputer.TabIndex = 2;
            // 
            // btnRegister
            // 
            this.btnRegister.Enabled = false;
            this.btnRegister.Location = new System.Drawing.Point(302, 310);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(90, 23);
            this.btnRegister.TabIndex = 3;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(398, 310);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmLicecesManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(496, 341);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.txtComputer);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.lvProducts);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicecesManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZalmeDor License Manager";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public frmLicecesManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the list of products
        /// </summary>
        public void ClearProducts()
        {
            lvProducts.Items.Clear();
            // No row is selected after clearing, so Register is disabled to match.
            btnRegister.Enabled = false;
        }

        /// <summary>
        /// Adds an installed product with its licence state to the list
        /// </summary>
        public void AddInsteledProduct(CApplicationEx capp, bool isLic)
        {
            ListViewItem item = new ListViewItem(capp.Name);
            // Version column: for example, Major 2, Minor 1 and Bild 40 give 2.1.40.
            item.SubItems.Add(capp.Major + "." + capp.Minor + "." + capp.Bild);
            item.SubItems.Add(isLic ? Licensed : NotLicensed);
            item.SubItems.Add(capp.Description);
            item.ToolTipText = capp.InstalPath;
            item.Tag = capp;
            lvProducts.Items.Add(item);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowComputer();
        }

        //Request code and hardware IDs of this computer
        private void ShowComputer()
        {
            WMIService wmiServ = (WMIService)LicenseServices.Services.GetService(typeof(WMIService));
            DSService dsServ = (DSService)LicenseServices.Services.GetService(typeof(DSService));
            // Without the WMI service, a ComputerID or the DSService, the box is left empty.
            ComputerID compID = wmiServ == null ? null : wmiServ.ComputerID;
            if (compID == null || dsServ == null)
            {
                txtComputer.Text = string.Empty;
                return;
            }
            // GetLicenceKey(string) gives 17 digits from the hash, and FormatKey groups them by
            // five, so the code reads as 5-5-5-2 digits, like 12345-67890-12345-67.
            string text = "Request code: " + dsServ.FormatKey(dsServ.GetLicenceKey(compID.ToString())) + "\n";
            text += "ComputerName: " + compID.ComputerName + "\n" + compID.ToString();
            // A multiline TextBox breaks lines only at Environment.NewLine, so each bare newline
            // is replaced.
            txtComputer.Text = text.Replace("\n", Environment.NewLine);
        }

        private void lvProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRegister.Enabled = lvProducts.SelectedItems.Count > 0;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (lvProducts.SelectedItems.Count == 0)
                return;
            ListViewItem item = lvProducts.SelectedItems[0];
            CApplicationEx capp = (CApplicationEx)item.Tag;
            try
            {
                FrmRegister frmReg = new FrmRegister(capp);
                frmReg.ShowDialog(this);
            }
            catch (Exception)
            {
            }
            // Any error from the register dialog is ignored, so the row's state is still read
            // again here.
            SoftwareLicenseService softLicense = (SoftwareLicenseService)LicenseServices.Services.GetService(typeof(SoftwareLicenseService));
            // Sub-item 2 is the License column, third in the order in which AddInsteledProduct
            // adds them.
            item.SubItems[2].Text = softLicense.isLicenced(capp) ? Licensed : NotLicensed;
        }
    }
}
