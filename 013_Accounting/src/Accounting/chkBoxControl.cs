using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// Summary description for chkBoxControl.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.CheckBox))]
	public class chkBoxControl : System.Windows.Forms.CheckBox,IDisposable
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Check box that turns yellow while focused and white when focus leaves. It also swallows
		/// Enter and Escape key presses.
		/// </summary>
		public chkBoxControl()
		{
			GotFocus += new EventHandler(chkBoxControl_GotFocus);
			LostFocus += new EventHandler(chkBoxControl_LostFocus);
			KeyPress += new KeyPressEventHandler(chkBoxControl_KeyPress);
			
		}
		
		private void chkBoxControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking Enter as handled stops the character from reaching the check box.
			if(e.KeyChar == 13)//enter
			{
				e.Handled = true;
				return ;
			}
			if(e.KeyChar == 27)//escape
			{
				e.Handled = true;
			}
		}

		private void chkBoxControl_GotFocus(object sender, System.EventArgs e)
		{
			BackColor = System.Drawing.Color.Yellow;
			
		}

		
		private void chkBoxControl_LostFocus(object sender, System.EventArgs e)
		{
			// Focus loss always sets white, not the back colour chosen at design time.
			BackColor = System.Drawing.Color.White;
			
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);
		}
		protected override void Dispose(bool disposing)
		{
			// Detaches the handlers added in the constructor.
			GotFocus -= new EventHandler(chkBoxControl_GotFocus);
			LostFocus -= new EventHandler(chkBoxControl_LostFocus);
			KeyPress -= new KeyPressEventHandler(chkBoxControl_KeyPress);
			
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
