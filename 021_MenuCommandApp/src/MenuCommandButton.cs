/*
 * A fixed 45 by 45 toolbar button, with the image above the text, that runs the command it wraps
 * when clicked; the form creates one per selected command and finds it again through the
 * iMenuCommand property when removing it.
 */
namespace MenuCommandApp
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using evveVio.Base;

	public class MenuCommandButton : ToolStripButton
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private evveVio.Base.IMenuCommand m_iMenuCommand = null;
		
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
		private void InitializeComponent()
		{
			this.AutoSize = false;
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, 
						GraphicsUnit.Point, ((System.Byte)(204)));
			this.Size = new System.Drawing.Size(45, 45);
			this.TextImageRelation = TextImageRelation.ImageAboveText;
		}
		#endregion

		public MenuCommandButton()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Click += new EventHandler(MenuCommandButton_Click);
		}

		/// <summary>
		/// A button made with the parameterless constructor has no command, so clicking it does
		/// nothing.
		/// </summary>
		private void MenuCommandButton_Click(object sender, EventArgs e)
		{
			if(m_iMenuCommand != null)
			{
				m_iMenuCommand.Execude();
			}
		}

		public MenuCommandButton(evveVio.Base.IMenuCommand iMenuCommand) : this()
		{
			this.m_iMenuCommand = iMenuCommand;
			
			if(m_iMenuCommand != null)
			{
				this.Image = m_iMenuCommand.Icon;
				this.ToolTipText = m_iMenuCommand.Text;				
				if(m_iMenuCommand.Text != null)
				{
					// The caption shows at most the first three characters, so "Invoices" appears
					// as "Inv" while the full text stays in the tooltip; with no text, the ID is
					// shown instead.
					if(m_iMenuCommand.Text.Length > 3)
					{
						this.Text = m_iMenuCommand.Text.Substring(0,3);
					}
					else
					{
						this.Text = m_iMenuCommand.Text;
					}
				}
				else
				{
					this.Text = iMenuCommand.ID;
				}								
			}			
		}
		public evveVio.Base.IMenuCommand iMenuCommand
		{
			get
			{
				return m_iMenuCommand;
			}
		}
	}
}
