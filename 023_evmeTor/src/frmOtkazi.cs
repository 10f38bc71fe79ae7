/*
 * Shows a small yes/no confirmation dialog. Its prompt is the caller's Status text followed by
 * localized yes/no labels. The answer leaves the form only through the OtkaziRezervacija event: a
 * click on either button, or the D, N or Escape key while a button has focus, raises the event
 * with true for yes and false otherwise, then closes the form. The two pairs of focus handlers
 * restyle whichever button holds focus so the current choice stands out. Any other key sends focus
 * back to btnNe.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using static ZalmeDor.IServices.MultiLang;
using ZalmeDor.Services;
using ZalmeDor.IServices;
using ZalmeDor.Core.Services;

namespace evmeTor
{
	/// <summary>
	/// Summary description for frmOtkazi.
	/// </summary>
	public class frmOtkazi : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Label lblDaliBrisi;
		private System.Windows.Forms.Button btnDa;
		private System.Windows.Forms.Button btnNe;
		private System.Windows.Forms.Panel pnlButtons;

		#region global variables

		//zaboleai od 230,230,210 vo 201,209,181

		private int clrLgtR = 230;
		private int clrLgtG = 230;
		private int clrLgtB = 210;

		/// <summary>
		/// The dark triple is the background of the focused button. The light one above is used
		/// when a button loses focus and as btnDa's starting color.
		/// </summary>
		private int clrDrkR = 201;
		private int clrDrkG = 209;
		private int clrDrkB = 181;

		#endregion

		/// <summary>
		/// Raised directly with no null check, so a handler must be attached before the user can
		/// answer, or a click or key press throws NullReferenceException.
		/// </summary>
		public event OtkaziRezervacijaEventHandler OtkaziRezervacija;

		public frmOtkazi(string Status)
		{
			// Must run first, because the following lines read and change the controls it creates.
			InitializeComponent();

			LoadControlLanguage();

			btnNe.Focus();

			btnDa.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
			// Replaces the designer's placeholder text; for example, a Status of "X" shows as "X",
			// two spaces, the yes label, " / " and the no label.
			lblDaliBrisi.Text = Status + "  " + Lang.GetString("Da")+ " / "+Lang.GetString("Ne");
			btnDa.GotFocus += new EventHandler(btnDa_GotFocus);
			btnDa.LostFocus += new EventHandler(btnDa_LostFocus);

			btnNe.GotFocus += new EventHandler(btnNe_GotFocus);
			btnNe.LostFocus += new EventHandler(btnNe_LostFocus);

		}

		#region Load Support Controls's Language

		private void LoadControlLanguage()
		{
			this.btnDa.Text = Lang.GetString("Da");
			this.btnNe.Text = Lang.GetString("Ne");
			this.Text = Lang.GetString("STR_Recepcija");
		}

		#endregion

		#region Nebulozna obrabotka na butonite

		private void btnDa_LostFocus(object sender, EventArgs e)
		{
			btnDa.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
			// A new Font is built on each focus change; this regular style pairs with the bold
			// style set in btnDa_GotFocus.
			btnDa.Font = new Font("Verdana",9,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(204)));
		}

		private void btnDa_GotFocus(object sender, EventArgs e)
		{
			btnDa.BackColor = Color.FromArgb(clrDrkR,clrDrkG,clrDrkB);
			btnDa.Font = new Font("Verdana",9,FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(204)));
		}
		#endregion

		#region Clicks handler

		private void btnDa_Click(object sender, EventArgs e)
		{
			OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(true));
			this.Close();
		}

		private void btnNe_Click(object sender, EventArgs e)
		{
			OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(false));
			this.Close();
		}
		#endregion

		#region KeyDown Handler

		/// <summary>
		/// D means yes, while N and Escape mean no; each of these raises the event and then closes
		/// the form.
		/// </summary>
		private void btnDa_KeyDown(object sender, KeyEventArgs e)
		{
			if((e.KeyCode == Keys.D) || (e.KeyCode == Keys.N) || (e.KeyCode == Keys.Escape) || (e.KeyCode == Keys.Return))
			{
				// The service is fetched for all four keys but read only in the Return case. The
				// cast throws InvalidCastException if oXServices.Services is not a ServiceManager.
				ILanguageService s = (ILanguageService)((ServiceManager) oXServices.Services).GetService(typeof(ILanguageService));

				switch(e.KeyCode)
				{
					case Keys.D:

						OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(true));
						this.Close();
						break;

					case Keys.N:

						OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(false));
						this.Close();
						break;

					case Keys.Escape:

						OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(false));
						this.Close();
						break;

					case Keys.Return:

						// str holds the enum name of the Return key, which is compared with the
						// language strings for "D" and "N". When it equals neither, focus moves to
						// btnNe and the form stays open.
						string str = e.KeyCode.ToString().Trim();

						if((str != s.GetString("D")) && (str != s.GetString("N")))
						{
							this.btnNe.Focus();
						}
						else
						{	
							if(str == s.GetString("D"))
							{
								OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(true));
								this.Close();
							}
							else
								if (str == s.GetString("N"))
							{
								OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(false));
								this.Close();
							}
						}

						break;
				}

			}
			else
				this.btnNe.Focus();
		}

		

		private void btnNe_LostFocus(object sender, EventArgs e)
		{
			btnNe.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
			btnNe.Font = new Font("Verdana",9,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(204)));
		}

		private void btnNe_GotFocus(object sender, EventArgs e)
		{
			btnNe.BackColor = Color.FromArgb(clrDrkR,clrDrkG,clrDrkB);
			btnNe.Font = new Font("Verdana",9,FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(204)));			
		}

		/// <summary>
		/// Uses the same key handling as btnDa_KeyDown, so the result does not depend on which
		/// button has focus.
		/// </summary>
		private void btnNe_KeyDown(object sender, KeyEventArgs e)
		{
			if((e.KeyCode == Keys.D) || (e.KeyCode == Keys.N) || (e.KeyCode == Keys.Escape) || (e.KeyCode == Keys.Return))
			{
				ILanguageService s = (ILanguageService)((ServiceManager) oXServices.Services).GetService(typeof(ILanguageService));
				switch(e.KeyCode)
				{
					case Keys.D:

						OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(true));
						this.Close();
						break;

					case Keys.N:

						OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(false));
						this.Close();
						break;

					case Keys.Escape:

						OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(false));
						this.Close();
						break;

					case Keys.Return:

						string str = e.KeyCode.ToString().Trim();

						if((str != s.GetString("D")) && (str != s.GetString("N")))
						{
							this.btnNe.Focus();
						}
						else
						{	
							if(str == s.GetString("D"))
							{
								OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(true));
								this.Close();
							}
							else
								if (str == s.GetString("N"))
							{
								OtkaziRezervacija(this,new OtkaziRezervacijaEventArgs(false));
								this.Close();
							}
						}
						break;
				}
			}
			else
				this.btnNe.Focus();
		}

		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and only
				// base.Dispose does real work.
				if(components != null)
				{
					components.Dispose();
				}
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
			this.lblDaliBrisi = new System.Windows.Forms.Label();
			this.btnDa = new System.Windows.Forms.Button();
			this.btnNe = new System.Windows.Forms.Button();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDaliBrisi
			// 
			this.lblDaliBrisi.AutoSize = true;
			this.lblDaliBrisi.BackColor = System.Drawing.SystemColors.Control;
			this.lblDaliBrisi.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDaliBrisi.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDaliBrisi.ForeColor = System.Drawing.Color.Red;
			this.lblDaliBrisi.Location = new System.Drawing.Point(0, 0);
			this.lblDaliBrisi.Name = "lblDaliBrisi";
			this.lblDaliBrisi.Size = new System.Drawing.Size(144, 14);
			this.lblDaliBrisi.TabIndex = 0;
			this.lblDaliBrisi.Text = "<<Press>>  Да / Не";
			this.lblDaliBrisi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnDa
			// 
			this.btnDa.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDa.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnDa.Location = new System.Drawing.Point(52, 0);
			this.btnDa.Name = "btnDa";
			this.btnDa.Size = new System.Drawing.Size(75, 25);
			this.btnDa.TabIndex = 7;
			this.btnDa.Text = "Да";
			this.btnDa.UseVisualStyleBackColor = true;
			this.btnDa.Click += new System.EventHandler(this.btnDa_Click);
			this.btnDa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDa_KeyDown);
			// 
			// btnNe
			// 
			this.btnNe.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNe.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnNe.Location = new System.Drawing.Point(127, 0);
			this.btnNe.Name = "btnNe";
			this.btnNe.Size = new System.Drawing.Size(75, 25);
			this.btnNe.TabIndex = 5;
			this.btnNe.Text = "Не";
			this.btnNe.UseVisualStyleBackColor = true;
			this.btnNe.Click += new System.EventHandler(this.btnNe_Click);
			this.btnNe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnNe_KeyDown);
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.Controls.Add(this.btnDa);
			this.pnlButtons.Controls.Add(this.btnNe);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 26);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(202, 25);
			this.pnlButtons.TabIndex = 8;
			// 
			// frmOtkazi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(202, 51);
			this.ControlBox = false;
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.lblDaliBrisi);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(210, 85);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(210, 85);
			this.Name = "frmOtkazi";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Рецепција";
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
