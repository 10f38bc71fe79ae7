/*
 * Builds a 395-by-24 strip of five buttons whose enabled, visible and focused states follow the
 * Status property, and forwards their clicks to one btnFakturaEvent that tells them apart by a
 * name string. The constructor reads the FISCAL setting once to decide whether m_btnFiskaliziraj
 * and m_btnStorno show, and stores that choice in m_Fiskalizacija, which StatusConfig consults
 * each time Status is set. Escape pressed on m_btnPotvrdi raises EscFromButtonPotvrdi, while
 * Escape on any other button raises EscFromButton. Focus handlers swap each button between a light
 * and a dark tint taken from the shared color fields.
 */
using System;
using Accounting;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data;
using evmeTor;
using evveVio.Base;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;
using ZalmeDor.Services;


namespace evmeTor
{
	public class grpButtonsFaktura : System.Windows.Forms.UserControl
	{
	#region private vars

		/// <summary>
		/// Last value given to Status; StatusConfig reads it to pick the button layout.
		/// </summary>
		private Accounting.DocumentStatus m_Status;
		private System.Windows.Forms.Button m_btnOtkazi;
		private System.Windows.Forms.Button m_btnPecati;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button m_btnPotvrdi;
		private System.Windows.Forms.Button m_btnFiskaliziraj;
		private System.Windows.Forms.Button m_btnStorno;

		/// <summary>
		/// Backing delegates for the three events. The click handlers call btnFakturaEventHandler
		/// without a null check, so a subscriber must be attached before any button is clicked,
		/// while the Escape handlers check for null first.
		/// </summary>
		private ButtonsFakturaEventHandler btnFakturaEventHandler;
		private EscFromButtonsFakturaEventHandler EscFromButtonsFaktura;
		private EscFromButtonPotvrdiFakturaEventHandler EscFromButtonPotvrdiFaktura;
	#endregion
	#region events
		public event ButtonsFakturaEventHandler btnFakturaEvent
		{
			// Synchronized locks the control instance, so concurrent add and remove calls on these
			// delegates run one at a time.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				btnFakturaEventHandler += value;	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				btnFakturaEventHandler -= value;	
			}
		}
		public event EscFromButtonsFakturaEventHandler EscFromButton
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EscFromButtonsFaktura += value;	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EscFromButtonsFaktura -= value;	
			}
		}
		public event EscFromButtonPotvrdiFakturaEventHandler EscFromButtonPotvrdi
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EscFromButtonPotvrdiFaktura += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EscFromButtonPotvrdiFaktura -= value;
			}
		}
	#endregion
	#region colors structures

		/// <summary>
		/// Light tint (230,230,210) for the control background and every unfocused button.
		/// </summary>
		private int clrLgtR = 230,
			clrLgtG = 230,
			clrLgtB = 210;
		/// <summary>
		/// Darker tint (201,209,181) marks the button that currently has focus.
		/// </summary>
		private int clrDrkR = 201,
			clrDrkG = 209,
			clrDrkB = 181;

	
	#endregion

	#region Constructor & destructor
		public grpButtonsFaktura()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Starts in the light tint, the same one StatusConfig reapplies for every status it
			// handles except Packed.
			this.BackColor = Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);

			// Hooked here rather than in InitializeComponent; Dispose removes the same pairs.
			m_btnOtkazi.GotFocus += new EventHandler(m_btnOtkazi_GotFocus);
			m_btnOtkazi.LostFocus +=new EventHandler(m_btnOtkazi_LostFocus);
			m_btnPotvrdi.GotFocus += new EventHandler(m_btnPotvrdi_GotFocus);
			m_btnPotvrdi.LostFocus += new EventHandler(m_btnPotvrdi_LostFocus);
			m_btnPecati.GotFocus +=new EventHandler(m_btnPecati_GotFocus);
			m_btnPecati.LostFocus +=new EventHandler(m_btnPecati_LostFocus);
			m_btnFiskaliziraj.GotFocus +=new EventHandler(m_btnFiskaliziraj_GotFocus);
			m_btnFiskaliziraj.LostFocus +=new EventHandler(m_btnFiskaliziraj_LostFocus);
			m_btnStorno.GotFocus += new EventHandler(m_btnStorno_GotFocus);
			m_btnStorno.LostFocus +=new EventHandler(m_btnStorno_LostFocus);

			// Fetches the configuration service from the shared service manager; a missing service
			// stops construction with an exception.
			IConfigFunction iConfigFunctions = (IConfigFunction)((ZalmeDor.Core.Services.ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction));
			if(iConfigFunctions == null)
			{
				throw new Exception("iConfigFunctions");
			}
			IConfigObject iConfigObject = null;
			// FISCAL "N" hides m_btnFiskaliziraj and m_btnStorno, while "D" shows both and turns
			// fiscalization on; any other value leaves the designer's visibility and
			// m_Fiskalizacija at its default false.
			iConfigObject = iConfigFunctions.GetConfig("FISCAL");
			if(iConfigObject.Vrednost == "N")
			{
				m_btnFiskaliziraj.Visible = false;
				m_btnStorno.Visible = false;
				m_Fiskalizacija = false;
			}
			else if(iConfigObject.Vrednost == "D")
			{
				m_btnFiskaliziraj.Visible = true;
				m_btnStorno.Visible = true;
				m_Fiskalizacija = true;
			}
			// Runs last, so the localized texts replace the designer's default captions.
			LoadControlLanguage();
		}
		private void LoadControlLanguage()
		{
			m_btnStorno.Text = Lang.GetString("btnStorno");
			m_btnFiskaliziraj.Text = Lang.GetString("STR_btnFiscal");
			m_btnOtkazi.Text = Lang.GetString("btnOtkazi");
			m_btnPecati.Text = Lang.GetString("btnPecati");
			m_btnPotvrdi.Text = Lang.GetString("btnPotvrdi");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
					// Removing a newly created delegate works because delegate equality compares
					// target and method, so these lines undo the constructor's subscriptions, but
					// only when components is non-null.
					m_btnOtkazi.GotFocus -= new EventHandler(m_btnOtkazi_GotFocus);
					m_btnOtkazi.LostFocus -= new EventHandler(m_btnOtkazi_LostFocus);
					m_btnPotvrdi.GotFocus -= new EventHandler(m_btnPotvrdi_GotFocus);
					m_btnPotvrdi.LostFocus -=new EventHandler(m_btnPotvrdi_LostFocus);
					m_btnPecati.GotFocus -=new EventHandler(m_btnPecati_GotFocus);
					m_btnPecati.LostFocus -=new EventHandler(m_btnPecati_LostFocus);
					m_btnFiskaliziraj.GotFocus -=new EventHandler(m_btnFiskaliziraj_GotFocus);
					m_btnFiskaliziraj.LostFocus -=new EventHandler(m_btnFiskaliziraj_LostFocus);
					m_btnStorno.GotFocus -= new EventHandler(m_btnStorno_GotFocus);
					m_btnStorno.LostFocus -=new EventHandler(m_btnStorno_LostFocus);
				}
			}
			base.Dispose( disposing );
		}
	#endregion

	#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_btnOtkazi = new System.Windows.Forms.Button();
			this.m_btnPecati = new System.Windows.Forms.Button();
			this.m_btnPotvrdi = new System.Windows.Forms.Button();
			this.m_btnFiskaliziraj = new System.Windows.Forms.Button();
			this.m_btnStorno = new System.Windows.Forms.Button();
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
			// m_btnPecati
			// 
			this.m_btnPecati.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_btnPecati.Location = new System.Drawing.Point(172, 0);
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
			// m_btnFiskaliziraj
			// 
			this.m_btnFiskaliziraj.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_btnFiskaliziraj.Location = new System.Drawing.Point(315, 0);
			this.m_btnFiskaliziraj.Name = "m_btnFiskaliziraj";
			this.m_btnFiskaliziraj.Size = new System.Drawing.Size(80, 24);
			this.m_btnFiskaliziraj.TabIndex = 17;
			this.m_btnFiskaliziraj.Text = "Фискал.";
			this.m_btnFiskaliziraj.Click += new System.EventHandler(this.m_btnFiskaliziraj_Click);
			this.m_btnFiskaliziraj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_btnFiskaliziraj_KeyPress);
			// 
			// m_btnStorno
			// 
			this.m_btnStorno.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_btnStorno.Location = new System.Drawing.Point(315, 0);
			this.m_btnStorno.Name = "m_btnStorno";
			this.m_btnStorno.Size = new System.Drawing.Size(80, 24);
			this.m_btnStorno.TabIndex = 18;
			this.m_btnStorno.Text = "Сторно";
			this.m_btnStorno.Click += new System.EventHandler(this.m_btnStorno_Click);
			this.m_btnStorno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_btnStorno_KeyPress);
			// 
			// grpButtonsFaktura
			// 
			this.Controls.Add(this.m_btnFiskaliziraj);
			this.Controls.Add(this.m_btnPotvrdi);
			this.Controls.Add(this.m_btnPecati);
			this.Controls.Add(this.m_btnOtkazi);
			this.Controls.Add(this.m_btnStorno);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "grpButtonsFaktura";
			this.Size = new System.Drawing.Size(395, 24);
			this.ResumeLayout(false);
		}
	#endregion

	#region proporties

		public Accounting.DocumentStatus Status
		{
			// Every assignment, even of the same value, reruns StatusConfig, which may also move
			// focus.
			set
			{
				m_Status = value;
				StatusConfig();
			}
			get
			{
				return m_Status;
			}
		}
		/// <summary>
		/// True only when FISCAL is "D"; StatusConfig makes m_btnFiskaliziraj visible only when
		/// this is set, so a button hidden by the setting stays hidden.
		/// </summary>
		private bool m_Fiskalizacija;
	#endregion

	#region Functions
		/// <summary>
		/// Sets each button's Enabled state, and in some cases Visible and focus, for the current
		/// status. The checks are separate ifs on one enum value, so at most one branch runs, and a
		/// status not listed leaves everything as it was. For example, New enables every button
		/// except m_btnPotvrdi and focuses m_btnPecati, while Open enables only m_btnPotvrdi and
		/// focuses it.
		/// </summary>
		private void StatusConfig()
		{
			if(m_Status == Accounting.DocumentStatus.Archived)
			{
				// Archived disables all five buttons; m_btnFiskaliziraj may still be made visible,
				// just not clickable.
				m_btnPotvrdi.Enabled = false;
				m_btnOtkazi.Enabled = false;
				m_btnPecati.Enabled = false;
				if(m_Fiskalizacija)
				{
					m_btnFiskaliziraj.Visible = true;
				}
				m_btnFiskaliziraj.Enabled = false;
				m_btnStorno.Enabled = false;
				this.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
			}
			if(m_Status == Accounting.DocumentStatus.Preliminary)
			{
				// Preliminary allows only m_btnPotvrdi and does not move focus.
				m_btnPotvrdi.Enabled = true;
				m_btnOtkazi.Enabled = false;
				m_btnPecati.Enabled = false;
				if(m_Fiskalizacija)
				{
					m_btnFiskaliziraj.Visible = true;
				}
				m_btnFiskaliziraj.Enabled = false;
				m_btnStorno.Enabled = false;
				this.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);

			}
			if(m_Status == Accounting.DocumentStatus.New)
			{
				m_btnPotvrdi.Enabled = false;
				m_btnOtkazi.Enabled = true;
				m_btnPecati.Enabled = true;
				if(m_Fiskalizacija)
				{
					m_btnFiskaliziraj.Visible = true;
				}
				m_btnFiskaliziraj.Enabled = true;
				m_btnStorno.Enabled = true;
				this.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
				// Focusing m_btnPecati fires its GotFocus handler, which darkens it.
				m_btnPecati.Focus();
			}
			if(m_Status == Accounting.DocumentStatus.Packed)
			{
				// Packed changes no button; it only sends a Tab keystroke, moving focus to the
				// next control in tab order.
				SendKeys.Send("\t");
			}
			if(m_Status == Accounting.DocumentStatus.ReceiveInvoice)
			{
				// ReceiveInvoice leaves m_btnFiskaliziraj's Enabled as it was and hides that
				// button when fiscalization is on, while enabling m_btnPecati and m_btnStorno.
				m_btnPotvrdi.Enabled = false;
				m_btnOtkazi.Enabled = false;
				m_btnPecati.Enabled = true;
				if(m_Fiskalizacija)
				{
					m_btnFiskaliziraj.Visible = false;
				}
				m_btnStorno.Enabled = true;
				this.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
				m_btnPecati.Focus();
			}
			if(m_Status == Accounting.DocumentStatus.Storno)
			{
				// Storno status enables everything except m_btnPotvrdi and m_btnStorno itself, and
				// focuses m_btnPecati.
				m_btnPotvrdi.Enabled = false;
				m_btnOtkazi.Enabled = true;
				m_btnPecati.Enabled = true;
				m_btnFiskaliziraj.Enabled = true;
				if(m_Fiskalizacija)
				{
					m_btnFiskaliziraj.Visible = true;
				}
				m_btnStorno.Enabled = false;
				m_btnPecati.Focus();
				this.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
			}
			if(m_Status == Accounting.DocumentStatus.Open)
			{
				m_btnPotvrdi.Enabled = true;
				m_btnOtkazi.Enabled = false;
				m_btnPecati.Enabled = false;
				if(m_Fiskalizacija)
				{
					m_btnFiskaliziraj.Visible = true;
				}
				m_btnFiskaliziraj.Enabled = false;
				m_btnStorno.Enabled = false;
				this.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
				m_btnPotvrdi.Focus();
			}
		}
		private void m_btnOtkazi_Click(object sender, System.EventArgs e)
		{
			// Every button reports btnAction.Reject, so subscribers must tell buttons apart by the
			// name string; m_btnStorno sends "Storniraj", not its field name.
			btnFakturaEventHandler(this, new ButtonsFakturaEventArgs("Otkazi",Accounting.btnAction.Reject)); 
		}
		private void m_btnOtkazi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Escape here and on m_btnPecati, m_btnFiskaliziraj and m_btnStorno all raise the same
			// EscFromButton event.
			if(e.KeyChar == (char)(Keys.Escape) && EscFromButtonsFaktura != null)
			{
				// The Escape events pass null arguments, and are raised only when a subscriber is
				// attached.
				EscFromButtonsFaktura(this, null);
			}
		}
		private void m_btnOtkazi_LostFocus(object sender, EventArgs e)
		{
			// Restores the light tint; the matching GotFocus handler applies the dark one.
			this.m_btnOtkazi.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
		}

		private void m_btnOtkazi_GotFocus(object sender, EventArgs e)
		{
			this.m_btnOtkazi.BackColor=Color.FromArgb(clrDrkR, clrDrkG, clrDrkB);
		}
		private void m_btnPecati_Click(object sender, System.EventArgs e)
		{
			btnFakturaEventHandler(this, new ButtonsFakturaEventArgs("Pecati",Accounting.btnAction.Reject)); 
		}
		private void m_btnPecati_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)(Keys.Escape) && EscFromButtonsFaktura != null)
			{
				EscFromButtonsFaktura(this, null);
			}
		}
		private void m_btnPecati_LostFocus(object sender, EventArgs e)
		{
			this.m_btnPecati.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);

		}

		private void m_btnPecati_GotFocus(object sender, EventArgs e)
		{
			this.m_btnPecati.BackColor=Color.FromArgb(clrDrkR, clrDrkG, clrDrkB);
		}
		private void m_btnPotvrdi_Click(object sender, System.EventArgs e)
		{
			btnFakturaEventHandler(this, new ButtonsFakturaEventArgs("Potvrdi",Accounting.btnAction.Reject)); 
		}
		private void m_btnPotvrdi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Escape on m_btnPotvrdi raises its own event, EscFromButtonPotvrdi, instead of
			// EscFromButton.
			if(e.KeyChar == (char)(Keys.Escape) && EscFromButtonPotvrdiFaktura != null)
			{
				EscFromButtonPotvrdiFaktura(this, null);
			}
		}
		private void m_btnPotvrdi_LostFocus(object sender, EventArgs e)
		{
			this.m_btnPotvrdi.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
		}

		private void m_btnPotvrdi_GotFocus(object sender, EventArgs e)
		{
			this.m_btnPotvrdi.BackColor=Color.FromArgb(clrDrkR, clrDrkG, clrDrkB);
		}
		private void m_btnFiskaliziraj_Click(object sender, System.EventArgs e)
		{
			btnFakturaEventHandler(this, new ButtonsFakturaEventArgs("Fiskaliziraj",Accounting.btnAction.Reject)); 
		}
		private void m_btnFiskaliziraj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)(Keys.Escape) && EscFromButtonsFaktura != null)
			{
				EscFromButtonsFaktura(this, null);
			}
		}
		private void m_btnFiskaliziraj_LostFocus(object sender, EventArgs e)
		{
			this.m_btnFiskaliziraj.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
		}

		private void m_btnFiskaliziraj_GotFocus(object sender, EventArgs e)
		{
			this.m_btnFiskaliziraj.BackColor=Color.FromArgb(clrDrkR, clrDrkG, clrDrkB);
		}
		private void m_btnStorno_Click(object sender, System.EventArgs e)
		{
			btnFakturaEventHandler(this, new ButtonsFakturaEventArgs("Storniraj",Accounting.btnAction.Reject)); 
		}
		private void m_btnStorno_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)(Keys.Escape) && EscFromButtonsFaktura != null)
			{
				EscFromButtonsFaktura(this, null);
			}
		}
		private void m_btnStorno_LostFocus(object sender, EventArgs e)
		{
			this.m_btnStorno.BackColor=Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
		}

		private void m_btnStorno_GotFocus(object sender, EventArgs e)
		{
			this.m_btnStorno.BackColor=Color.FromArgb(clrDrkR, clrDrkG, clrDrkB);
		} 
	#endregion

	}
	/// <summary>
	/// Holds no data; the shown raisers pass null rather than an instance.
	/// </summary>
	public class EscFromButtonsFakturaEventArgs:System.EventArgs
	{
		public EscFromButtonsFakturaEventArgs()
		{
		}
	}
	public class EscFromButtonPotvrdiFakturaEventArgs:System.EventArgs
	{
		public EscFromButtonPotvrdiFakturaEventArgs()
		{}
	}
	/// <summary>
	/// Payload of btnFakturaEvent: Name identifies the clicked button and Action its action, both
	/// fixed at construction and read-only.
	/// </summary>
	public class ButtonsFakturaEventArgs:System.EventArgs
	{
		private string name;
		private Accounting.btnAction action;
		public ButtonsFakturaEventArgs(string _name, Accounting.btnAction _action)
		{
			name = _name;
			action = _action;
		}
		public string Name
		{
			get
			{
				return name;
			}
		}
		public Accounting.btnAction Action
		{
			get
			{
				return action;
			}
		}
	}
}
