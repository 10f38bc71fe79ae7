/*
 * A details-view ListView used as a popup list of komintenti, with Firma, Ime and Mesto columns.
 * Initialize loads all records through CColKomintent and keeps a master copy of the rows in
 * m_LVItems. Filter and FilterSifra rebuild the visible Items from that copy without reloading.
 * The chosen row is tracked in selectedLvi, and GetSeletedItem returns its Tag. A double-click is
 * turned into an Enter key press.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Controls.Popup;
using System.ComponentModel;
using System.Collections;
using Accounting;

namespace evveVio.Komintenti
{
	public class CKomitentiList : ListView, Controls.Popup.IPopupList
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader colSifra;
		private System.Windows.Forms.ColumnHeader colIme;
		private System.Windows.Forms.ColumnHeader colMesto;

		private CColKomintent m_Komitenti;

		private ArrayList m_LVItems;
        private System.Windows.Forms.ListViewItem selectedLvi;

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
            this.colSifra = new System.Windows.Forms.ColumnHeader();
            this.colIme = new System.Windows.Forms.ColumnHeader();
            this.colMesto = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // colSifra
            // 
            this.colSifra.Text = "Шифра";
            // 
            // colIme
            // 
            this.colIme.Text = "Име на фирмата";
            this.colIme.Width = 120;
            // 
            // colMesto
            // 
            this.colMesto.Text = "Место";
            // 
            // CKomitentiList
            // 
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSifra,
            this.colIme,
            this.colMesto});
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FullRowSelect = true;
            this.GridLines = true;
            this.MultiSelect = false;
            this.View = System.Windows.Forms.View.Details;
            this.ResumeLayout(false);

		}
		#endregion

		public CKomitentiList() : base()
		{
			//
			// add the init code after the call to Initcomponent
			//
			InitializeComponent();

			m_Komitenti	= new CColKomintent();

			m_LVItems = new ArrayList();

		}
		/// <summary>
		/// Case-insensitive substring match on Ime (subitem 1); for example "ab" matches "Kabel".
		/// The first remaining row is then selected.
		/// </summary>
		public void Filter( string strFilter )
		{
			this.Items.Clear();
			foreach( ListViewItem item in m_LVItems )
			{
				if ( item.SubItems[1].Text.ToUpper().IndexOf( strFilter.ToUpper() ) >= 0 )
				{
					this.Items.Add( item );
				}
			}
            if (this.Items != null && this.Items.Count > 0)
            {
                this.Items[0].Selected = true;
            }
		}

        /// <summary>
        /// Returns true only when exactly one row matches Firma by substring and that row equals
        /// strFilter exactly. For example, "12" against rows "12" and "123" gives a count of 2, so
        /// it returns false even though "12" is selected.
        /// </summary>
        public bool FilterSifra(string strFilter)
        {
            Boolean vratiBool = false;
            int count = 0;

            this.Items.Clear();
            foreach (ListViewItem item in m_LVItems)
            {
                if (item.Text.ToUpper().IndexOf(strFilter.ToUpper()) >= 0)
                {
                    this.Items.Add(item);
                    count = count + 1;

                    if (item.Text == strFilter)
                    {
                        selectedLvi = item;
                        selectedLvi.Selected = true;
                        vratiBool = true;
                    }
                }
            }
            this.Update();
            if (count == 1)
                return vratiBool;
            else
                return false;
        }


		public object GetSeletedItem()
		{
			object retWdStr = null;
			if( selectedLvi != null )
			{
				retWdStr = selectedLvi.Tag;
			}
			return retWdStr;
		}

		public void Initialize()
		{
			// Both lists are cleared first, so repeated calls don't duplicate rows.
			this.Items.Clear();
			m_LVItems.Clear();
			m_Komitenti.Initialize();
			foreach( CKomintent cKomintent in m_Komitenti )
			{
                ListViewItem lvi = new ListViewItem(cKomintent.Firma);
				lvi.SubItems.Add( cKomintent.Ime );
				lvi.SubItems.Add( cKomintent.Mesto );
				// Tag keeps the CKomintent so that GetSeletedItem can return the record itself.
				lvi.Tag = cKomintent;
				Items.Add(lvi );

                m_LVItems.Add(lvi);
			}

			if (Items.Count > 0)
			{
				Items[0].Selected = true;
			}
		}

		#region IPopupList Members

		public bool AllowClose()
		{
			return true;
		}

		#endregion

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged (e);
			// Reset to null so that clearing the selection makes GetSeletedItem return null.
			selectedLvi = null;
			if( this.SelectedItems != null && this.SelectedItems.Count > 0 )
			{
				selectedLvi = this.SelectedItems[0];
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick (e);
			// KeyDown handlers that react to Enter also run on a double-click.
			this.OnKeyDown( new KeyEventArgs( Keys.Enter ) );
		}
	}
}
