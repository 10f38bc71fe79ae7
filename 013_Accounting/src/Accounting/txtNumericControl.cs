using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// txtControl for a number: it takes digits, the decimal separator of the current culture and,
	/// with AllowNegative, a leading minus. The text is rewritten with NumericScaleOnFocus decimals
	/// when it gets the focus and with NumericScaleOnLostFocus decimals when it loses it.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
	public class txtNumericControl : txtControl
	{
		private bool m_AllowNegative = true;
		private bool m_ZeroIsValid = true;
		// long, because callers assign int, ushort and uint values to these.
		private long m_NumericPrecision = 18;
		private long m_NumericScaleOnFocus = 2;
		private long m_NumericScaleOnLostFocus = 2;
		private CManageNumericTextBox m_ManageNumeric = new CManageNumericTextBox();

		/// <summary>
		/// The handlers run after those of txtControl, which has already marked Enter and Escape
		/// handled.
		/// </summary>
		public txtNumericControl()
		{
			GotFocus += new EventHandler(txtNumericControl_GotFocus);
			LostFocus += new EventHandler(txtNumericControl_LostFocus);
			KeyPress += new KeyPressEventHandler(txtNumericControl_KeyPress);
		}

		public bool AllowNegative
		{
			get{return m_AllowNegative;}
			set{m_AllowNegative = value;}
		}

		/// <summary>
		/// When false, a zero reads back from NumericValue as DBNull.
		/// </summary>
		public bool ZeroIsValid
		{
			get{return m_ZeroIsValid;}
			set{m_ZeroIsValid = value;}
		}

		/// <summary>
		/// Total number of digits. Typing allows NumericPrecision - NumericScaleOnFocus digits
		/// before the separator and NumericScaleOnFocus after it.
		/// </summary>
		public long NumericPrecision
		{
			get{return m_NumericPrecision;}
			set{m_NumericPrecision = value;}
		}

		public long NumericScaleOnFocus
		{
			get{return m_NumericScaleOnFocus;}
			set{m_NumericScaleOnFocus = value;}
		}

		public long NumericScaleOnLostFocus
		{
			get{return m_NumericScaleOnLostFocus;}
			set{m_NumericScaleOnLostFocus = value;}
		}

		/// <summary>
		/// The value as a decimal, or DBNull when the text is not a number (or is zero while
		/// ZeroIsValid is false). Setting it writes the text with NumericScaleOnLostFocus decimals;
		/// null or DBNull clears it.
		/// </summary>
		public object NumericValue
		{
			get
			{
				decimal vrednost;
				if(!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out vrednost))
					return DBNull.Value;
				if(vrednost == 0 && !m_ZeroIsValid)
					return DBNull.Value;
				return vrednost;
			}
			set
			{
				if(value == null || value is DBNull)
					Text = "";
				else
					Text = string.Format(m_ManageNumeric.VratiCenaFormat((int)m_NumericScaleOnLostFocus), Convert.ToDecimal(value));
			}
		}

		/// <summary>
		/// Rewrites a text that reads as a number with the given number of decimals. Other text,
		/// empty text included, stays as it is.
		/// </summary>
		private void Formatiraj(long decimali)
		{
			decimal vrednost;
			if(!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out vrednost))
				return;
			string tekst = string.Format(m_ManageNumeric.VratiCenaFormat((int)decimali), vrednost);
			if(tekst != Text)
				Text = tekst;
		}

		private void txtNumericControl_GotFocus(object sender, System.EventArgs e)
		{
			Formatiraj(m_NumericScaleOnFocus);
			// The first keystroke replaces the whole number.
			SelectAll();
		}

		private void txtNumericControl_LostFocus(object sender, System.EventArgs e)
		{
			Formatiraj(m_NumericScaleOnLostFocus);
		}

		private void txtNumericControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Control characters (Backspace, Enter, Escape, Ctrl+C, ...) pass untouched.
			if(char.IsControl(e.KeyChar) || ReadOnly)
				return;

			string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			string nov = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());

			if(e.KeyChar == '-')
			{
				// Only one minus, and only in front.
				if(!m_AllowNegative || SelectionStart != 0 || nov.LastIndexOf('-') != 0)
					e.Handled = true;
				return;
			}

			if(e.KeyChar.ToString() == separator)
			{
				if(m_NumericScaleOnFocus <= 0 || nov.IndexOf(separator) != nov.LastIndexOf(separator))
					e.Handled = true;
				return;
			}

			if(e.KeyChar < '0' || e.KeyChar > '9')
			{
				e.Handled = true;
				return;
			}

			// Counts the digits on each side of the separator in the text the key would give.
			int pozicija = nov.IndexOf(separator);
			string celBroj = pozicija < 0 ? nov : nov.Substring(0, pozicija);
			string decimalen = pozicija < 0 ? "" : nov.Substring(pozicija + separator.Length);
			if(celBroj.TrimStart('-').Length > m_NumericPrecision - m_NumericScaleOnFocus
				|| decimalen.Length > m_NumericScaleOnFocus)
			{
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Detaches the handlers added in the constructor.
			GotFocus -= new EventHandler(txtNumericControl_GotFocus);
			LostFocus -= new EventHandler(txtNumericControl_LostFocus);
			KeyPress -= new KeyPressEventHandler(txtNumericControl_KeyPress);
			base.Dispose(disposing);
		}
	}
}
