/*
 * Sorts through ListViewTextSort and shades rows in alternating bands, starting a new band
 * whenever the sort column's text before its first colon changes.
 */
using System;
using Accounting;
using evveVio.Base;
using System.Windows.Forms;
using System.Drawing;
using evmeTor;

namespace evmeTor.Controls
{
	public class ListViewTimeSort:ListViewTextSort
	{
		public ListViewTimeSort(int sortColumn, bool ascending) : base(sortColumn, ascending)
		{			
		}

		/// <summary>
		/// Only neighbours are compared, so "08:15","08:40","09:05","08:50" gives list color, list
		/// color, Gainsboro, list color. Every item needs a subitem at column.
		/// </summary>
		public override void DrawBackGround(int column,ListView listView)
		{
			if (listView != null)
			{
				if (listView.Items == null || listView.Items.Count <= 0)
				{
					return;
				}
				ListViewItem item1 = listView.Items[0];
				string start = GetHH(item1.SubItems[column].Text);
				Color color1 = listView.BackColor;	
				Color color2 = Color.Gainsboro;
				Color tmp = color1;

				foreach (ListViewItem item in listView.Items)
				{
					if (GetHH(item.SubItems[column].Text) == start)
					{
						item.BackColor = tmp;
					}
					else
					{
						start = GetHH(item.SubItems[column].Text);
						if (tmp == color1) tmp = color2;
						else tmp = color1;
						item.BackColor = tmp;
					}
				}
			}
		}

		/// <summary>
		/// Text before the first colon, or the whole text when it has no colon.
		/// </summary>
		private string GetHH(string s)
		{			
			string hh = "00";
			string[] split = s.Split(':');
			hh = split[0];
			return hh;
		}



	}
}
