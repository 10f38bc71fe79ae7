/*
 * Shows a guest-reception panel in a fixed-size dialog and closes when the panel raises its close
 * event. The panel is built in the constructor, optionally for a guest number, and the close
 * hookup is made only in frmGostinShow.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{	
	public class frmGostin : System.Windows.Forms.Form
	{
		private pnlGostin pGostin = new pnlGostin();
		
		private System.ComponentModel.Container components = null;
		
		string m_GuestNumber="";
		
		public frmGostin()
		{
			InitializeComponent();
			// Replaces the fixed title from InitializeComponent with the localized one.
			this.Text=Lang.GetString("STR_RecepcijaGosti");
			
			this.pGostin.Font = new System.Drawing.Font("Verdana", ((System.Single)(8.25F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.pGostin.Location = new System.Drawing.Point(-1, -1);
			this.pGostin.Name = "pGostin";
			this.pGostin.Size = new System.Drawing.Size(625, 543);
			this.pGostin.TabIndex = 0;
			this.Controls.Add(this.pGostin);
		}
		
		public frmGostin( string guestNmbr):this()
		{
			m_GuestNumber = guestNmbr;
			// The chained default constructor already added a default panel, so it is removed
			// before the guest-specific one takes its place.
			this.Controls.Remove(this.pGostin);
			this.pGostin = new pnlGostin(m_GuestNumber);
			this.pGostin.Location = new System.Drawing.Point(-1, -1);
			this.Controls.Add(this.pGostin);
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources= new System.ComponentModel.ComponentResourceManager (typeof(frmGostin));
			
			this.SuspendLayout();
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(624, 540);
			this.Font = new System.Drawing.Font("Verdana", ((System.Single)(8.25F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(630, 572);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(630, 572);
			this.Name = "frmGostin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Рецепција - Гости";
			this.ResumeLayout(false);

		}
		public void frmGostinShow()
		{
			// Because the handler is attached here, a form opened with plain Show is never closed
			// by the panel.
			pGostin.CloseFrm +=new CloseFrmGostinEventHandler(pGostin_CloseFrm);
			this.Show();
		}
		private void pGostin_CloseFrm( object sender, CloseFrmGostinEventArgs arg)
		{
			this.Close();
		}
		}
	
}
