/*
 * Compare takes one column's text from each row and passes the pair to OnCompare. It negates the
 * result for descending order. The subclasses parse the text as a number or a date and fall back
 * to plain text comparison when either side does not parse.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace evmeTor.Controls
{
	/// <summary>
	/// Compares two list rows by the text of one column; the subclasses compare it as a number or a date.
	/// </summary>
	public class ListViewTextSort : IComparer
	{
		protected int sortColumn;
		protected bool ascending;

		public ListViewTextSort(int sortColumn, bool ascending)
		{
			this.sortColumn = sortColumn;
			this.ascending = ascending;
		}

		public int Compare(object x, object y)
		{
			ListViewItem lhs = (ListViewItem)x;
			ListViewItem rhs = (ListViewItem)y;
			// A row with fewer subitems than the column index counts as "", which String.Compare
			// puts before any non-empty text.
			string l = sortColumn < lhs.SubItems.Count ? lhs.SubItems[sortColumn].Text : "";
			string r = sortColumn < rhs.SubItems.Count ? rhs.SubItems[sortColumn].Text : "";
			int result = OnCompare(l, r);
			// Descending turns a result of 1 into -1, and so on.
			return ascending ? result : -result;
		}

		protected virtual int OnCompare(string lhs, string rhs)
		{
			return String.Compare(lhs, rhs);
		}

		/// <summary>
		/// Does nothing here; ColumnSort calls it after each sort.
		/// </summary>
		public virtual void DrawBackGround(int column, ListView listView)
		{
		}
	}

	public class ListViewInt32Sort : ListViewTextSort
	{
		public ListViewInt32Sort(int sortColumn, bool ascending) : base(sortColumn, ascending)
		{
		}

		protected override int OnCompare(string lhs, string rhs)
		{
			long l, r;
			// As numbers, "9" comes before "10", whereas as text "10" comes first. The pair "abc"
			// and "9" falls back to text.
			if (!long.TryParse(lhs, out l) || !long.TryParse(rhs, out r))
				return base.OnCompare(lhs, rhs);
			return l.CompareTo(r);
		}
	}

	public class ListViewDateSort : ListViewTextSort
	{
		public ListViewDateSort(int sortColumn, bool ascending) : base(sortColumn, ascending)
		{
		}

		protected override int OnCompare(string lhs, string rhs)
		{
			DateTime l, r;
			// DateTime.TryParse reads the text with the current culture's date format.
			if (!DateTime.TryParse(lhs, out l) || !DateTime.TryParse(rhs, out r))
				return base.OnCompare(lhs, rhs);
			return l.CompareTo(r);
		}
	}
}
