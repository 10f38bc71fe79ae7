/*
 * A ListViewTextSort whose OnCompare reports every pair of cell texts as equal, so this column
 * adds no ordering of its own.
 */
using Accounting;
using evveVio.Base;
using System.Windows.Forms;
using evmeTor;

namespace evmeTor.Controls
{
	public class ListViewSpecialSortPlayListBlocks: ListViewTextSort
	{
		public ListViewSpecialSortPlayListBlocks(int sortColumn, bool ascending) : base(sortColumn, ascending)
		{			
		}

		protected override int OnCompare(string lhs, string rhs)
		{
			return 0;
		}
	}
}
