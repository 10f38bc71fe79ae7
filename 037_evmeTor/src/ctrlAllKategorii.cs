/*
 * Shows room categories in a single-selection list view and turns keys, double clicks and the
 * list-view buttons into the control's events. Initialize clears the list, then
 * AllKategoriiInListView fills it with one row per category. Enter, double click and the select
 * button all go through OnSelectOneOfAllKategorii. Escape and the escape button raise
 * EscapeFromKategory, and Insert raises NewKategory. Selecting or inserting disables the control,
 * and nothing in it enables it again, so the host has to.
 */
using System;
using System.Windows.Forms;

namespace evmeTor
{
	#region ctrlAllKategorii class
	public partial class ctrlAllKategorii : System.Windows.Forms.UserControl
	{

		#region member variables
		public System.Windows.Forms.ListView lstViewAllKategorii;
		private System.Windows.Forms.ColumnHeader columnKategory;
		private System.Windows.Forms.ColumnHeader columnKategorijaOpis;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlButtons;
		private Accounting.ctrlListViewButton ctrlListViewButton1;

		CCollKategorija m_collKategorija;
		#endregion //member variables

		#region Methodss
		/// <summary>
		/// Appends without clearing, so calling it twice shows each category twice; Initialize
		/// clears the list first. The description sub item added here is what the selection
		/// handlers read as SubItems[1].
		/// </summary>
		public void AllKategoriiInListView(CCollKategorija collKat)
		{
			#region code

			foreach (IKategorija kat in collKat)
			{
				ListViewItem item = new ListViewItem();
				item.Text = kat.Kategorija;
				item.SubItems.Add(kat.KategorijaOpis);
				this.lstViewAllKategorii.Items.Add(item);
			}

			this.lstViewAllKategorii.Focus();
			#endregion //code
		}

		private void lstViewAllKategorii_KeyPress(object sender, KeyPressEventArgs e)
		{
			#region code

			switch (e.KeyChar)
			{
				case (char)Keys.Enter:
					{
						this.OnSelectOneOfAllKategorii();
						break;
					}
				case (char)Keys.Escape:
					{
						//raise the EscapeFromKategory event
						if (EscapeFromKategory != null)
						{
							//raise the event
							this.EscapeFromKategory(this, null);
						}
						break;
					}

			}

			#endregion code

		}

		public void OnSelectOneOfAllKategorii()
		{
			#region code

			string selectedKategorija = "";
			string selectedopis = "";

			// Nothing happens when no row is selected. Otherwise the control is disabled before
			// the event is raised, even when no handler is attached.
			if (this.lstViewAllKategorii.SelectedItems.Count > 0)
			{
				this.Enabled = false;

				if (lstViewAllKategorii.SelectedItems != null && lstViewAllKategorii.SelectedItems.Count > 0)
				{
					ListViewItem itemSelctd = lstViewAllKategorii.SelectedItems[0];

					selectedKategorija = itemSelctd.Text;
					selectedopis = itemSelctd.SubItems[1].Text;
				}

				//raise the event

				if (SelectOneofAllKategory != null)
				{
					SelectOneofAllKategory(this, new SelectFromAllKategoriiEventArgs(selectedKategorija, selectedopis));
				}
			}
			#endregion //code

		}

		private void lstViewAllKategorii_KeyDown(object sender, KeyEventArgs e)
		{
			#region code
			Keys keyCode = e.KeyCode;
			switch (keyCode)
			{
				case Keys.Insert:
					{
						//raise the event for new kategory
						if (NewKategory != null)
						{
							// Unlike selection, this disables the control only when a handler
							// exists, and only after that handler returns.
							this.NewKategory(this, null);
							this.Enabled = false;
						}
						break;
					}
			}
			#endregion //code
		}

		private void lstViewAllKategorii_DoubleClick(object sender, EventArgs e)
		{
			#region code

			OnSelectOneOfAllKategorii();

			#endregion //code
		}

		private void btnSelectLVI_Click(object sender, EventArgs e)
		{
			OnSelectOneOfAllKategorii();
		}

		private void btnEscapeLV_Click(object sender, EventArgs e)
		{
			//raise the EscapeFromKategory event
			if (EscapeFromKategory != null)
			{
				//raise the event
				this.EscapeFromKategory(this, null);
			}
		}

		#endregion //Methods
	}
	#endregion //ctrlAllKategorii class
}
