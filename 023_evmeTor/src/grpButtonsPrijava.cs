/*
 * A WinForms user control showing three buttons (m_btnPotvrdi, m_btnOtkazi, m_btnNaplata) whose
 * enabled state follows an Accounting.DocumentStatus, plus the delegate and event-argument types
 * used by this and related button bars. Setting Status calls StatusConfig, which enables or
 * disables the buttons and may move focus. A click raises btnPrijavaEvent with the button's name,
 * and Escape raises one of two escape events with null arguments. Focus handlers darken the
 * focused button and restore the light color when it loses focus, so the bar shows where focus is.
 */
namespace evmeTor
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using static ZalmeDor.IServices.MultiLang;

	using evveVio.Base;

	/// <summary>
	/// The buttons sit left to right: m_btnPotvrdi at x 0, m_btnOtkazi at 86 and m_btnNaplata at
	/// 172, each 80 by 24 with 6-pixel gaps. The control is 252 wide, which ends exactly at the
	/// last button's right edge (172 + 80).
	/// </summary>
	public class grpButtonsPrijava : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Starts at 0 and is not applied until Status is set, so until then all buttons keep the
		/// designer default of enabled.
		/// </summary>
		private Accounting.DocumentStatus m_Status = 0;


		private System.Windows.Forms.Button m_btnOtkazi;
		private System.Windows.Forms.Button m_btnNaplata;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Button m_btnPotvrdi;

		public event ButtonsPrijavaEventHandler btnPrijavaEvent;
		public event EscFromButtonsPrijavaEventHandler EscFromButton;
		public event EscFromButtonPotvrdiPrijavaEventArgsHandler EscFromButtonPotvrdi;

		/* Colors */
		private int clrLgtR = 0xE6;
		/// <summary>
		/// The light RGB (230, 230, 210) is the control background and the unfocused button color;
		/// the dark triple below (201, 209, 181) marks the button that has focus.
		/// </summary>
		private int clrLgtG = 0xE6;
		private int clrLgtB = 0xD2;

		private int clrDrkR = 0xC9;
		private int clrDrkG = 0xD1;
		private int clrDrkB = 0xB5;

		public grpButtonsPrijava()
		{
			// LoadControlLanguage must run after InitializeComponent because it sets Text on
			// buttons that exist only afterwards; its localized captions replace the designer's
			// hard-coded ones.
			InitializeComponent();
			LoadControlLanguage();
			this.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);

			// Focus handlers are attached here rather than in InitializeComponent, and Dispose
			// removes these same six subscriptions.
			m_btnOtkazi.GotFocus += new System.EventHandler(this.m_btnOtkazi_GotFocus);
			m_btnOtkazi.LostFocus += new System.EventHandler(this.m_btnOtkazi_LostFocus);

			m_btnPotvrdi.GotFocus += new System.EventHandler(this.m_btnPotvrdi_GotFocus);
			m_btnPotvrdi.LostFocus += new System.EventHandler(this.m_btnPotvrdi_LostFocus);

			m_btnNaplata.GotFocus += new System.EventHandler(this.m_btnNaplata_GotFocus);
			m_btnNaplata.LostFocus += new System.EventHandler(this.m_btnNaplata_LostFocus);
		}

		private void LoadControlLanguage()
		{
			// m_btnNaplata's caption uses the key pr13p03, while the other two use keys matching
			// their button names.
			m_btnNaplata.Text = Lang.GetString("pr13p03");
			m_btnOtkazi.Text = Lang.GetString("btnOtkazi");
			m_btnPotvrdi.Text = Lang.GetString("btnPotvrdi");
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

					m_btnOtkazi.GotFocus -= new System.EventHandler(this.m_btnOtkazi_GotFocus);
					m_btnOtkazi.LostFocus -= new System.EventHandler(this.m_btnOtkazi_LostFocus);

					m_btnPotvrdi.GotFocus -= new System.EventHandler(this.m_btnPotvrdi_GotFocus);
					m_btnPotvrdi.LostFocus -= new System.EventHandler(this.m_btnPotvrdi_LostFocus);

					m_btnNaplata.GotFocus -= new System.EventHandler(this.m_btnNaplata_GotFocus);
					m_btnNaplata.LostFocus -= new System.EventHandler(this.m_btnNaplata_LostFocus);
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_btnOtkazi = new System.Windows.Forms.Button();
			this.m_btnNaplata = new System.Windows.Forms.Button();
			this.m_btnPotvrdi = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_btnOtkazi
			// 
			this.m_btnOtkazi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_btnOtkazi.Location = new System.Drawing.Point(86, 0);
			this.m_btnOtkazi.Name = "m_btnOtkazi";
			this.m_btnOtkazi.Size = new System.Drawing.Size(80, 24);
			this.m_btnOtkazi.TabIndex = 11;
			this.m_btnOtkazi.Text = "Откажи";
			this.m_btnOtkazi.Click += new System.EventHandler(this.m_btnOtkazi_Click);
			this.m_btnOtkazi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_btnOtkazi_KeyPress);
			// 
			// m_btnNaplata
			// 
			this.m_btnNaplata.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_btnNaplata.Location = new System.Drawing.Point(172, 0);
			this.m_btnNaplata.Name = "m_btnNaplata";
			this.m_btnNaplata.Size = new System.Drawing.Size(80, 24);
			this.m_btnNaplata.TabIndex = 13;
			this.m_btnNaplata.Text = "Наплата";
			this.m_btnNaplata.Click += new System.EventHandler(this.m_btnNaplata_Click);
			this.m_btnNaplata.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_btnNaplata_KeyPress);
			// 
			// m_btnPotvrdi
			// 
			this.m_btnPotvrdi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_btnPotvrdi.Location = new System.Drawing.Point(0, 0);
			this.m_btnPotvrdi.Name = "m_btnPotvrdi";
			this.m_btnPotvrdi.Size = new System.Drawing.Size(80, 24);
			this.m_btnPotvrdi.TabIndex = 16;
			this.m_btnPotvrdi.Text = "Потврди";
			this.m_btnPotvrdi.Click += new System.EventHandler(this.m_btnPotvrdi_Click);
			this.m_btnPotvrdi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_btnPotvrdi_KeyPress);
			// 
			// grpButtonsPrijava
			// 
			this.Controls.Add(this.m_btnPotvrdi);
			this.Controls.Add(this.m_btnNaplata);
			this.Controls.Add(this.m_btnOtkazi);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "grpButtonsPrijava";
			this.Size = new System.Drawing.Size(252, 24);
			this.ResumeLayout(false);

		}

		#region Properties
		/// <summary>
		/// Every set reruns StatusConfig, even when the value is unchanged, so assigning the same
		/// status again can pull focus again.
		/// </summary>
		public Accounting.DocumentStatus Status
		{
			get { return m_Status; }
			set
			{
				m_Status = value;

				StatusConfig();
			}
		}

		#endregion

		/// <summary>
		/// Each status is checked independently; a status matching none of the four leaves button
		/// states and background as they were. Example: POTVRDJENA disables m_btnPotvrdi, enables
		/// the other two and focuses m_btnNaplata, whose GotFocus handler then turns it dark.
		/// </summary>
		private void StatusConfig()
		{
			if (m_Status == Accounting.DocumentStatus.NEW)
			{
				m_btnPotvrdi.Enabled = false;
				m_btnOtkazi.Enabled = false;
				m_btnNaplata.Enabled = false;
				this.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
			}

			if (m_Status == Accounting.DocumentStatus.REZERVACION)
			{
				m_btnPotvrdi.Enabled = true;
				m_btnOtkazi.Enabled = false;
				m_btnNaplata.Enabled = false;
				this.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
			}

			if (m_Status == Accounting.DocumentStatus.RESERVATION_COST)
			{
				m_btnPotvrdi.Enabled = true;
				m_btnOtkazi.Enabled = false;
				m_btnNaplata.Enabled = false;
				this.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
				// Focusing m_btnPotvrdi fires its GotFocus handler, so it turns dark; REZERVACION
				// enables the same button but does not move focus.
				m_btnPotvrdi.Focus();
			}

			if (m_Status == Accounting.DocumentStatus.POTVRDJENA)
			{
				m_btnPotvrdi.Enabled = false;
				m_btnOtkazi.Enabled = true;
				m_btnNaplata.Enabled = true;
				this.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
				m_btnNaplata.Focus();
			}
		
		}


		
		private void m_btnOtkazi_Click(object sender, System.EventArgs e)
		{
			// Subscribers tell the buttons apart by the Name string, so these literals must match
			// what handlers compare against. Action is CLICK for all three buttons.
			btnPrijavaEvent(this, new ButtonsPrijavaEventArgs("Otkazi",Accounting.btnAction.CLICK));
		}

		private void m_btnOtkazi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(char)27 && EscFromButton != null)
			{
				// Escape from Cancel or Charge raises EscFromButton with null args, so handlers
				// must not read the argument. It is raised only when a subscriber is attached.
				EscFromButton(this,null);
			}
		}

		private void m_btnOtkazi_LostFocus(object sender, System.EventArgs e)
		{
			// Restoring the light color on focus loss keeps only the focused button dark.
			this.m_btnOtkazi.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);	
		}

		private void m_btnOtkazi_GotFocus(object sender, System.EventArgs e)
		{
			this.m_btnOtkazi.BackColor = Color.FromArgb(clrDrkR,clrDrkG,clrDrkB);	
		}

		
		private void m_btnNaplata_Click(object sender, System.EventArgs e)
		{
			btnPrijavaEvent(this, new ButtonsPrijavaEventArgs("Naplata",Accounting.btnAction.CLICK));
		}

		private void m_btnNaplata_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(char)27 && EscFromButton != null)
			{
				EscFromButton(this,null);
			}
		}

		private void m_btnNaplata_LostFocus(object sender, System.EventArgs e)
		{
			this.m_btnNaplata.BackColor = Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);	
		}

		private void m_btnNaplata_GotFocus(object sender, System.EventArgs e)
		{
			this.m_btnNaplata.BackColor = Color.FromArgb(clrDrkR,clrDrkG,clrDrkB);	
		}

		
		private void m_btnPotvrdi_Click(object sender, System.EventArgs e)
		{
			btnPrijavaEvent(this, new ButtonsPrijavaEventArgs("Potvrdi",Accounting.btnAction.CLICK));
		}

		private void m_btnPotvrdi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Escape on m_btnPotvrdi raises a different event from the other two buttons, so the
			// host can react to it separately; here too the argument is null.
			if (e.KeyChar==(char)27 && EscFromButtonPotvrdi != null)
			{
				EscFromButtonPotvrdi(this,null);
			}
		}

		private void m_btnPotvrdi_LostFocus(object sender, System.EventArgs e)
		{
			this.m_btnPotvrdi.BackColor =  Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);	
		}

		private void m_btnPotvrdi_GotFocus(object sender, System.EventArgs e)
		{
			this.m_btnPotvrdi.BackColor =  Color.FromArgb(clrDrkR,clrDrkG,clrDrkB);	
		}
		
	}

	#region EscFromButtons event definition

	/// <summary>
	/// EscFromButtonsPrijavaEventArgs carries no data, and this control raises the event with null
	/// rather than an instance.
	/// </summary>
	public delegate void EscFromButtonsPrijavaEventHandler(object source, EscFromButtonsPrijavaEventArgs arg);
	public class EscFromButtonsPrijavaEventArgs : System.EventArgs
	{
		public EscFromButtonsPrijavaEventArgs()
		{
		}
	}

	#endregion

	#region EscFromButtonPotvrdi event definition

	public delegate void EscFromButtonPotvrdiPrijavaEventArgsHandler(object source, EscFromButtonPotvrdiPrijavaEventArgs arg);
	public class EscFromButtonPotvrdiPrijavaEventArgs : System.EventArgs
	{
		public EscFromButtonPotvrdiPrijavaEventArgs()
		{
		}
	}

	#endregion

	#region Buttons

	public delegate void ButtonsPrijavaEventHandler(object source, ButtonsPrijavaEventArgs arg);
	/// <summary>
	/// Name and Action have only getters, so the values passed to the constructor cannot be changed
	/// afterwards.
	/// </summary>
	public class ButtonsPrijavaEventArgs : System.EventArgs
	{
		private string name;
		private Accounting.btnAction action;


		/// <summary>
		/// Inicijalizes buttons events
		/// </summary>
		public ButtonsPrijavaEventArgs(string _name, Accounting.btnAction _action)
		{
			name = _name;
			action = _action;
		}

		public string Name
		{
			get { return name; }
		}

		public Accounting.btnAction Action
		{
			get { return action; }
		}
	}


	#endregion

	#region Otkazi Rezervaciju event

	public delegate void OtkaziRezervacijaEventHandler(object source, OtkaziRezervacijaEventArgs arg);
	/// <summary>
	/// Unlike ButtonsPrijavaEventArgs, OtkaziDaNe has a public setter, so a handler can change the
	/// value on the object it receives.
	/// </summary>
	public class OtkaziRezervacijaEventArgs : System.EventArgs
	{
		private bool otkaziDaNe;

		public OtkaziRezervacijaEventArgs(bool otkazi)
		{
			otkaziDaNe = otkazi;
		}

		public bool OtkaziDaNe
		{
			get { return otkaziDaNe; }
			set { otkaziDaNe = value; }
		}
	}

	#endregion

	#region Other button bar event handlers

	/// <summary>
	/// Handler signatures for other button bars, all with the same (source, args) shape as the
	/// delegates above.
	/// </summary>
	public delegate void ButtonsFakturaEventHandler(object source, ButtonsFakturaEventArgs arg);
	public delegate void ButtonsRezervacijaEventHandler(object source, ButtonsRezervacijaEventArgs arg);
	public delegate void EscFromButtonPotvrdiEventHandler(object source, EscFromButtonPotvrdiEventArgs arg);
	public delegate void EscFromButtonPotvrdiFakturaEventHandler(object source, EscFromButtonPotvrdiFakturaEventArgs arg);
	public delegate void EscFromButtonsEventHandler(object source, EscFromButtonsEventArgs arg);
	public delegate void EscFromButtonsFakturaEventHandler(object source, EscFromButtonsFakturaEventArgs arg);

	#endregion
}
