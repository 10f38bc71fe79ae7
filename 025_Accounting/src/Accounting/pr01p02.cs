/*
 * Holds the window for editing units, the class that writes units to tblEdmerka, the in-memory
 * collection that reads them, and a helper that returns the unit marked active. The form places a
 * pnlEdmerka panel at the top and, when shown through frmMerkiShow, places the panel's list
 * control below a divider line. Escape events from either the panel or the list close the form,
 * and status events update the status bar. For an active unit, saving resets every unit's flag and
 * writes the unit in one transaction, so the saved unit ends up as the only one flagged "D".
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using static ZalmeDor.IServices.MultiLang;
using ZalmeDor.Services;
using evveVio.Base;
using evveVio.Controls;
using evveVio.SQLConnection;
using System.Reflection;

[assembly: AssemblyVersion("1.1.4.0")]

namespace Accounting
{
	public class frmEdinecniMerki : System.Windows.Forms.Form
	{
        private pnlEdmerka pnlEdmerka;
		private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.StatusStrip statusBarEdMerka;
		private System.Windows.Forms.ToolStripStatusLabel lblStatBarEdMerka;
		private System.ComponentModel.Container components;

		public frmEdinecniMerki()
		{
			//Required or Windows Form Designer support
			InitializeComponent();
			this.Text = Lang.GetString("edMerki");
			// Created after InitializeComponent so the handlers below can subscribe to it; both
			// escape events lead to Close.
			this.pnlEdmerka = new pnlEdmerka();
			this.pnlEdmerka.BackColor = System.Drawing.SystemColors.Control;
			this.pnlEdmerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pnlEdmerka.Location = new System.Drawing.Point(-4, -8);
			this.pnlEdmerka.Name = "pnlEdmerka";
			this.pnlEdmerka.Size = new System.Drawing.Size(656, 155);
			this.pnlEdmerka.TabIndex = 2;
			this.Controls.Add(this.pnlEdmerka);
			this.pnlEdmerka.frmAllMerki.EscapeFromMerki  += new EscapeFromEdMerkiEventHandler(frmAllMerki_EscapeFromMerki);
            this.pnlEdmerka.onStatusBarInformacija += new StatusBarInfEdMerkaEventHandler(pnlEdmerka_onStatusBarInformacija);
            this.pnlEdmerka.onEscapeedMerki += new EscapeEdMerkiEventHandler(pnlEdmerka_onEscapeedMerki);

			// The hint names Esc, Insert and Enter, the keys the list control handles; status
			// events from the panel later replace this text.
			this.lblStatBarEdMerka.Text = "<Esc>-" + Lang.GetString("STR_IZLEZ") + ", <Insert>-" + Lang.GetString("btnDodaj") + ", <Enter>-" + Lang.GetString("changeSelected");
		}

        private void pnlEdmerka_onEscapeedMerki(object sender, EscapeEdMerkiEventArgs arg)
        {
            this.Close();
        }

        private void pnlEdmerka_onStatusBarInformacija(object sender, StatusBarInfEdMerkaEventArgs arg)
        {
            this.lblStatBarEdMerka.Text = arg.Informacija;
        }

		protected override void Dispose( bool disposing )
		{
            // Unsubscribes from the panel and disposes it before the designer components and the
            // base form, then clears the field so a second Dispose call skips this block.
            if (this.pnlEdmerka != null)
            {
                this.pnlEdmerka.frmAllMerki.EscapeFromMerki -= new EscapeFromEdMerkiEventHandler(frmAllMerki_EscapeFromMerki);
                this.pnlEdmerka.onStatusBarInformacija -= new StatusBarInfEdMerkaEventHandler(pnlEdmerka_onStatusBarInformacija);
                this.pnlEdmerka.Dispose();
                this.pnlEdmerka = null;
            }
            if( disposing )
				if (components != null)
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEdinecniMerki));
			this.pnlLine = new System.Windows.Forms.Panel();
			this.statusBarEdMerka = new System.Windows.Forms.StatusStrip();
			this.lblStatBarEdMerka = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusBarEdMerka.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlLine
			// 
			this.pnlLine.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlLine.Location = new System.Drawing.Point(2, 150);
			this.pnlLine.Name = "pnlLine";
			this.pnlLine.Size = new System.Drawing.Size(645, 2);
			this.pnlLine.TabIndex = 3;
			// 
			// statusBarEdMerka
			// 
			this.statusBarEdMerka.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatBarEdMerka});
			this.statusBarEdMerka.Location = new System.Drawing.Point(0, 341);
			this.statusBarEdMerka.Name = "statusBarEdMerka";
			this.statusBarEdMerka.Size = new System.Drawing.Size(650, 22);
			this.statusBarEdMerka.TabIndex = 4;
			this.statusBarEdMerka.Text = "statusStrip1";
			// 
			// lblStatBarEdMerka
			// 
			this.lblStatBarEdMerka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblStatBarEdMerka.ForeColor = System.Drawing.Color.Blue;
			this.lblStatBarEdMerka.Name = "lblStatBarEdMerka";
			this.lblStatBarEdMerka.Size = new System.Drawing.Size(147, 17);
			this.lblStatBarEdMerka.Text = "toolStripStatusLabel1";
			// 
			// frmEdinecniMerki
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(650, 363);
			this.Controls.Add(this.statusBarEdMerka);
			this.Controls.Add(this.pnlLine);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(656, 395);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(656, 395);
			this.Name = "frmEdinecniMerki";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Единечни мерки";
			this.statusBarEdMerka.ResumeLayout(false);
			this.statusBarEdMerka.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void frmMerkiShow()
		{
			this.Show();
			// The list control belongs to the panel object but is added to the form's own Controls
			// after Show, at y 155, just below the divider line at y 150.
			this.Controls.Add(this.pnlEdmerka.frmAllMerki);
             this.pnlEdmerka.frmAllMerki.Location = new Point(5,155);
			this.pnlEdmerka.frmAllMerki.lstViewAllMerki.Focus();
		}

		private void frmAllMerki_EscapeFromMerki(object sender, EscapeFromEdMerkiEventArgs arg)
		{
			this.Close();
		}
	} //End frmEdinecniMerki

	///
	///<summary>
	///DB Connect for Edmerka
	///</summary>
	///	
	public class CDBEdmerka : CSQLConnection, IDBEdmerka, IDisposable
	{

		public CDBEdmerka()
			: base()
		{
		}

		/// <summary>
		/// Inserts the unit if its code is not in tblEdmerka, otherwise updates the name and active
		/// flag. Returns false when an error is caught; a failed statement is rolled back.
		/// </summary>
		public bool SaveEdmerka(IEdmerka EdMerka)
		{
			bool bolSaveEdMerka = true;
			bool SetAktive = false;
		SqlCommand cmEDMerka;
		try
			{
				cmEDMerka = new SqlCommand();
				cmEDMerka.Connection = m_conn;
				// Looks up the code first; the reader only decides between UPDATE and INSERT and
				// is closed in both branches, because a SqlConnection cannot run another command
				// while a reader is open unless multiple active result sets are enabled.
				cmEDMerka.CommandText = "SELECT * FROM tblEdmerka WHERE EdMerka = @Edmerka ";
				cmEDMerka.Parameters.AddWithValue("@Edmerka", EdMerka.Edmerka ?? string.Empty);
	
				SqlDataReader rdrData = cmEDMerka.ExecuteReader();
				SqlTransaction tran; 

				if(rdrData.HasRows == true)
				{
					rdrData.Close();
					// SetAktive is set only for "D"; for "N" or any other value, the flags of the
					// other rows stay as they are.
					if(EdMerka.EdMerkaAktivna == "D")
						SetAktive = true;
					cmEDMerka = new SqlCommand("UPDATE tblEdmerka SET EdmerkaIme = @EdmerkaIme, " +
						"Aktivna = @Aktivna WHERE Edmerka = @Edmerka " , m_conn);			
					cmEDMerka.Parameters.AddWithValue("@EdmerkaIme", EdMerka.EdmerkaIme ?? string.Empty);
					cmEDMerka.Parameters.AddWithValue("@Aktivna", EdMerka.EdMerkaAktivna ?? string.Empty);
					cmEDMerka.Parameters.AddWithValue("@Edmerka", EdMerka.Edmerka ?? string.Empty);
					
				} //if
				else
				{
					rdrData.Close();
					if(EdMerka.EdMerkaAktivna == "D")
						SetAktive = true;
					cmEDMerka = new SqlCommand("INSERT INTO tblEdmerka (Edmerka,EdmerkaIme, Aktivna) VALUES (@Edmerka, @EdmerkaIme, @Aktivna) ", m_conn);			
					cmEDMerka.Parameters.AddWithValue("@Edmerka", EdMerka.Edmerka ?? string.Empty);
					cmEDMerka.Parameters.AddWithValue("@EdmerkaIme", EdMerka.EdmerkaIme ?? string.Empty);
					cmEDMerka.Parameters.AddWithValue("@Aktivna", EdMerka.EdMerkaAktivna ?? string.Empty);
				}

				// The transaction covers the flag reset and the write, not the lookup above.
				tran = m_conn.BeginTransaction();    
				cmEDMerka.Transaction = tran;

				// Example: saving code X with "D" first sets Aktivna to 'N' on every row, X
				// included, and then the update or insert sets X to "D", so after commit X is the
				// only "D" row.
				if(SetAktive )
				{
					try
					{
						this.SetAktivnaN(tran);
					}
					catch
					{
						// A failure in the reset rolls back and rethrows to the outer catch, which
						// shows the message and returns false without running the write.
						tran.Rollback();
						throw;
					}
					SetAktive = false;
				}
				try
				{ 
					cmEDMerka.ExecuteNonQuery();
					tran.Commit();
					
					
				}
				catch(Exception ex)
				{
					// A failed write also undoes the reset, because both ran in this transaction.
					tran.Rollback();
					MessageBox.Show(ex.Message.ToString());
					bolSaveEdMerka = false;
				}
				tran = null;
			}
			catch(Exception exMain)
				{
					MessageBox.Show(exMain.Message.ToString());
				    bolSaveEdMerka = false;
				}
			return bolSaveEdMerka;

		}//end SaveEdmerka

		/// <summary>
		/// Inserts a whole bunch of new edmerki in the edmerka table at once.
		/// </summary>
		/// <param name="collEdmerka">The collection of edmerki to insert.</param>
		public void InsertEdmerka(CColEdmerka collEdmerka)
		{
		SqlTransaction tran = null;
		SqlCommand cmStavkaInsert;
		try
			{
				tran = m_conn.BeginTransaction();
				foreach(CEdmerka edMerka in collEdmerka)
				{
					cmStavkaInsert = new SqlCommand();
					cmStavkaInsert.Connection  = m_conn;
					cmStavkaInsert.Transaction = tran;
					// Each row is inserted only if its code is absent; existing codes are skipped,
					// not updated, and all inserts share one transaction.
					cmStavkaInsert.CommandText = "if  (SELECT count (tblEdmerka.EdMerka) FROM tblEdmerka "  
						 + " WHERE tblEdmerka.EdMerka = @Edmerka) = 0 "
						+ " INSERT INTO tblEdmerka ( Edmerka, EdmerkaIme, Aktivna) VALUES ( @Edmerka, @EdmerkaIme, @Aktivna) ";
					cmStavkaInsert.Parameters.AddWithValue("@Edmerka", edMerka.Edmerka ?? string.Empty);
					cmStavkaInsert.Parameters.AddWithValue("@EdmerkaIme", edMerka.EdmerkaIme ?? string.Empty);
					cmStavkaInsert.Parameters.AddWithValue("@Aktivna", edMerka.EdMerkaAktivna ?? string.Empty);

					cmStavkaInsert.ExecuteNonQuery();

				} //foreach

				try
				{
					tran.Commit();
					
					
				}
				catch(Exception ex)
				{
					tran.Rollback();
					MessageBox.Show(ex.Message.ToString());
				}
				tran = null;
			} //try
			catch(Exception exMaine)
			{
				// An insert failure lands here: the transaction is rolled back, an error from the
				// rollback itself is ignored, and the whole batch is discarded.
				if(tran != null)
				{
					try
					{
						tran.Rollback();
					}
					catch(Exception)
					{
					}
				}
				MessageBox.Show(exMaine.ToString());
			}

		}//end InsertEdmerka
		
		
		private void SetAktivnaN(SqlTransaction tran)
		{
			try
			{
				SqlCommand cmEDMerka = new SqlCommand();
				cmEDMerka.Connection = m_conn ;
				// Has no WHERE clause, so every row in tblEdmerka gets 'N'; it runs on the
				// caller's transaction so that a rollback restores the flags.
				cmEDMerka.CommandText = "UPDATE tblEdmerka SET Aktivna = 'N'";
				cmEDMerka.Transaction = tran;
				
				try
				{
					
					cmEDMerka.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					throw ex;
				}//try
			}
			catch(Exception ex)
			{
				throw ex;
			}//try


		}//End
		
		public void Dispose()
		{
		}

	}//End class CDBEdmerka

	
	///
	///<summary>
	///Collection Edmerka
	///</summary>
	///
	public class CColEdmerka : IDisposable, System.Collections.IEnumerator, System.Collections.IEnumerable
	{
		/// <summary>
		/// Filled only by Initialize, so FindEdmerka and enumeration need Initialize called first;
		/// until then this is null and dereferencing it throws.
		/// </summary>
		private ArrayList m_ALEdmerka;
		private int  m_nEdmerka;
		private CDBCColEdmerka cdbcoledmerka;


		public CColEdmerka()
		{
			cdbcoledmerka = new CDBCColEdmerka();
		}
		
		///<summary>
	    ///<para>Initialize the Class with data from Database</para>
	    ///</summary>
		public void Initialize()
		{
			cdbcoledmerka.RefreshDBColl();
			m_ALEdmerka = cdbcoledmerka.GetEdmerki;
		
		}
		///<summary>
		///<para>method for initialization with connection string parameter</para>
		///<param name="connectionString">Connection string</param>
		///</summary>
		public void Initialize(string connectionString)
		{
			cdbcoledmerka.RefreshDBColl(connectionString);
			m_ALEdmerka = cdbcoledmerka.GetEdmerki;
		}

		///
		///<summary>Find Edmerka</summary>
		///<param name="sEdmerka">Edmerka</param>
		///<returns>CEdmerka</returns>
		///
		public CEdmerka FindEdmerka(string sEdmerka)
		{
			// Scans the whole list and keeps the last match; with no match it returns a new, empty
			// CEdmerka rather than null.
			CEdmerka cEdmerka = new CEdmerka();
			foreach(CEdmerka edMerka in m_ALEdmerka)
			{
				if(edMerka.Edmerka == sEdmerka)
					cEdmerka = edMerka;
			} //foreach
			return cEdmerka;
		} //End FindEdmerka


		//implement Idispose
		public void Dispose()
		{
		} //End Dispose


#region ENUMERATOR

		/// <summary>
		/// Reset, Current and MoveNext form a cursor of their own, separate from GetEnumerator,
		/// which foreach uses and which hands out the ArrayList's own enumerator.
		/// </summary>
		public void Reset()
		{
			m_nEdmerka = -1;
		}


		public object Current 
		{
			get
			{
				return m_ALEdmerka[m_nEdmerka];
			}
			
		}


		public bool MoveNext()
		{
			bool retVal = true;
			// With 3 items after Reset, the cursor moves -1 to 0, 0 to 1 and 1 to 2, each
			// returning true; at 2 the test 2 < 2 fails and false is returned.
			if (m_nEdmerka < (m_ALEdmerka.Count - 1))
			{
				++m_nEdmerka;
			}
			else
			{
				retVal= false;
			}
			return retVal;
		}
		
		public IEnumerator GetEnumerator()
		{
			return m_ALEdmerka.GetEnumerator();
		}
		

	
#endregion

	}//End class CColEdmerka

}//End namespace Accounting

namespace evveVio.EdinecniMerki
{
    public class CVratiDefaultEdMerka : CSQLConnection
    {
        public CVratiDefaultEdMerka() : base()
        {
        }

        /// <summary>
        /// Returns the first row whose Aktivna is "D", with only Edmerka and EdmerkaIme filled, or
        /// null when no row matches or an error was shown.
        /// </summary>
        public Accounting.CEdmerka FindAktivnaEdMerka()
        {
            Accounting.CEdmerka cEdMerka = null;

            try
            {
                SqlCommand cmEdMerka = new SqlCommand();//мерки
                cmEdMerka.Connection = m_conn;
                cmEdMerka.CommandText = "SELECT * FROM tblEdmerka WHERE Aktivna=@Aktivna";
                cmEdMerka.Parameters.Add("@Aktivna", SqlDbType.NChar, 1).Value = "D";
                try
                {
                    SqlDataReader drEdMerka = cmEdMerka.ExecuteReader();				
                    try
                    {
                        Accounting.CEdmerka cColEdMerro = new Accounting.CEdmerka();
                        if(drEdMerka.HasRows)
                        {
                            drEdMerka.Read();
                            cColEdMerro.Edmerka = drEdMerka["Edmerka"].ToString().Trim();
                            cColEdMerro.EdmerkaIme = drEdMerka["EdmerkaIme"].ToString().Trim();
                            cEdMerka = cColEdMerro;
                        } //if
                    }
                    catch(Exception exDrEdMerka)
                    {
                        MessageBox.Show(exDrEdMerka.Message.ToString());
                    }

                    if(!drEdMerka.IsClosed)
                        drEdMerka.Close();
                    
                }//end try
                catch(Exception exCmbEdnMeraka)
                {
                    MessageBox.Show(exCmbEdnMeraka.Message.ToString());
                }
            }
            catch(Exception exCmd)
            {
                MessageBox.Show(exCmd.Message.ToString());
            }
            return cEdMerka;
        } //FindAktivnaEdMerka
    }
}
