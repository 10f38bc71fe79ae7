using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// Two buttons under a list: btnSelectLVI picks the selected row and btnEscapeLV leaves the
	/// list. The buttons are public so the host wires its own Click handlers.
	/// </summary>
	public class ctrlListViewButton : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Button btnSelectLVI;
		public System.Windows.Forms.Button btnEscapeLV;
		private System.Windows.Forms.ListView m_ListViewForButton;
		private System.ComponentModel.IContainer components = null;

		public ctrlListViewButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The list the buttons serve. A click on either button gives the focus back to it, before
		/// the host's Click handlers run, so the keyboard keeps working in the list.
		/// </summary>
		public System.Windows.Forms.ListView ListViewForButton
		{
			get{return m_ListViewForButton;}
			set{m_ListViewForButton = value;}
		}

		private void btn_Click(object sender, System.EventArgs e)
		{
			if(m_ListViewForButton != null && m_ListViewForButton.CanFocus)
			{
				m_ListViewForButton.Focus();
			}
		}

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
			this.btnSelectLVI = new System.Windows.Forms.Button();
			this.btnEscapeLV = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnSelectLVI
			// 
			this.btnSelectLVI.Location = new System.Drawing.Point(0, 0);
			this.btnSelectLVI.Name = "btnSelectLVI";
			this.btnSelectLVI.Size = new System.Drawing.Size(57, 20);
			// Mono draws an overlaid caption 4 px inside each edge, too low here to show; beside the (absent) image it gets the whole button.
			this.btnSelectLVI.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectLVI.TabIndex = 0;
			this.btnSelectLVI.Text = "Избери";
			this.btnSelectLVI.UseVisualStyleBackColor = true;
			this.btnSelectLVI.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnEscapeLV
			// 
			this.btnEscapeLV.Location = new System.Drawing.Point(58, 0);
			this.btnEscapeLV.Name = "btnEscapeLV";
			this.btnEscapeLV.Size = new System.Drawing.Size(57, 20);
			this.btnEscapeLV.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnEscapeLV.TabIndex = 1;
			this.btnEscapeLV.Text = "Излез";
			this.btnEscapeLV.UseVisualStyleBackColor = true;
			this.btnEscapeLV.Click += new System.EventHandler(this.btn_Click);
			// 
			// ctrlListViewButton
			// 
			this.Controls.Add(this.btnSelectLVI);
			this.Controls.Add(this.btnEscapeLV);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "ctrlListViewButton";
			this.Size = new System.Drawing.Size(115, 20);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
