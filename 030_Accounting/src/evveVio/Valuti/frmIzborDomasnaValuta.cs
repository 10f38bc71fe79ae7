/*
 * Dialog that lists the available currencies and saves the one the user picks as the home
 * currency. On load it fills the list view from a CColValuti collection, keeps each row's Kurs in
 * the item Tag, and preselects the first row. The Select button, the Enter key or a double-click
 * read the selected row's code and Kurs, then save the DOMASNA_VALUTA config entry through the
 * IConfigFunction service and the Kurs through CDBValuti. The Escape button or the ESC key exits
 * the whole application.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Accounting;
using static ZalmeDor.IServices.MultiLang;
using ZalmeDor.Services;

using evveVio.Base;
using ZalmeDor.Core.Services;
using evveVio.Controls;

namespace evveVio.Valuti
{
	public class frmIzborDomasnaValuta : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel			panel1;
		public	System.Windows.Forms.ListView		lstViewAllValuti;
		private System.Windows.Forms.ColumnHeader	columnOznaka;
		private System.Windows.Forms.ColumnHeader	columnValuta;
		private System.Windows.Forms.Panel			pnlButtons;

		private ctrlListViewButton	ctrlListViewButton1;
		private CColValuti			m_collValuti;

		/// <summary>
		/// Kurs of the last selected row, stored by SaveConfig; stays 1 until a row is selected.
		/// </summary>
		private float				m_currentKurs	= 1f;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public frmIzborDomasnaValuta()
		{
			InitializeComponent();

			m_collValuti = new CColValuti();

			// Initial
			Load += new EventHandler( frmIzbor_Load );
			
			ctrlListViewButton1.ListViewForButton = lstViewAllValuti;
			ctrlListViewButton1.btnSelectLVI.Click	+= new EventHandler( btnSelectLVI_Click );
			ctrlListViewButton1.btnEscapeLV.Click	+= new EventHandler( btnEscapeLV_Click );
		}
		
		/// <summary>
		/// Addvaluta In ListView
		/// </summary>
		/// <param name="collValuta"></param>
		private void AddValutaInListView( CColValuti collValuta )
		{
			
			foreach( CValuti apts in collValuta )
			{
				ListViewItem listViewItem = new ListViewItem();
				
				listViewItem.Text = apts.Valuta.Trim();
				listViewItem.SubItems.Add( apts.ValutaIme.Trim() );
				// Kurs is boxed into Tag, and OnSelectOneOfAllValuti unboxes it with (float),
				// which only succeeds if Kurs is a float.
				listViewItem.Tag = apts.Kurs;

				lstViewAllValuti.Items.Add( listViewItem ) ;
			}
			lstViewAllValuti.Focus();
			
		}

		/// <summary>
		/// When one of all valuta is selected then this method is for DB
		/// </summary>
		private void OnSelectOneOfAllValuti()
		{
			// Nothing is saved when no row is selected. MultiSelect is off, so SelectedItems[0] is
			// the only selected row.
			string valutaID = "";
			
			// if there is one or multiple selection
			if( lstViewAllValuti.SelectedItems.Count > 0)
			{
				// if one selected item is selected
				if( lstViewAllValuti.SelectedItems != null &&
					lstViewAllValuti.SelectedItems.Count > 0 )
				{
					ListViewItem itm	= lstViewAllValuti.SelectedItems[0];
					valutaID			= itm.Text;
					m_currentKurs		= (float)itm.Tag;
				}

				SaveConfig( valutaID );
			}
		}
		
		/// <summary>
		/// Builds the same DOMASNA_VALUTA config object, holding the trimmed code, that
		/// SaveChangedConfig builds inline.
		/// </summary>
		private IConfigObject ControlToObject( string valuta )
		{
			IConfigObject config = new CConfigObject();

			config.ImeID		= "DOMASNA_VALUTA";
			config.Vrednost		= valuta.Trim();

			return config;
		}

		private bool SaveChangedConfig( string valuta )
		{
			bool result = false;
			// A missing config service throws rather than making the method return false.
			IConfigFunction iConfigFunc = (IConfigFunction)((ServiceManager)oXServices.Services).GetService( typeof( IConfigFunction) );
			
			if( iConfigFunc == null )
			{
				throw new Exception( "iConfigFunctions" );
			}
			
			IConfigObject	config = new CConfigObject();
			
			config.ImeID	= "DOMASNA_VALUTA";
			config.Vrednost = valuta.Trim();

			// The language entry below is saved only when this save succeeded, and its own result
			// is ignored. The comparison with "ДИН" works on list codes because
			// AddValutaInListView already trimmed them.
			result	= iConfigFunc.SaveConfig( config );
			
			// When domasna valuta is changed to ДИН
			// then domasen jazik becomes СРЋ
			// Set Varijabila DOMASNA_FAKTURA_JAZIK
			if( result && valuta == "ДИН" )
			{
				IConfigObject config2 = new CConfigObject();
			
				config2.ImeID		= "DOMASNA_FAKTURA_JAZIK";
				config2.Vrednost	= "СРЋ";

				iConfigFunc.SaveConfig( config2 );
			}

			return result;
		}
		
		/// <summary>
		/// Saves the selected domasna valuta into the config and,
		/// if successful, saves its kurs and closes the form
		/// </summary>
		/// <param name="valuta"></param>
		private void SaveConfig( string valuta )
		{
			// On failure the form is not closed and the exception with the localized message goes
			// up to the calling event handler.
			bool result1 = SaveChangedConfig( valuta );

			if( result1 == true )
			{
				CDBValuti	dbValuti = new CDBValuti();

				dbValuti.SaveKoregiranKurs( m_currentKurs, valuta );
					
				Close();
			}
			else
			{
				throw new Exception( Lang.GetString( "NoChangeDefaultValue" ) );
			}
		}

		private void frmIzbor_Load( object sender, EventArgs e )
		{
			m_collValuti.Initialize();
			AddValutaInListView( m_collValuti );

			lstViewAllValuti.Focus();
			ActiveControl = lstViewAllValuti;

			// Preselecting row 0 lets Enter pick it at once; an empty list leaves nothing
			// selected.
			if( lstViewAllValuti.Items.Count != 0 )
			{
				lstViewAllValuti.Items[0].Selected = true;
			}
		}

		private void btnEscapeLV_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Closes even when nothing was selected and nothing saved, so this is also a way to leave
		/// without changes.
		/// </summary>
		private void btnSelectLVI_Click(object sender, EventArgs e)
		{
			OnSelectOneOfAllValuti();

			Close();
		}
		
		/// <summary>
		/// Wired to the list view's KeyPress in InitializeComponent; Enter behaves like the Select
		/// button, ESC like the Escape button.
		/// </summary>
		private void lstViewAllJazici_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch( e.KeyChar )
			{
				// Enter
				case (char)13:
					OnSelectOneOfAllValuti();
					
					Close();
					break;

				// ESC
				case (char)27:
					Application.Exit();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Unlike Enter and the Select button, a double-click closes the form only through
		/// SaveConfig, after a successful save.
		/// </summary>
		private void lstViewAllValuti_DoubleClick(object sender, EventArgs e)
		{
			OnSelectOneOfAllValuti();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIzborDomasnaValuta));
			this.panel1					= new System.Windows.Forms.Panel();
			this.lstViewAllValuti		= new System.Windows.Forms.ListView();
			this.columnOznaka			= new System.Windows.Forms.ColumnHeader();
			this.columnValuta			= new System.Windows.Forms.ColumnHeader();
			this.pnlButtons				= new System.Windows.Forms.Panel();
			this.ctrlListViewButton1	= new Accounting.ctrlListViewButton();

			this.panel1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lstViewAllValuti);
			this.panel1.Controls.Add(this.pnlButtons);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(302, 146);
			this.panel1.TabIndex = 1;
			// 
			// lstViewAllValuti
			// 
			this.lstViewAllValuti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnOznaka,
																								this.columnValuta});
			this.lstViewAllValuti.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewAllValuti.FullRowSelect = true;
			this.lstViewAllValuti.GridLines = true;
			this.lstViewAllValuti.Location = new System.Drawing.Point(0, 0);
			this.lstViewAllValuti.MultiSelect = false;
			this.lstViewAllValuti.Name = "lstViewAllValuti";
			this.lstViewAllValuti.Size = new System.Drawing.Size(298, 119);
			this.lstViewAllValuti.TabIndex = 0;
			this.lstViewAllValuti.UseCompatibleStateImageBehavior = false;
			this.lstViewAllValuti.View = System.Windows.Forms.View.Details;
			this.lstViewAllValuti.DoubleClick += new System.EventHandler(this.lstViewAllValuti_DoubleClick);
			this.lstViewAllValuti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllJazici_KeyPress);
			// 
			// columnOznaka
			// 
			this.columnOznaka.Text = "...";
			// 
			// columnValuta
			// 
			this.columnValuta.Text = "Currency / Валута";
			this.columnValuta.Width = 160;
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 119);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(298, 23);
			this.pnlButtons.TabIndex = 32;
			// 
			// ctrlListViewButton1
			// 
			this.ctrlListViewButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(178, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// frmIzborDomasnaValuta
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(302, 146);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(310, 180);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(310, 180);
			this.Name = "frmIzborDomasnaValuta";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "oXFakturiranje";

			this.panel1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
