/*
 * Shows a collection of people in a four-column list (code, name, active flag, language) and turns
 * user actions into events for the host. Initialize fills the list from a CColLice and selects the
 * first row. Every selection change raises MoveInAll with that row's values. Enter, double-click
 * or the select button raise SelectOneofAllLica; Insert raises NewLice; Escape or the escape
 * button raise EscapeFromLica. The active flag is stored as "D" or "N" and shown as localized
 * text, which the selection handler maps back to the code. Choosing or adding a person disables
 * the control until something sets Enabled back to true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Accounting;
using evveVio.Base;
using ZalmeDor.Core.Services;
using ZalmeDor.IServices;
using System.Text;

namespace Accounting
{
	/// <summary>
	/// Summary description for ctrlAllLicazaRabota.
	/// </summary>
	public class ctrlAllLicazaRabota : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ColumnHeader columnLice;
		private System.Windows.Forms.ColumnHeader columnLiceIme;
		public System.Windows.Forms.ListView lstViewAllLica;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlButtons;
		private ctrlListViewButton ctrlListViewButton1;
		public event SelectFromAllLicaEventHandler SelectOneofAllLica;	
		public event EscapeFromLicaEventHandler EscapeFromLica;	
		public event NewLiceEventHandler NewLice;
		public event MoveInAllLicaEventHandler MoveInAll;	
		private System.Windows.Forms.ColumnHeader columnLiceAktivno;
		private System.Windows.Forms.ColumnHeader columnJazik;
		
		/// <summary>
		///initConstructor
		/// </summary>
		public ctrlAllLicazaRabota()			
		{
			InitializeComponent();
			lstViewAllLica.SelectedIndexChanged+=new System.EventHandler(lstViewAllLica_SelectedIndexChanged);
			lstViewAllLica.Focus();
			// Ties the button strip to this list so its buttons act on it; the designer's header
			// texts are then replaced with MultiLang strings.
			ctrlListViewButton1.ListViewForButton = lstViewAllLica;
			ctrlListViewButton1.btnEscapeLV.Click += new System.EventHandler(btnEscapeLV_Click);
			ctrlListViewButton1.btnSelectLVI.Click += new System.EventHandler(btnSelectLVI_Click);
			
			columnLice.Text = MultiLang.Lang.GetString("Lice");
			columnLiceIme.Text = MultiLang.Lang.GetString("ImePrezime");
			columnLiceAktivno.Text = MultiLang.Lang.GetString("active");
			columnJazik.Text = MultiLang.Lang.GetString("Jazik");
		}

		private void lstViewAllLica_SelectedIndexChanged(object sender, EventArgs e)
		{
			string sifraLice="";
			string imeLice="";
			string aktivnoLice="";
			string Jazik="";

			// With nothing selected, all four values stay empty and MoveInAll still fires,
			// carrying empty strings.
			if ((lstViewAllLica.SelectedItems != null) && (lstViewAllLica.SelectedItems.Count > 0))
			{
				ListViewItem lvi = lstViewAllLica.SelectedItems[0];
				sifraLice = lvi.Text;
				imeLice = lvi.SubItems[1].Text;
                string reportaglo = string.Empty;
                // Reverses the mapping in AllLicainListView: the cell holds MultiLang's text for
                // "D" or "N", which is turned back into the code, and any other text gives an
                // empty Aktivno.
                if (lvi.SubItems[2].Text == MultiLang.Lang.GetString("D"))
                {
                    reportaglo = "D";
                }
                else if (lvi.SubItems[2].Text == MultiLang.Lang.GetString("N"))
                {
                    reportaglo = "N";
                }
                aktivnoLice = reportaglo; 
				// This is the language Name shown in the column, not the DisplayName stored in
				// CLice.Jazik.
				Jazik = lvi.SubItems[3].Text;
			}
			// Raised without a null check, so a MoveInAll handler must be attached before the
			// first selection change, including the one Initialize makes.
			MoveInAll(this, new MoveInAllLicaEventArgs(sifraLice, imeLice, aktivnoLice, Jazik));
		}		
		/// <summary>
		/// Initialize licaZaraboata
		/// </summary>
		public void Initialize(CColLice colLica)
		{
			// Keeps the collection and rebuilds the list from scratch, so a second call replaces
			// the rows instead of appending to them.
			m_colLica = colLica;
			if(lstViewAllLica.Items != null)
			{
				lstViewAllLica.Items.Clear();
			}

			AllLicainListView(m_colLica);			
			lstViewAllLica.Focus();
			this.ActiveControl = (Control) lstViewAllLica;

			if(lstViewAllLica.Items.Count != 0)
			{
				// Selecting the first row goes through SelectedIndexChanged, so the host receives
				// MoveInAll for it straight away.
				lstViewAllLica.Items[0].Selected = true;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lstViewAllLica = new System.Windows.Forms.ListView();
            this.columnLice = new System.Windows.Forms.ColumnHeader();
            this.columnLiceIme = new System.Windows.Forms.ColumnHeader();
            this.columnLiceAktivno = new System.Windows.Forms.ColumnHeader();
            this.columnJazik = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstViewAllLica
            // 
            this.lstViewAllLica.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnLice,
            this.columnLiceIme,
            this.columnLiceAktivno,
            this.columnJazik});
            this.lstViewAllLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewAllLica.FullRowSelect = true;
            this.lstViewAllLica.GridLines = true;
            this.lstViewAllLica.Location = new System.Drawing.Point(0, 0);
            this.lstViewAllLica.MultiSelect = false;
            this.lstViewAllLica.Name = "lstViewAllLica";
            this.lstViewAllLica.Size = new System.Drawing.Size(636, 154);
            this.lstViewAllLica.TabIndex = 0;
            this.lstViewAllLica.UseCompatibleStateImageBehavior = false;
            this.lstViewAllLica.View = System.Windows.Forms.View.Details;
            this.lstViewAllLica.DoubleClick += new System.EventHandler(this.lstViewAllLica_DoubleClick);
            this.lstViewAllLica.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllLica_KeyDown);
            this.lstViewAllLica.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllLica_KeyPress);
            // 
            // columnLice
            // 
            this.columnLice.Text = "Лице";
            // 
            // columnLiceIme
            // 
            this.columnLiceIme.Text = "Име и Презиме";
            this.columnLiceIme.Width = 215;
            // 
            // columnLiceAktivno
            // 
            this.columnLiceAktivno.Text = "Активно";
            this.columnLiceAktivno.Width = 70;
            // 
            // columnJazik
            // 
            this.columnJazik.Text = "Јазик";
            this.columnJazik.Width = 120;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lstViewAllLica);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 181);
            this.panel1.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 154);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(636, 23);
            this.pnlButtons.TabIndex = 32;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(516, 1);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
            this.ctrlListViewButton1.TabIndex = 0;
            // 
            // ctrlAllLicazaRabota
            // 
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ctrlAllLicazaRabota";
            this.Size = new System.Drawing.Size(640, 181);
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		public void AllLicainListView(CColLice colLica)
		{
			// Adds one row per ILice without clearing the list; Initialize does the clearing.
			foreach (ILice Lice in colLica)
			{
				ListViewItem lvi = new ListViewItem();
				lvi.Text = Lice.Lice;
				lvi.SubItems.Add(Lice.LiceIme);

                string reportaglo = string.Empty;
                // For example, Aktivno "D" shows MultiLang.Lang.GetString("D"), and any value
                // other than "D" or "N" leaves the cell empty.
                if (Lice.Aktivno == "D")
                {
                    reportaglo = MultiLang.Lang.GetString("D");
                }
                else if (Lice.Aktivno == "N")
                {
                    reportaglo = MultiLang.Lang.GetString("N");
                }
				lvi.SubItems.Add(reportaglo);

                string en = string.Empty;
                // Gets the language manager from the service registry and finds the language whose
                // DisplayName equals Lice.Jazik. That language's Name is shown, and no match
                // leaves the cell empty.
                ILanguageManager lngManager =
                    ((ServiceManager)ZalmeDor.Services.oXServices.Services).GetService(typeof(ILanguageManager)) as ILanguageManager;
                foreach (evveVio.Base.Language lng in lngManager.Languages)
                {
                    if (Lice.Jazik == lng.DisplayName)
                    {
                        en = lng.Name;
                        break;
                    }
                }
				lvi.SubItems.Add(en);
				lstViewAllLica.Items.Add(lvi);
			}
			lstViewAllLica.Focus();
		}
		private void lstViewAllLica_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				// Enter chooses the highlighted person; Escape raises EscapeFromLica with null
				// arguments, and only when a handler is attached.
				case (char)Keys.Enter:
                    OnSelectOneofAllLica();
					break;
				case (char)Keys.Escape:
					if (EscapeFromLica != null)
					EscapeFromLica(this, null);
					break;
			}			
		}
		/// <summary>
		/// Disables the control and raises SelectOneofAllLica with the code of the selected row;
		/// with no selection it does nothing. The event has no null check, so a handler must be
		/// attached.
		/// </summary>
		public void OnSelectOneofAllLica()
		{
			string selectedLica = "";
			if (lstViewAllLica.SelectedItems.Count > 0)
			{
				this.Enabled = false;
				if ( (lstViewAllLica.SelectedItems != null) && (lstViewAllLica.SelectedItems.Count > 0) )
				{
					ListViewItem lvi = lstViewAllLica.SelectedItems[0];
					selectedLica=lvi.Text;
				}
				SelectOneofAllLica(this, new SelectFromAllLicaEventArgs(selectedLica));
			}
		}
		private void lstViewAllLica_KeyDown(object sender, KeyEventArgs e)
		{
			Keys key = e.KeyCode;
			switch (key)
			{
				// Insert raises NewLice with null arguments, again without a null check, and then
				// disables the control.
				case Keys.Insert:	
					NewLice(this, null);
					this.Enabled=false;
					break;					
			}
		}
		private void lstViewAllLica_DoubleClick(object sender, System.EventArgs e)
		{
            OnSelectOneofAllLica();
		}
		private void btnSelectLVI_Click(object sender, System.EventArgs e)
		{
            OnSelectOneofAllLica();
        }

		private void btnEscapeLV_Click(object sender, System.EventArgs e)
		{
			if (EscapeFromLica != null)
				EscapeFromLica(this, null);
		}
		// kolekcija za liceza programa
		private CColLice m_colLica;		
	}

	/// <summary>
	/// Carries the code from the first column of the person chosen in the list.
	/// </summary>
	public class SelectFromAllLicaEventArgs : EventArgs
	{
    	public SelectFromAllLicaEventArgs(string m_lice)
		{
			lice=m_lice;
		}
		public string Lice
		{
			get{return(lice);}
		}
		private string lice;
	}
	/// <summary>
	/// Carries the four values of the selected row; every field is empty when nothing is selected.
	/// </summary>
	public class MoveInAllLicaEventArgs : EventArgs
	{
    	public MoveInAllLicaEventArgs(string m_lice, string m_liceIme, string m_Aktivno, string m_jazik)
		{
			lice=m_lice;
			liceIme=m_liceIme;
			aktivno=m_Aktivno;
			jazik=m_jazik;
		}
		public string Lice
		{
			get{return(lice);}
		}
		public string LiceIme
		{
			get{return(liceIme);}
		}
		public string Aktivno
		{
			get{return(aktivno);}
		}
		public string Jazik
		{
			get{return(jazik);}
		}
		private string lice;
		private string liceIme;
		private string aktivno;
		private string jazik;
	}
	/// <summary>
	/// Carries no data, and the control passes null instead of an instance when it raises
	/// EscapeFromLica.
	/// </summary>
	public class EscapeFromLicaEventArgs : EventArgs
	{
    	public EscapeFromLicaEventArgs()
		{

		}
	}

	/// <summary>
	/// Carries no data either; NewLice is raised with null rather than an instance.
	/// </summary>
	public class NewLiceEventArgs : EventArgs
	{
    	public NewLiceEventArgs()
		{

		}
	}
}
