using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// Summary description for txtControl.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
	public class txtControl : System.Windows.Forms.TextBox,IDisposable
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Text box that turns yellow while focused and white when focus leaves. Enter and Escape
		/// key presses are swallowed, so Enter never adds text or beeps here.
		/// </summary>
		public txtControl()
		{
			GotFocus += new EventHandler(txtControl_GotFocus);
			LostFocus += new EventHandler(txtControl_LostFocus );
			KeyPress += new KeyPressEventHandler(txtControl_KeyPress);
		}
		
		private void txtControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking the key handled keeps the Enter character out of the text.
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

		private void txtControl_GotFocus(object sender, System.EventArgs e)
		{
			BackColor = System.Drawing.Color.Yellow;
		}

		private void txtControl_LostFocus(object sender, System.EventArgs e)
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
			GotFocus -= new EventHandler(txtControl_GotFocus);
			LostFocus -= new EventHandler(txtControl_LostFocus );
			KeyPress -= new KeyPressEventHandler(txtControl_KeyPress);
			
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
