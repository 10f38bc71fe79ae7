using System;
using System.Windows.Forms;

namespace evmeTor.Controls
{
	/// <summary>
	/// Sorts a list view when a column header is clicked, by the sort type given for that column;
	/// a second click on the same column reverses the order.
	/// </summary>
	public class ColumnSort
	{
		private ListView listView;
		private Type[] sortTypes;
		private int lastColumn = -1;
		private bool ascending = true;

		public ColumnSort(ListView listView, params Type[] sortTypes)
		{
			this.listView = listView;
			this.sortTypes = sortTypes;
			listView.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
		}

		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (e.Column >= sortTypes.Length)
				return;
			ascending = e.Column == lastColumn ? !ascending : true;
			lastColumn = e.Column;
			ListViewTextSort sorter = (ListViewTextSort)Activator.CreateInstance(sortTypes[e.Column], e.Column, ascending);
			listView.ListViewItemSorter = sorter;
			listView.Sort();
			sorter.DrawBackGround(e.Column, listView);
		}
	}
}
