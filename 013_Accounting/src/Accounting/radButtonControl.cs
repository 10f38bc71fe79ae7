using System;
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// Summary description for radButtonControl.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.RadioButton))]
	public class radButtonControl : System.Windows.Forms.RadioButton,IDisposable
	{
		
		/// <summary>
		/// Radio button that turns yellow while focused. Enter moves focus on to the next control,
		/// and Escape is swallowed.
		/// </summary>
		public radButtonControl()
		{
			GotFocus += new EventHandler(radButtonControl_GotFocus);
			LostFocus += new EventHandler(radButtonControl_LostFocus);
			KeyPress += new KeyPressEventHandler(radButtonControl_KeyPress);
		}

		private void radButtonControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)//enter
			{
				// Sending Tab moves focus to the next control in tab order. Handled keeps the
				// Enter character from reaching this control.
				SendKeys.Send("\t");
				e.Handled = true;
				return ;
			}
			if(e.KeyChar == 27)//escape
			{
				e.Handled = true;
			}
		}
		
		private void radButtonControl_LostFocus(object sender, System.EventArgs e)
		{
			BackColor = System.Drawing.Color.White;
		}

		private void radButtonControl_GotFocus(object sender, System.EventArgs e)
		{
			BackColor = System.Drawing.Color.Yellow;
		}

		void IDisposable.Dispose()
		{
			// Detaches the handlers added in the constructor.
			GotFocus -= new EventHandler(radButtonControl_GotFocus);
			LostFocus -= new EventHandler(radButtonControl_LostFocus);
			KeyPress -= new KeyPressEventHandler(radButtonControl_KeyPress);
		}
	}
}
