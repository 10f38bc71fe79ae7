/*
 * Lets the user enter a start and an end date, then builds a dataset of billed services from the
 * invoices whose departure falls in that range, and either previews or prints it. The control
 * moves between two states: NovReport enables only the date boxes, and a valid range accepted in
 * the end-date box disables them and enables the buttons. Enter advances or confirms. Escape
 * resets to today's dates, except in the start-date box, where it raises EscapeFromReport for the
 * host. Each preview or print rereads the invoices and then returns to date entry.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZalmeDor.Services;

namespace evmeTor.Report
{
	public class pnlReport : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpReport;
		private System.Windows.Forms.MaskedTextBox txtOdDatum;
		private System.Windows.Forms.Label lblOdDatum;
		private System.Windows.Forms.Label lblDoDatum;
		private System.Windows.Forms.MaskedTextBox txtDoDatum;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnOtkazi;
		private System.Windows.Forms.Button btnPregled;
		private System.Windows.Forms.Button btnPecati;
		public event EscapeFromReportEventHandler EscapeFromReport;


		/// <summary>
		/// These are the confirmed range bounds, parsed from the text when the end-date box accepts
		/// a valid range; both report handlers filter and label by them.
		/// </summary>
		private System.DateTime m_OdDatum;
		private System.DateTime m_DoDatum;
		/// <summary>
		/// Created once in the constructor and reused by both report handlers to fetch invoices and
		/// their service lines.
		/// </summary>
		private CCollPrijavaFaktura m_collPrijavaFaktura;
		/// <summary>
		/// Reassigned on every report run; the empty lists from the constructor hold nothing until
		/// then.
		/// </summary>
		private System.Collections.ArrayList m_AllFakturi;
		private System.Collections.ArrayList m_AllGosti;
		/// <summary>
		/// A new print form is created on each preview or print run and stored here.
		/// </summary>
		private frmPrintingFakturaReport frmPrintReport;

		#region Component Designer generated code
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpReport = new System.Windows.Forms.GroupBox();
			this.lblDoDatum = new System.Windows.Forms.Label();
			this.txtDoDatum = new System.Windows.Forms.MaskedTextBox();
			this.lblOdDatum = new System.Windows.Forms.Label();
			this.txtOdDatum = new System.Windows.Forms.MaskedTextBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnPecati = new System.Windows.Forms.Button();
			this.btnOtkazi = new System.Windows.Forms.Button();
			this.btnPregled = new System.Windows.Forms.Button();
			this.grpReport.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpReport
			// 
			this.grpReport.Controls.Add(this.lblDoDatum);
			this.grpReport.Controls.Add(this.txtDoDatum);
			this.grpReport.Controls.Add(this.lblOdDatum);
			this.grpReport.Controls.Add(this.txtOdDatum);
			this.grpReport.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpReport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.grpReport.Location = new System.Drawing.Point(0, 0);
			this.grpReport.Name = "grpReport";
			this.grpReport.Size = new System.Drawing.Size(512, 51);
			this.grpReport.TabIndex = 0;
			this.grpReport.TabStop = false;
			this.grpReport.Text = "Извештај";
			// 
			// lblDoDatum
			// 
			this.lblDoDatum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDoDatum.Location = new System.Drawing.Point(274, 17);
			this.lblDoDatum.Name = "lblDoDatum";
			this.lblDoDatum.Size = new System.Drawing.Size(92, 23);
			this.lblDoDatum.TabIndex = 6;
			this.lblDoDatum.Text = "До датум:";
			this.lblDoDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDoDatum
			// 
			this.txtDoDatum.Location = new System.Drawing.Point(373, 17);
			this.txtDoDatum.Mask = "00/00/0000";
			this.txtDoDatum.Name = "txtDoDatum";
			this.txtDoDatum.Size = new System.Drawing.Size(98, 21);
			this.txtDoDatum.TabIndex = 5;
			this.txtDoDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDoDatum.ValidatingType = typeof(System.DateTime);
            this.txtDoDatum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDoDatum_KeyDown);
			// 
			// lblOdDatum
			// 
			this.lblOdDatum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblOdDatum.Location = new System.Drawing.Point(31, 19);
			this.lblOdDatum.Name = "lblOdDatum";
			this.lblOdDatum.Size = new System.Drawing.Size(92, 23);
			this.lblOdDatum.TabIndex = 4;
			this.lblOdDatum.Text = "Од датум:";
			this.lblOdDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOdDatum
			// 
			this.txtOdDatum.Location = new System.Drawing.Point(131, 19);
			this.txtOdDatum.Mask = "00/00/0000";
			this.txtOdDatum.Name = "txtOdDatum";
			this.txtOdDatum.Size = new System.Drawing.Size(98, 21);
			this.txtOdDatum.TabIndex = 3;
			this.txtOdDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtOdDatum.ValidatingType = typeof(System.DateTime);
            this.txtOdDatum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOdDatum_KeyDown);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnPecati);
			this.pnlButtons.Controls.Add(this.btnOtkazi);
			this.pnlButtons.Controls.Add(this.btnPregled);
			this.pnlButtons.Location = new System.Drawing.Point(234, 55);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(278, 28);
			this.pnlButtons.TabIndex = 7;
			// 
			// btnPecati
			// 
			this.btnPecati.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnPecati.Location = new System.Drawing.Point(96, 3);
			this.btnPecati.Name = "btnPecati";
			this.btnPecati.Size = new System.Drawing.Size(87, 23);
			this.btnPecati.TabIndex = 2;
			this.btnPecati.Text = "Печати";
			this.btnPecati.UseVisualStyleBackColor = true;
			this.btnPecati.Click += new System.EventHandler(this.btnPecati_Click);
			this.btnPecati.KeyPress +=new KeyPressEventHandler(btnPecati_KeyPress);
			// 
			// btnOtkazi
			// 
			this.btnOtkazi.Location = new System.Drawing.Point(189, 3);
			this.btnOtkazi.Name = "btnOtkazi";
			this.btnOtkazi.Size = new System.Drawing.Size(87, 23);
			this.btnOtkazi.TabIndex = 3;
			this.btnOtkazi.Text = "Откажи";
			this.btnOtkazi.UseVisualStyleBackColor = true;
			this.btnOtkazi.Click += new System.EventHandler(this.btnOtkazi_Click);
			this.btnOtkazi.KeyPress +=new KeyPressEventHandler(btnOtkazi_KeyPress);
			// 
			// btnPregled
			// 
			this.btnPregled.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnPregled.Location = new System.Drawing.Point(3, 3);
			this.btnPregled.Name = "btnPregled";
			this.btnPregled.Size = new System.Drawing.Size(87, 23);
			this.btnPregled.TabIndex = 1;
			this.btnPregled.Text = "Преглед";
			this.btnPregled.UseVisualStyleBackColor = true;
			this.btnPregled.Click += new System.EventHandler(this.btnPregled_Click);
			this.btnPregled.KeyPress +=new KeyPressEventHandler(btnPregled_KeyPress);
			// 
			// pnlReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.grpReport);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlReport";
			this.Size = new System.Drawing.Size(512, 86);
			this.grpReport.ResumeLayout(false);
			this.grpReport.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public pnlReport()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Localized captions replace the designer captions before the control is reset to date
			// entry.
			LoadControlLanguage();
			m_AllFakturi = new System.Collections.ArrayList();
			m_AllGosti = new System.Collections.ArrayList();
			m_collPrijavaFaktura = new CCollPrijavaFaktura();

			// Starts in the date-entry state with both boxes showing today.
			NovReport();

			// Selecting all on focus lets a typed date overwrite the prefilled one instead of
			// being inserted into it.
			txtOdDatum.GotFocus += new System.EventHandler(txtOdDatum_GotFocus);
		}

		private void LoadControlLanguage()
		{
			this.grpReport.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("pr13p05");
			this.lblDoDatum.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("doDatum");
			this.lblOdDatum.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("odDatum");
			this.btnPecati.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("btnPecati");
			this.btnOtkazi.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("btnOtkazi");
			this.btnPregled.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("btnPregled");
		}


		/// <summary>
		/// Returns to the date-entry state: both boxes show today, the date group is enabled, the
		/// buttons are disabled, and focus goes to the start date.
		/// </summary>
		private void NovReport()
		{
			m_DoDatum = System.DateTime.Now;
			m_DoDatum = System.DateTime.Now;

			txtOdDatum.Text = PaddedShortDate(System.DateTime.Now);
			txtDoDatum.Text = PaddedShortDate(System.DateTime.Now);
			
			grpReport.Enabled = true;
			pnlButtons.Enabled = false;
			txtOdDatum.Focus();
		}

		/// <summary>
		/// Widens the day, month and year runs in the culture's short date pattern to two, two and
		/// four letters, so the text fills all eight digit slots of the 00/00/0000 mask; for
		/// example, M/d/yy becomes MM/dd/yyyy, so the fifth of March shows as 03/05 followed by the
		/// four-digit year.
		/// </summary>
		private static string PaddedShortDate(System.DateTime d)
		{
			string p = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			// Each regex matches a run of any length, so a pattern that already uses dd, MM or
			// yyyy comes out unchanged.
			p = Regex.Replace(p, "d+", "dd");
			p = Regex.Replace(p, "M+", "MM");
			p = Regex.Replace(p, "y+", "yyyy");
			return d.ToString(p).Trim();
		}

		private void txtOdDatum_GotFocus(object sender, System.EventArgs e)
		{
			txtOdDatum.SelectAll();
		}

		/// <summary>
		/// Enter only checks that the start date parses under the current culture before moving on;
		/// the range itself is checked in the end-date box.
		/// </summary>
		private void txtOdDatum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyValue)
			{
				case (char)13:
				{
					try
					{
						// Convert.ToDateTime throws on text that does not parse, and the catch
						// turns that into a message.
						System.DateTime fDT = Convert.ToDateTime(txtOdDatum.Text.Trim());
						txtDoDatum.Focus();
						txtDoDatum.SelectAll();
					}

					catch(Exception)
					{
						MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("wrongDateFormat"));
						txtOdDatum.Focus();
						txtOdDatum.SelectAll();
					}
					break;
				}

				case (char)27:
				{
					// Raised with null sender and arguments; frmReport responds by closing itself.
					EscapeFromReport(null, null);
					break;
				}
			}
		}

		/// <summary>
		/// Enter validates both dates and commits the range, while Escape discards the input
		/// through NovReport.
		/// </summary>
		private void txtDoDatum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyValue)
			{
				case (char)13:
				{
					try
					{
						//Ova se odnesuva za tocenje na datumot
						DateTime datumOD = Convert.ToDateTime(txtOdDatum.Text.Trim());
						DateTime datumDo = Convert.ToDateTime(txtDoDatum.Text.Trim());
						// Equal dates pass this check, so a one-day range is accepted.
						if(datumOD > datumDo)
						{
							MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("STR_DatumPocetokKraj"));
							txtDoDatum.Focus();
							txtDoDatum.SelectAll();
						}
						else
						{
						
							// Both bounds are parsed again from the text and kept for the report
							// handlers.
							m_OdDatum = Convert.ToDateTime(txtOdDatum.Text.Trim());
							m_DoDatum = Convert.ToDateTime(txtDoDatum.Text.Trim());
							// Swapping the enabled groups locks the range while a report action is
							// chosen; only NovReport unlocks it.
							pnlButtons.Enabled = true;
							grpReport.Enabled = false;
							btnPregled.Focus();
						}
					}

					catch(Exception)
					{
						// A parse failure in either box lands here, but focus always returns to
						// the end-date box.
						MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("wrongDateFormat"));
						txtDoDatum.Focus();
					}

					break;
				}

				case (char)27:
				{
					NovReport();
					break;
				}
			}
		}

		/// <summary>
		/// Enter runs the matching Click handler and Escape resets; the three button KeyPress
		/// handlers differ only in which Click they call.
		/// </summary>
		private void btnPregled_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
				{
					btnPregled_Click(sender,e);
					return;
				}
				case (char)27:
				{
					NovReport();
					return;
				}
			}
		}

		private void btnOtkazi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
				{
					btnOtkazi_Click(sender,e);
					return;
				}
				case (char)27:
				{
					NovReport();
					return;
				}
			}
		}

		private void btnPecati_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)13:
				{
					btnPecati_Click(sender,e);
					return;
				}
				case (char)27:
				{
					NovReport();
					return;
				}
			}
		}

		private void btnPregled_Click(object sender, System.EventArgs e)
		{

			// The print form is shown and repainted first, so it appears while the data below is
			// gathered.
			frmPrintReport = new frmPrintingFakturaReport();
			frmPrintReport.Show();
			frmPrintReport.Refresh();

			dsFaktura p_Fds = new dsFaktura();
			// All invoices are fetched and filtered in memory with the same inclusive
			// departure-date check used when printing.
			m_AllFakturi = m_collPrijavaFaktura.FindAllFakturi();
			float Total = 0;
			foreach (CPrijavaFaktura tempPrijavaFakturaLoc in m_AllFakturi)
			{
				if (tempPrijavaFakturaLoc != null && tempPrijavaFakturaLoc.DepartureDate >= m_OdDatum && tempPrijavaFakturaLoc.DepartureDate <= m_DoDatum)
				{
					// Fetches the service lines of one matching invoice; the list is replaced for
					// each invoice.
					m_AllGosti = m_collPrijavaFaktura.FindUslugiGostiVoFaktura(tempPrijavaFakturaLoc.FakturaID);
					foreach(CPrijavaGostiFaktura tempGostiLoc in m_AllGosti)
					{
						if (tempGostiLoc != null)
						{
							CVratiUslugiCenovnik fCenovnik = new CVratiUslugiCenovnik();
							// The service code is looked up in the price list to get its display
							// name, with a new lookup object for each line.
							CUslugiCenovnik uslugi = fCenovnik.FindUslugaPoSifra(tempGostiLoc.UslugaSifra.Trim());
							string UslugaIme = uslugi.UslugaIme.Trim();
							string Kolicina = tempGostiLoc.Kolicina.ToString().Trim();
							string ArrivalDate = tempPrijavaFakturaLoc.ArrivalDate.ToShortDateString().Trim();
							string DepartureDate = tempPrijavaFakturaLoc.DepartureDate.ToShortDateString().Trim();
							// Each line's amount is shown with format N and also summed; for lines
							// of 100 and 250.5, Total becomes 350.5, which shows as 350.50 under a
							// culture such as en-US.
							string Iznos = Convert.ToString(String.Format("{0:N}",tempGostiLoc.Vkupno));
							Total += tempGostiLoc.Vkupno;
							p_Fds.AddUslugiStavkiReport(UslugaIme,Kolicina,ArrivalDate,DepartureDate,Iznos);
						}
					}
				}
			}

			string pFaktDDv = Convert.ToString(String.Format("{0:N}",Total));
			// The total row carries the grand sum and the two confirmed bounds as short date
			// strings.
			p_Fds.AddTotalForReport(pFaktDDv,m_OdDatum.ToShortDateString().Trim(),m_DoDatum.ToShortDateString().Trim());

			string pr01 = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_IzvestaZaIzvrseniUslugi");
			string pr02 = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_do");
			string pr03 = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_UslugaOpis");
			string pr04 = ZalmeDor.IServices.MultiLang.Lang.GetString("Kolicina");
			string pr05 = ZalmeDor.IServices.MultiLang.Lang.GetString("odDatum");
			string pr06 = ZalmeDor.IServices.MultiLang.Lang.GetString("doDatum");
			string pr07 = ZalmeDor.IServices.MultiLang.Lang.GetString("Vkupno");
			
			// The same Vkupno string fills both of the last two caption slots.
			p_Fds.AddReportMultilanguage(pr01, pr02, pr03, pr04, 
				pr05, pr06, pr07, pr07);

			frmPrintReport.AddDataSource(p_Fds);
			// The print form is hidden before the preview and closed after it, and then the
			// control returns to date entry.
			frmPrintReport.Visible = false;
			frmPrintReport.PrintPreview();
			frmPrintReport.Close();
			
			NovReport();				
		}

		/// <summary>
		/// Cancel only resets, so the dates must be entered again.
		/// </summary>
		private void btnOtkazi_Click(object sender, System.EventArgs e)
		{
			NovReport();
		}

		/// <summary>
		/// Builds the same dataset as btnPregled_Click but sends it straight to PrintDocument
		/// instead of a preview.
		/// </summary>
		private void btnPecati_Click(object sender, System.EventArgs e)
		{
       		frmPrintReport = new frmPrintingFakturaReport();
			frmPrintReport.Show();
			frmPrintReport.Refresh();
			
			dsFaktura p_Fds = new dsFaktura();
			m_AllFakturi = m_collPrijavaFaktura.FindAllFakturi();
			float Total = 0;
			foreach (CPrijavaFaktura tempPrijavaFakturaLoc in m_AllFakturi)
			{
				// Only invoices whose departure date lies between the two entered dates,
				// inclusive, are printed.
				if (tempPrijavaFakturaLoc != null && tempPrijavaFakturaLoc.DepartureDate >= m_OdDatum && tempPrijavaFakturaLoc.DepartureDate <= m_DoDatum)
				{
					m_AllGosti = m_collPrijavaFaktura.FindUslugiGostiVoFaktura(tempPrijavaFakturaLoc.FakturaID);
					foreach(CPrijavaGostiFaktura tempGostiLoc in m_AllGosti)
					{
						if (tempGostiLoc != null)
						{
							CVratiUslugiCenovnik fCenovnik = new CVratiUslugiCenovnik();
							CUslugiCenovnik uslugi = fCenovnik.FindUslugaPoSifra(tempGostiLoc.UslugaSifra.Trim());
							string UslugaIme = uslugi.UslugaIme.Trim();
							string Kolicina = tempGostiLoc.Kolicina.ToString().Trim();
							string ArrivalDate = tempPrijavaFakturaLoc.ArrivalDate.ToShortDateString().Trim();
							string DepartureDate = tempPrijavaFakturaLoc.DepartureDate.ToShortDateString().Trim();
							string Iznos = Convert.ToString(String.Format("{0:N}",tempGostiLoc.Vkupno));
							Total += tempGostiLoc.Vkupno;
							p_Fds.AddUslugiStavkiReport(UslugaIme,Kolicina,ArrivalDate,DepartureDate,Iznos);
						}
					}
				}
			}

			string pFaktDDv = Convert.ToString(String.Format("{0:N}",Total));
			p_Fds.AddTotalForReport(pFaktDDv,m_OdDatum.ToShortDateString().Trim(),m_DoDatum.ToShortDateString().Trim());

			string pr01 = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_IzvestaZaIzvrseniUslugi");
			string pr02 = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_do");
			string pr03 = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_UslugaOpis");
			string pr04 = ZalmeDor.IServices.MultiLang.Lang.GetString("Kolicina");
			string pr05 = ZalmeDor.IServices.MultiLang.Lang.GetString("odDatum");
			string pr06 = ZalmeDor.IServices.MultiLang.Lang.GetString("doDatum");
			string pr07 = ZalmeDor.IServices.MultiLang.Lang.GetString("Vkupno");
			
			p_Fds.AddReportMultilanguage(pr01, pr02, pr03, pr04, 
				pr05, pr06, pr07, pr07);

			frmPrintReport.AddDataSource(p_Fds);

			frmPrintReport.PrintDocument();
			NovReport();
		}
	}
}
