using System.Windows.Forms;
using System.Globalization;

namespace Accounting
{
	/// <summary>
	/// Summary description for CManageNumericTextBox.
	/// </summary>
	public class CManageNumericTextBox
	{
		public CManageNumericTextBox()
		{
			NumberFormatInfo AOFormat = new CultureInfo("en-US", false).NumberFormat;
		}

		/// <summary>
		/// Builds a composite format string for string.Format. For example, 2 gives "{0:f2}", which
		/// shows 3.14159 as "3.14".
		/// </summary>
		public string VratiCenaFormat(int cenaDecMesta)
		{
			return "{0:f"+cenaDecMesta.ToString()+"}";
		}

		public string VratiKolicinaFormat(int kolicinaDecMesta)
		{
			// Uses the same pattern as the price format, with the quantity's number of decimals.
			return "{0:f"+kolicinaDecMesta.ToString()+"}";
		}
	}
}
