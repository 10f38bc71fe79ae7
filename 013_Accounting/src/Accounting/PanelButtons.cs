using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace Accounting {
	/// <summary>
	/// Strip of four buttons. Minimum and maximum size are both 381 by 31, so host forms cannot
	/// stretch it.
	/// </summary>
	public class PanelButtons : System.Windows.Forms.UserControl {
		private System.Windows.Forms.Panel pnlButtons;
		/// <summary>
		/// This button is public so a host form can wire its own Click handler.
		/// </summary>
		public System.Windows.Forms.Button btnGeneralii;
		private System.Windows.Forms.Button btnStavki;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnSave;
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnGeneralii = new System.Windows.Forms.Button();
			this.btnStavki = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnGeneralii);
			this.pnlButtons.Controls.Add(this.btnStavki);
			this.pnlButtons.Controls.Add(this.btnPrint);
			this.pnlButtons.Controls.Add(this.btnSave);
			this.pnlButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.pnlButtons.Location = new System.Drawing.Point(1, 1);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(380, 29);
			this.pnlButtons.TabIndex = 2;
			// 
			// btnGeneralii
			// 
			this.btnGeneralii.Location = new System.Drawing.Point(5, 3);
			this.btnGeneralii.Name = "btnGeneralii";
			this.btnGeneralii.Size = new System.Drawing.Size(87, 23);
			this.btnGeneralii.TabIndex = 1;
			this.btnGeneralii.Text = "Генералии";
			this.btnGeneralii.UseVisualStyleBackColor = true;
			// 
			// btnStavki
			// 
			this.btnStavki.Location = new System.Drawing.Point(99, 3);
			this.btnStavki.Name = "btnStavki";
			this.btnStavki.Size = new System.Drawing.Size(87, 23);
			this.btnStavki.TabIndex = 2;
			this.btnStavki.Text = "Ставки";
			this.btnStavki.UseVisualStyleBackColor = true;
			this.btnStavki.Click += new System.EventHandler(this.btnStavki_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(194, 3);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(87, 23);
			this.btnPrint.TabIndex = 3;
			this.btnPrint.Text = "Сними";
			this.btnPrint.UseVisualStyleBackColor = true;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(288, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(87, 23);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Печати";
			this.btnSave.UseVisualStyleBackColor = true;
			// 
			// PanelButtons
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlButtons);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.MaximumSize = new System.Drawing.Size(381, 31);
			this.MinimumSize = new System.Drawing.Size(381, 31);
			this.Name = "PanelButtons";
			this.Size = new System.Drawing.Size(381, 31);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public PanelButtons() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		private void btnStavki_Click(object sender, System.EventArgs e) {
		}
	}
}
