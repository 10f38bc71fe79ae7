/*
 * A user control shows one editable whole-number setting, the storno time. It loads the setting at
 * construction through CVratiVrednostStornoVreme.FindStornoVremeVrednost and saves it through
 * CDBTaksaIStornoVreme.ChangeTaksaIStornoVreme. Editing takes two steps: Enter in txtStorno with a
 * parseable integer locks the group box and unlocks the OK/Cancel panel. OK copies the text into
 * the ITaksaIStornoVreme object and saves it, while Cancel reloads the stored value. Escape in
 * either text box raises EscapeFromTaksaIStornoVreme, which frmTaksaIStornoVreme handles by
 * closing itself; the fee box and its labels start hidden and are never saved.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace evmeTor
{
	public class pnltaksaIStornoVreme : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the value between loading and saving; only its StornoVreme property is read or
		/// written here.
		/// </summary>
		private evmeTor.ITaksaIStornoVreme		m_TtaksaIStornoVreme;
		private evmeTor.CDBTaksaIStornoVreme	m_dbTaksaIStornoVreme;
		
		private System.Windows.Forms.GroupBox m_grpProperties;
		private System.Windows.Forms.Label lblStornoVreme;
		private Accounting.txtControl txtStorno;
		public	Accounting.txtNumericControl txtTaksa;
		private System.Windows.Forms.Label lblTaksa;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label labelCasa;
		private System.Windows.Forms.Label lblDenari;

		/// <summary>
		/// Raised on Escape by both KeyPress handlers with null sender and arguments; the hosting
		/// form subscribes right after constructing the panel.
		/// </summary>
		public event EscapeFromTaksaIStornoVremeEventHandler EscapeFromTaksaIStornoVreme;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public pnltaksaIStornoVreme()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent because the labels and buttons must exist; it
			// replaces the designer's fixed captions with localized strings.
			this.LoadControlLanguage();

			this.m_TtaksaIStornoVreme = new CTaksaIStornoVreme();
			this.m_dbTaksaIStornoVreme = new CDBTaksaIStornoVreme();
			// Must follow the assignment of m_TtaksaIStornoVreme, since OldValues writes into that
			// object before filling the text box.
			this.OldValues();
		}

		/// <summary> 
		/// Clean up any resources being used.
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_grpProperties = new System.Windows.Forms.GroupBox();
			this.labelCasa = new System.Windows.Forms.Label();
			this.lblDenari = new System.Windows.Forms.Label();
			this.txtStorno = new Accounting.txtControl();
			this.lblStornoVreme = new System.Windows.Forms.Label();
			this.txtTaksa = new Accounting.txtNumericControl();
			this.lblTaksa = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.m_grpProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpProperties
			// 
			this.m_grpProperties.Controls.Add(this.labelCasa);
			this.m_grpProperties.Controls.Add(this.lblDenari);
			this.m_grpProperties.Controls.Add(this.txtStorno);
			this.m_grpProperties.Controls.Add(this.lblStornoVreme);
			this.m_grpProperties.Controls.Add(this.txtTaksa);
			this.m_grpProperties.Controls.Add(this.lblTaksa);
			this.m_grpProperties.Location = new System.Drawing.Point(5, -2);
			this.m_grpProperties.Name = "m_grpProperties";
			this.m_grpProperties.Size = new System.Drawing.Size(464, 92);
			this.m_grpProperties.TabIndex = 1;
			this.m_grpProperties.TabStop = false;
			// 
			// labelCasa
			// 
			this.labelCasa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelCasa.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelCasa.Location = new System.Drawing.Point(333, 48);
			this.labelCasa.Name = "labelCasa";
			this.labelCasa.Size = new System.Drawing.Size(61, 23);
			this.labelCasa.TabIndex = 38;
			this.labelCasa.Text = "часа";
			this.labelCasa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDenari
			// 
			this.lblDenari.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblDenari.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDenari.Location = new System.Drawing.Point(333, 16);
			this.lblDenari.Name = "lblDenari";
			this.lblDenari.Size = new System.Drawing.Size(61, 23);
			this.lblDenari.TabIndex = 37;
			this.lblDenari.Text = "денари";
			this.lblDenari.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDenari.Visible = false;
			// 
			// txtStorno
			// 
			this.txtStorno.BackColor = System.Drawing.Color.White;
			this.txtStorno.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtStorno.Location = new System.Drawing.Point(225, 48);
			this.txtStorno.MaxLength = 4;
			this.txtStorno.Name = "txtStorno";
			this.txtStorno.Size = new System.Drawing.Size(102, 23);
			this.txtStorno.TabIndex = 36;
			this.txtStorno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStorno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStorno_KeyPress);
			// 
			// lblStornoVreme
			// 
			this.lblStornoVreme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblStornoVreme.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblStornoVreme.Location = new System.Drawing.Point(5, 48);
			this.lblStornoVreme.Name = "lblStornoVreme";
			this.lblStornoVreme.Size = new System.Drawing.Size(214, 23);
			this.lblStornoVreme.TabIndex = 35;
			this.lblStornoVreme.Text = "Време на сторнирање:";
			this.lblStornoVreme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTaksa
			// 
			this.txtTaksa.AllowNegative = true;
			this.txtTaksa.BackColor = System.Drawing.Color.White;
			this.txtTaksa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTaksa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTaksa.Location = new System.Drawing.Point(225, 16);
			this.txtTaksa.MaxLength = 10;
			this.txtTaksa.Name = "txtTaksa";
			this.txtTaksa.NumericPrecision = 10;
			this.txtTaksa.NumericScaleOnFocus = 2;
			this.txtTaksa.NumericScaleOnLostFocus = 2;
			this.txtTaksa.NumericValue = new System.Decimal(new int[] {
																																	0,
																																	0,
																																	0,
																																	0});
			this.txtTaksa.Size = new System.Drawing.Size(102, 23);
			this.txtTaksa.TabIndex = 33;
			this.txtTaksa.Text = "0.00";
			this.txtTaksa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaksa.Visible = false;
			this.txtTaksa.ZeroIsValid = false;
			this.txtTaksa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTaksa_KeyPress);
			// 
			// lblTaksa
			// 
			this.lblTaksa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTaksa.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTaksa.Location = new System.Drawing.Point(136, 16);
			this.lblTaksa.Name = "lblTaksa";
			this.lblTaksa.Size = new System.Drawing.Size(83, 23);
			this.lblTaksa.TabIndex = 35;
			this.lblTaksa.Text = "Такса:";
			this.lblTaksa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblTaksa.Visible = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOk);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Location = new System.Drawing.Point(307, 96);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(162, 28);
			this.panelButtons.TabIndex = 5;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(3, 2);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Потврди";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(84, 2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Откажи";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pnltaksaIStornoVreme
			// 
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnltaksaIStornoVreme";
			this.Size = new System.Drawing.Size(472, 130);
			this.m_grpProperties.ResumeLayout(false);
			this.m_grpProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Loading Language
		private void LoadControlLanguage()
		{
			#region MultiLanguage
			this.labelCasa.Text			= ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Casa");
			this.lblDenari.Text			= ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Denari");
			this.lblStornoVreme.Text	= ZalmeDor.IServices.MultiLang.Lang.GetString("STR_VremeNaStorniranje");
			this.lblTaksa.Text			= ZalmeDor.IServices.MultiLang.Lang.GetString("STR_Taksa");
			this.btnOk.Text				= ZalmeDor.IServices.MultiLang.Lang.GetString("btnPotvrdi");
			this.btnCancel.Text			= ZalmeDor.IServices.MultiLang.Lang.GetString("btnOtkazi");
			#endregion
		}
		#endregion

		#region ControlToObject
		private void ControlToObject()
		{
			// The Enter handler only accepts text that parses as a whole number, so txtStorno
			// holds one here; Convert.ToInt32 throws on anything else.
			this.m_TtaksaIStornoVreme.StornoVreme = Convert.ToInt32(this.txtStorno.Text.Trim());
		}

		#endregion
		
		#region ObjectToControl
		private void ObjectToControl()
		{
			// A stored value of 30 shows as "30"; txtStorno's MaxLength of 4 limits what can be
			// typed back to four characters.
			this.txtStorno.Text = this.m_TtaksaIStornoVreme.StornoVreme.ToString().Trim();
		}
		#endregion

		#region GetOldValues
		private void OldValues()
		{
			CVratiVrednostStornoVreme dbVrednost = new CVratiVrednostStornoVreme();
			// Reads the current value from storage each time, so this also serves as the reload
			// step for Cancel.
			this.m_TtaksaIStornoVreme.StornoVreme = dbVrednost.FindStornoVremeVrednost();
			this.ObjectToControl();
			this.m_grpProperties.Enabled = true;
			this.txtStorno.Focus();
		}
		#endregion

		#region Cancel
		private void CancelFunction()
		{
			this.m_grpProperties.Enabled = true;
			// Re-querying storage discards whatever was typed since the last save.
			this.OldValues();
			this.txtStorno.Focus();
		}
		#endregion
		
		#region btnOK_Click
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Copies the text into the object first so the save call receives the typed number
			// rather than the previously loaded one.
			this.ControlToObject();
			this.m_dbTaksaIStornoVreme.ChangeTaksaIStornoVreme(this.m_TtaksaIStornoVreme.StornoVreme);
			// Restores the editing state: buttons locked, group box open again for the next
			// change.
			this.panelButtons.Enabled = false;
			this.m_grpProperties.Enabled = true;
			this.txtStorno.Focus();
		}
		#endregion

		#region btnCancel_Click
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Locks the buttons before reloading so the panel returns to its initial editing
			// state.
			this.panelButtons.Enabled = false;
			this.CancelFunction();
		}
		#endregion

		#region txtTaksa_KeyPress
		private void txtTaksa_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool	bFlag	= true;
			switch(e.KeyChar)
			{
				case (char) 13:
					// A blank fee keeps focus in place; any other text sends Tab to move focus to
					// the next control.
					if (this.txtTaksa.Text.Trim()=="")
					{
						bFlag = false;
					}
					if (bFlag)
					{
						SendKeys.Send("\t");
					}
					break;
				case (char) 27:
					this.EscapeFromTaksaIStornoVreme(null,null);
					break;
				default:
					break;
			}
		}
		#endregion

		#region txtStorno_KeyPress
		private void txtStorno_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool	bFlag	= true;
			switch(e.KeyChar)
			{
				case (char) 13:
					int iStorno;
					// For example, " 45 " trims to "45" and parses, while "4a" fails, so Enter
					// does nothing and the box stays editable.
					if (this.txtStorno.Text.Trim()=="" || !int.TryParse(this.txtStorno.Text.Trim(), out iStorno))
					{
						bFlag = false;
					}
					if (bFlag)
					{
						// Disabling the group box blocks further edits until OK or Cancel, and
						// focus moves to OK so a second Enter confirms.
						this.m_grpProperties.Enabled = false;
						this.panelButtons.Enabled = true;
						this.btnOk.Focus();
					}
					break;
				case (char) 27:
					this.EscapeFromTaksaIStornoVreme(null,null);
					break;
				default:
					break;
			}
		}
		#endregion
	}

	public class frmTaksaIStornoVreme : System.Windows.Forms.Form
	{
		private pnltaksaIStornoVreme pnlTaksaIVreme;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmTaksaIStornoVreme()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			#region MultiLanguage
			// Replaces the designer's fixed title with the localized one.
			this.Text	= ZalmeDor.IServices.MultiLang.Lang.GetString("pr12p06");
			#endregion

			// The panel is built in code after InitializeComponent, so its size, position and
			// event wiring live here rather than in the designer method.
			this.pnlTaksaIVreme									= new pnltaksaIStornoVreme();
			this.pnlTaksaIVreme.BackColor						= System.Drawing.SystemColors.Control;
			this.pnlTaksaIVreme.Font							= new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.pnlTaksaIVreme.Location						= new System.Drawing.Point(0, 2);
			this.pnlTaksaIVreme.Name							= "pnlTaksaIVreme";
			this.pnlTaksaIVreme.Size							= new System.Drawing.Size(471, 126);
			this.pnlTaksaIVreme.TabIndex						= 2;
			this.Controls.Add(this.pnlTaksaIVreme);
			this.pnlTaksaIVreme.EscapeFromTaksaIStornoVreme	+= new EscapeFromTaksaIStornoVremeEventHandler(this.pnlTaksaIVreme_EscapeFromTaksaIStornoVreme);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaksaIStornoVreme));
			this.SuspendLayout();
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(474, 128);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(480, 160);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(480, 160);
			this.Name = "frmTaksaIStornoVreme";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Рецепција - Сторно време";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the form modelessly through the base Form.Show.
		/// </summary>
		public void frmtaksaIStornoShow()
		{
			base.Show();
		}

		/// <summary>
		/// Escape in the panel ends the dialog without saving anything that was not already
		/// confirmed with OK.
		/// </summary>
		private void pnlTaksaIVreme_EscapeFromTaksaIStornoVreme(object sender, EscapeFromTaksaIStornoVremeEventArgs arg)
		{
			this.Close();
		}
	}
}
