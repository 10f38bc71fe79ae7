using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// Summary description for maskedtxtControl.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.MaskedTextBox))]
	public class maskedtxtControl : System.Windows.Forms.MaskedTextBox, IDisposable
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// InitializeComponent creates the components container before the focus and key handlers
		/// are attached.
		/// </summary>
		public maskedtxtControl()
		{
			InitializeComponent();
			GotFocus += new EventHandler(maskedtxtControl_GotFocus);
			LostFocus += new EventHandler(maskedtxtControl_LostFocus );
			KeyPress += new KeyPressEventHandler(maskedtxtControl_KeyPress);
		}
		
		private void maskedtxtControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking Enter and Escape handled keeps these characters from being taken as mask
			// input.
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

		private void maskedtxtControl_GotFocus(object sender, System.EventArgs e)
		{
			BackColor = System.Drawing.Color.Yellow;
			// Selecting all on focus lets the first keystroke replace the whole masked value.
			SelectAll();
		}

		private void maskedtxtControl_LostFocus(object sender, System.EventArgs e)
		{
			BackColor = System.Drawing.Color.White;
		}

		/// <summary>
		/// Calls made through IDisposable land here and detach the handlers added in the
		/// constructor.
		/// </summary>
		void IDisposable.Dispose()
		{
			GotFocus -= new EventHandler(maskedtxtControl_GotFocus);
			LostFocus -= new EventHandler(maskedtxtControl_LostFocus );
			KeyPress -= new KeyPressEventHandler(maskedtxtControl_KeyPress);
		}

		/// <summary>
		/// Releases the container created in InitializeComponent, then the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
