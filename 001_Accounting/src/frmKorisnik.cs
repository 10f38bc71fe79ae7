/*
 * A window that hosts the pnlKorisnik panel and a status strip, with a fixed outer size of 656 by
 * 424. The constructor runs the designer setup first, then replaces the title with a localized one
 * and adds the panel. The panel sits at 5,0 with height 369, so it ends just above the status
 * strip at y 370. The panel's CloseFrm event closes the form, and Dispose detaches that handler
 * and disposes the panel before the base disposal runs.
 */
namespace Accounting
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Carries no data; it only fills the argument slot of CloseFrmKorEventHandler.
    /// </summary>
    public class CloseFrmKorEventArgs : EventArgs
    {
        public CloseFrmKorEventArgs()
        {
        }
    }
	public class frmKorisnik :  Form
	{
        private pnlKorisnik pnlKorisnik;
        private StatusStrip statusBarKorisnik;
        private Container components = null;

	    public frmKorisnik()
		{
            InitializeComponent();
            // Set after InitializeComponent so the looked-up title replaces the designer's fixed
            // one.
            this.Text = ZalmeDor.IServices.MultiLang.Lang.GetString( "Korisnik" );

            pnlKorisnik = new pnlKorisnik( );
			pnlKorisnik.Font = new Font("Verdana", 8.25F,FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            pnlKorisnik.Location = new Point( 5, 0 );
            pnlKorisnik.Name = "pnlKorisnik";
            pnlKorisnik.Size = new System.Drawing.Size(644,369);
            pnlKorisnik.TabIndex = 0;

            this.Controls.Add(pnlKorisnik);
            pnlKorisnik.CloseFrm += new CloseFrmKorEventHandler(pnlKorisnik_CloseFrm);
		}

        protected override void Dispose(bool disposing)
        {
            // The null check, together with the reset to null below, stops a second Dispose call
            // from touching the panel again.
            if (pnlKorisnik != null)
            {
                pnlKorisnik.CloseFrm -= new CloseFrmKorEventHandler( pnlKorisnik_CloseFrm );
                pnlKorisnik.Dispose();
                pnlKorisnik = null;
            }
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKorisnik));
			this.statusBarKorisnik = new System.Windows.Forms.StatusStrip();
			this.SuspendLayout();
			// 
			// statusBarKorisnik
			// 
			this.statusBarKorisnik.Location = new System.Drawing.Point(0, 370);
			this.statusBarKorisnik.Name = "statusBarKorisnik";
			this.statusBarKorisnik.Size = new System.Drawing.Size(650, 22);
			this.statusBarKorisnik.TabIndex = 0;
			this.statusBarKorisnik.Text = "statusStrip1";
			// 
			// frmKorisnik
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
			this.ClientSize = new System.Drawing.Size(650, 392);
			this.Controls.Add(this.statusBarKorisnik);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(656, 424);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(656, 424);
			this.Name = "frmKorisnik";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Корисник";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        public void frmKorisnikShow() 
        {
            // Show returns at once; the form stays open until the panel raises CloseFrm or the
            // user closes it.
            Show();
        }

        private void pnlKorisnik_CloseFrm(object sender, CloseFrmKorEventArgs arg)
        {
            Close();
        }
	}
}
