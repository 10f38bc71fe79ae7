using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using static ZalmeDor.IServices.MultiLang;


namespace evmeTor
{
#if REPEAT // the same delegates, with typed arguments, stand in grpButtonsPrijava.cs
	public delegate void EscFromButtonsEventHandler(object sender, EventArgs e);
	public delegate void EscFromButtonPotvrdiEventHandler(object sender, EventArgs e);
	public delegate void ButtonsRezervacijaEventHandler(object sender, ButtonsRezervacijaEventArgs e);
#endif

	public class EscFromButtonsEventArgs: EventArgs
	{
		public EscFromButtonsEventArgs()
		{
		}
	}

	public class EscFromButtonPotvrdiEventArgs: EventArgs
	{
		public EscFromButtonPotvrdiEventArgs()
		{
		}
	}

	/// <summary>
	/// Carries which button was pressed, by fixed name, along with the action taken.
	/// </summary>
	public class ButtonsRezervacijaEventArgs : EventArgs
	{
		string name;
		Accounting.btnAction action;
		public ButtonsRezervacijaEventArgs(string _name, Accounting.btnAction _action)
		{
			name=_name;
			action=_action;
		}
		public string Name
		{
			get{return name;}
		}		
		public Accounting.btnAction Action
		{
			get{return action;}
		}
	}

	/// <summary>
	/// A row of four buttons whose enabled state follows Status; clicks are reported through
	/// btnRezervacijaEvent and identified by the Name string, since every button sends the same Ok
	/// action.
	/// </summary>
	public class grpButtonsRezervacija : System.Windows.Forms.UserControl
	{
		#region Componga Desinger Generated

		Accounting.DocumentStatus m_Status;
		private System.Windows.Forms.Button m_btnPrijavi;
		private System.Windows.Forms.Button m_btnOtkazi;
		private System.Windows.Forms.Button m_btnPecati;

		//Required by Windows.Forms Component Designer
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Light and dark background colours, stored as RGB parts and rebuilt with Color.FromArgb
		/// wherever they are used.
		/// </summary>
		private int clrLgtR=230,clrLgtG=230,clrLgtB=210;
		private int clrDrkR=201,clrDrkG=209,clrDrkB=181;

		public grpButtonsRezervacija()
		{
			InitializeComponent();
			LoadControlLanguage();

			this.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);

			m_btnPrijavi.GotFocus += new System.EventHandler(m_btnPrijavi_GotFocus);
			m_btnPrijavi.LostFocus += new System.EventHandler(m_btnPrijavi_LostFocus);
			m_btnOtkazi.GotFocus += new System.EventHandler(m_btnOtkazi_GotFocus);
			m_btnOtkazi.LostFocus += new System.EventHandler(m_btnOtkazi_LostFocus);
			m_btnPotvrdi.GotFocus += new System.EventHandler(m_btnPotvrdi_GotFocus);
			m_btnPotvrdi.LostFocus += new System.EventHandler(m_btnPotvrdi_LostFocus);
			m_btnPecati.GotFocus += new System.EventHandler(m_btnPecati_GotFocus);
			m_btnPecati.LostFocus += new System.EventHandler(m_btnPecati_LostFocus);
		}

		/// <summary>
		/// Captions are read from the language resources after InitializeComponent, replacing the
		/// designer's fixed captions; the order matters, because the designer would otherwise
		/// overwrite these texts.
		/// </summary>
		private void LoadControlLanguage()
		{
			m_btnPrijavi.Text=Lang.GetString("STR_Prijava");
			m_btnOtkazi.Text=Lang.GetString("btnOtkazi");
			m_btnPecati.Text=Lang.GetString("btnPecati");
			m_btnPotvrdi.Text=Lang.GetString("btnPotvrdi");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The handler unsubscriptions sit inside this check, so they run only when the
				// designer container was created.
				if (components != null) 
				{
					components.Dispose();
					// Each unsubscribe builds a new delegate; removal still works because
					// delegates compare equal when they have the same target and method.
					m_btnPrijavi.GotFocus -= new System.EventHandler(m_btnPrijavi_GotFocus);
					m_btnPrijavi.LostFocus -= new System.EventHandler(m_btnPrijavi_LostFocus);
					m_btnOtkazi.GotFocus -= new System.EventHandler(m_btnOtkazi_GotFocus);
					m_btnOtkazi.LostFocus -= new System.EventHandler(m_btnOtkazi_LostFocus);
					m_btnPotvrdi.GotFocus -= new System.EventHandler(m_btnPotvrdi_GotFocus);
					m_btnPotvrdi.LostFocus -= new System.EventHandler(m_btnPotvrdi_LostFocus);
					m_btnPecati.GotFocus -= new System.EventHandler(m_btnPecati_GotFocus);
					m_btnPecati.LostFocus -= new System.EventHandler(m_btnPecati_LostFocus);
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.m_btnPrijavi = new System.Windows.Forms.Button();
			this.m_btnOtkazi = new System.Windows.Forms.Button();
			this.m_btnPecati = new System.Windows.Forms.Button();
			this.m_btnPotvrdi = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_btnPrijavi
			// 
			this.m_btnPrijavi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_btnPrijavi.Location = new System.Drawing.Point(86, 0);
			this.m_btnPrijavi.Name = "m_btnPrijavi";
			this.m_btnPrijavi.Size = new System.Drawing.Size(80, 24);
			this.m_btnPrijavi.TabIndex = 10;
			this.m_btnPrijavi.Text = "Пријава";
			
			this.m_btnPrijavi.Click += new System.EventHandler(this.m_btnPrijavi_Click);
			this.m_btnPrijavi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_btnPrijavi_KeyPress);
			// 
			// m_btnOtkazi
			// 
			this.m_btnOtkazi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_btnOtkazi.Location = new System.Drawing.Point(172, 0);
			this.m_btnOtkazi.Name = "m_btnOtkazi";
			this.m_btnOtkazi.Size = new System.Drawing.Size(80, 24);
			this.m_btnOtkazi.TabIndex = 11;
			this.m_btnOtkazi.Text = "Откажи";
			
			this.m_btnOtkazi.Click += new System.EventHandler(this.m_btnOtkazi_Click);
			this.m_btnOtkazi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_btnOtkazi_KeyPress);
			// 
			// m_btnPecati
			// 
			this.m_btnPecati.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_btnPecati.Location = new System.Drawing.Point(258, 0);
			this.m_btnPecati.Name = "m_btnPecati";
			this.m_btnPecati.Size = new System.Drawing.Size(80, 24);
			this.m_btnPecati.TabIndex = 13;
			this.m_btnPecati.Text = "Печати";
			
			this.m_btnPecati.Click += new System.EventHandler(this.m_btnPecati_Click);
			this.m_btnPecati.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_btnPecati_KeyPress);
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
			// grpButtonsRezervacija
			// 
			this.Controls.Add(this.m_btnPotvrdi);
			this.Controls.Add(this.m_btnPecati);
			this.Controls.Add(this.m_btnOtkazi);
			this.Controls.Add(this.m_btnPrijavi);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "grpButtonsRezervacija";
			this.Size = new System.Drawing.Size(339, 24);
			this.ResumeLayout(false);

		}
		#endregion
		#region Properties

		public Accounting.DocumentStatus Status
		{
			// Setting the status reapplies every button's enabled state and can move focus, so
			// even assigning the current value again takes focus away from whatever control holds
			// it.
			set{m_Status=value;StatusConfig();}
			get{return m_Status;}
		}

		# endregion
		# region Methodes

		void StatusConfig()
		{
			// Each status gets its own independent check, so a status not matched here (Signed and
			// InProgress excepted) leaves the buttons' enabled state as the previous status set
			// it.
			if (m_Status==Accounting.DocumentStatus.Storno)
			{
				m_btnPrijavi.Enabled=false;
				m_btnPotvrdi.Enabled=false;
				m_btnOtkazi.Enabled=false;
				m_btnPecati.Enabled=false;
				this.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
			}
			if (m_Status==Accounting.DocumentStatus.Signed)
			{
				m_btnPrijavi.Enabled=false;
				m_btnPotvrdi.Enabled=true;
				m_btnPotvrdi.Visible=true;
				m_btnOtkazi.Enabled=false;
				m_btnPecati.Enabled=false;
				this.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
			}
			if (m_Status==Accounting.DocumentStatus.Active)
			{
				m_btnPrijavi.Enabled=true;
				m_btnPotvrdi.Enabled=false;
				m_btnOtkazi.Enabled=true;
				m_btnPecati.Enabled=true;
				this.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
				// Focus moves to the button the status expects to be pressed next; its GotFocus
				// handler then gives it the darker highlight.
				m_btnPrijavi.Focus();
			}
			if (m_Status==Accounting.DocumentStatus.Fiscal)
			{
				m_btnPrijavi.Enabled=false;
				// Fiscal hides Potvrdi instead of disabling it; the Signed and InProgress branches,
				// which enable it, set Visible back to true.
				m_btnPotvrdi.Visible=false;
				m_btnOtkazi.Enabled=false;
				m_btnPecati.Enabled=true;
				this.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
				m_btnPecati.Focus();
			}
			if (m_Status==Accounting.DocumentStatus.InProgress)
			{
				m_btnPrijavi.Enabled=false;
				m_btnPotvrdi.Enabled=true;
				m_btnPotvrdi.Visible=true;
				m_btnOtkazi.Enabled=false;
				m_btnPecati.Enabled=false;
				this.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
				m_btnPotvrdi.Focus();
			}
		}

		# endregion
		# region Events

		private System.Windows.Forms.Button m_btnPotvrdi;

		public event ButtonsRezervacijaEventHandler btnRezervacijaEvent;
		public event EscFromButtonsEventHandler EscFromButton;
		public event EscFromButtonPotvrdiEventHandler EscFromButtonPotvrdi;

		private void m_btnPrijavi_Click(object sender, System.EventArgs e)
		{
			if (btnRezervacijaEvent!=null)
				btnRezervacijaEvent (this,new ButtonsRezervacijaEventArgs("Prijavi",Accounting.btnAction.Ok)   );
		}

		private void m_btnPrijavi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 27 is Escape; the event is passed on with null arguments, so handlers must
			// not read e.
			if (e.KeyChar==(char)27)
			{
				if (EscFromButton!=null)
					EscFromButton (this,null);
			}
		}

		private void m_btnPrijavi_LostFocus(object sender, System.EventArgs e)
		{
			m_btnPrijavi.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
		}

		private void m_btnPrijavi_GotFocus(object sender, System.EventArgs e)
		{
			// The darker colour marks the focused button; LostFocus restores the light background,
			// so exactly one button looks highlighted while focus is inside the bar.
			m_btnPrijavi.BackColor=Color.FromArgb(clrDrkR,clrDrkG,clrDrkB);
		}

		private void m_btnOtkazi_Click(object sender, System.EventArgs e)
		{
			if (btnRezervacijaEvent!=null)
				btnRezervacijaEvent (this,new ButtonsRezervacijaEventArgs("Otkazi",Accounting.btnAction.Ok) );
		}

		private void m_btnOtkazi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(char)27)
			{
				if (EscFromButton!=null)
					EscFromButton (this,null);
			}
		}

		private void m_btnOtkazi_LostFocus(object sender, System.EventArgs e)
		{
			m_btnOtkazi.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
		}

		private void m_btnOtkazi_GotFocus(object sender, System.EventArgs e)
		{
			m_btnOtkazi.BackColor=Color.FromArgb(clrDrkR,clrDrkG,clrDrkB);
		}

		private void m_btnPecati_Click(object sender, System.EventArgs e)
		{
			if (btnRezervacijaEvent!=null)
				btnRezervacijaEvent (this,new ButtonsRezervacijaEventArgs("Pecati",Accounting.btnAction.Ok) );
		}

		private void m_btnPecati_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(char)27)
			{
				if (EscFromButton!=null)
					EscFromButton (this,null);
			}
		}

		private void m_btnPecati_LostFocus(object sender, System.EventArgs e)
		{
			m_btnPecati.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
		}
		private void m_btnPecati_GotFocus(object sender, System.EventArgs e)
		{
			m_btnPecati.BackColor=Color.FromArgb(clrDrkR,clrDrkG,clrDrkB);
		}

		private void m_btnPotvrdi_Click(object sender, System.EventArgs e)
		{
			if (btnRezervacijaEvent!=null)
				btnRezervacijaEvent (this,new ButtonsRezervacijaEventArgs("Potvrdi",Accounting.btnAction.Ok) );
		}
		
		private void m_btnPotvrdi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Escape on Potvrdi raises its own event rather than EscFromButton, letting the
			// hosting form treat leaving the confirm button differently from leaving the other
			// three.
			if (e.KeyChar==(char)27)
			{
				if (EscFromButtonPotvrdi!=null)
					EscFromButtonPotvrdi (this,null);
			}
		}

		private void m_btnPotvrdi_LostFocus(object sender, System.EventArgs e)
		{
			m_btnPotvrdi.BackColor=Color.FromArgb(clrLgtR,clrLgtG,clrLgtB);
		}

		private void m_btnPotvrdi_GotFocus(object sender, System.EventArgs e)
		{
			m_btnPotvrdi.BackColor=Color.FromArgb(clrDrkR,clrDrkG,clrDrkB);
		}
		#endregion
	}
}
