/*
 * Hosts the currency screen: a pnlValuti created in the constructor fills the upper part, and
 * frmAllValutiShow moves the panel's ctrlAllValuti list onto the form below the divider line. The
 * form closes when either the list or the panel raises its escape event, and it shows the panel's
 * status messages in its status strip. The form is meant to be opened through frmAllValutiShow,
 * because that is where the list gets added.
 */
namespace Accounting
{
    using static ZalmeDor.IServices.MultiLang;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmValuti : Form
    {
        private Container components;
        private pnlValuti pnlValuta;
        private Panel pnlLine;
        private StatusStrip statusBarValuti;
        private ToolStripStatusLabel lblStatusBar;

        public frmValuti()
        {
            this.InitializeComponent();
            this.Text = Lang.GetString("Valuti");
            // The panel is created after InitializeComponent, so its font, position and size are
            // set here by hand.
            this.pnlValuta = new pnlValuti();
            this.pnlValuta.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.pnlValuta.Location = new Point(-4, -4);
            this.pnlValuta.Name = "pnlValuta";
            this.pnlValuta.Size = new Size(0x292, 180);
            this.pnlValuta.TabIndex = 2;
            base.Controls.Add(this.pnlValuta);
            this.pnlValuta.frmallValuti.EscapeFromValuti += new
                EscapeFromValutiEventHandler(this.frmallValuti_EscapeFromTarifi);
            this.pnlValuta.onStatusBarInformacija += new
                StatusBarInfTarifaEventHandler(this.pnlValuta_onStatusBarInformacija);
            this.pnlValuta.onEscapeValuta += new
                EscapeValutiEventHandler(this.pnlValuta_onEscapeValuta);
            // Initial key hint, matching the Esc, Insert and Enter handling in ctrlAllValuti.
            this.lblStatusBar.Text = "<Esc>-" + Lang.GetString("STR_IZLEZ") + ", <Insert>-" + Lang.GetString("btnDodaj") + ", <Enter>-" + Lang.GetString("changeSelected");
        }

        private void pnlValuta_onEscapeValuta(object sender, EscapeValutiEventArgs arg)
        {
            this.Close();
        }

        private void pnlValuta_onStatusBarInformacija(object sender, StatusBarInfTarifaEventArgs arg)
        {
            this.lblStatusBar.Text = arg.Informacija;
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches handlers and disposes the panel whatever the disposing flag is, then clears
            // the field so a second Dispose skips this block.
            if (this.pnlValuta != null)
            {
                this.pnlValuta.frmallValuti.EscapeFromValuti -= new EscapeFromValutiEventHandler(this.frmallValuti_EscapeFromTarifi);
                this.pnlValuta.onStatusBarInformacija -= new StatusBarInfTarifaEventHandler(this.pnlValuta_onStatusBarInformacija);
                this.pnlValuta.Dispose();
                this.pnlValuta = null;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void frmAllValutiShow()
        {
            base.Show();
            // The list is added after Show and placed at y 0xbd (189), just under the divider line
            // drawn at y 0xb8 (184).
            base.Controls.Add(this.pnlValuta.frmallValuti);
            this.pnlValuta.frmallValuti.Location = new Point(5, 0xbd);
            this.pnlValuta.frmallValuti.lstViewAllValuti.Focus();
        }

        private void frmallValuti_EscapeFromTarifi(object sender, EscapeFromValutiEventArgs arg)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmValuti));
            this.pnlLine = new Panel();
            this.statusBarValuti = new StatusStrip();
            this.lblStatusBar = new ToolStripStatusLabel();
            this.statusBarValuti.SuspendLayout();
            base.SuspendLayout();
            this.pnlLine.BackColor = SystemColors.ControlDark;
            this.pnlLine.BorderStyle = BorderStyle.Fixed3D;
            this.pnlLine.Location = new Point(2, 0xb8);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new Size(0x285, 2);
            this.pnlLine.TabIndex = 4;
            this.statusBarValuti.Items.AddRange(new ToolStripItem[] { this.lblStatusBar });
            this.statusBarValuti.Location = new Point(0, 0x176);
            this.statusBarValuti.Name = "statusBarValuti";
            this.statusBarValuti.Size = new Size(650, 0x16);
            this.statusBarValuti.TabIndex = 5;
            this.statusBarValuti.Text = "statusStrip1";
            this.lblStatusBar.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.lblStatusBar.ForeColor = Color.Blue;
            this.lblStatusBar.Name = "lblStatusBar";
            this.lblStatusBar.Size = new Size(0x93, 0x11);
            this.lblStatusBar.Text = "toolStripStatusLabel1";
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(650, 0x18c);
            base.Controls.Add(this.statusBarValuti);
            base.Controls.Add(this.pnlLine);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            this.MaximumSize = new Size(0x290, 0x1ac);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(0x290, 0x1ac);
            base.Name = "frmValuti";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Валути";
            this.statusBarValuti.ResumeLayout(false);
            this.statusBarValuti.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
