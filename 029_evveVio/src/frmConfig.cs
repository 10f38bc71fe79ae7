/*
 * Hosts a ReLoadConfig control in a fixed-size window and closes when that control raises
 * EscapeFromReLoad. The designer builds a red notice label and a password box whose text and back
 * colours match the form background. The constructor hides both of them and adds the hosted
 * control at once through DefaultKonfiguracija. The password handler holds a second path that
 * builds the same control in a window fixed at 755 by 420.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace evveVio {
    public class frmConfig : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblInformacija;
        private System.Windows.Forms.TextBox txtPassword;
        /// <summary>
        /// A new instance is created each time the control is added, and its escape event closes
        /// this form.
        /// </summary>
        private ReLoadConfig reloadConfig;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
				{
					components.Dispose();
				}
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.lblInformacija = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblInformacija
            // 
            this.lblInformacija.AutoSize = true;
            this.lblInformacija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInformacija.ForeColor = System.Drawing.Color.Red;
            this.lblInformacija.Location = new System.Drawing.Point(233, 9);
            this.lblInformacija.Name = "lblInformacija";
            this.lblInformacija.Size = new System.Drawing.Size(288, 16);
            this.lblInformacija.TabIndex = 0;
            this.lblInformacija.Text = "Жалам, овој програм е во изработка!";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.SystemColors.Control;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.ForeColor = System.Drawing.SystemColors.Control;
            this.txtPassword.Location = new System.Drawing.Point(236, 9);
            this.txtPassword.MaxLength = 10;
            this.txtPassword.Multiline = true;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(143, 16);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // frmConfig
            // 
            this.ClientSize = new System.Drawing.Size(747, 36);
            this.Controls.Add(this.lblInformacija);
            this.Controls.Add(this.txtPassword);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(755, 70);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(755, 70);
            this.Name = "frmConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Конфигурација";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public frmConfig()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the designer layout before the title is set, so the title comes from the
            // localized Config string rather than the designer text.
            DefaultKonfiguracija();
            this.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Config");
        }

        private void reloadConfig_EscapeFromReLoad(object source, EscapeFromReLoadEventArgs arg)
        {
            this.Close( );
        }

        /// <summary>
        /// Shows the form without blocking the caller, unlike the modal ShowDialog.
        /// </summary>
        public void frmConfigShow()
        {
            
            this.Show();
        }

        /// <summary>
        /// Sizes the form for the hosted ReLoadConfig by pinning min and max to its laid-out size, which
        /// replaces the designer's 70-high limits. It also hides the two designer controls. Because
        /// the constructor calls this, the form always opens with a ReLoadConfig at (2,2).
        /// </summary>
        private void DefaultKonfiguracija() 
        {
            this.StartPosition = FormStartPosition.CenterScreen;

            txtPassword.Visible = false;
            lblInformacija.Visible = false;

            reloadConfig = new ReLoadConfig( );
            // The control lays itself out for the fonts in use, so the window takes its size.
            this.MaximumSize = this.MinimumSize = this.SizeFromClientSize( reloadConfig.Size + new Size( 4, 4 ) );
            reloadConfig.EscapeFromReLoad += new EscapeFromReLoadEventHandler( reloadConfig_EscapeFromReLoad );
            this.Controls.Add( reloadConfig );
            reloadConfig.Location = new Point( 2, 2 );
            reloadConfig.Focus( );
        }

        /// <summary>
        /// On Enter, the trimmed text is compared with a fixed string. A match sizes the window to
        /// 755 by 420, hides both designer controls and hosts a new ReLoadConfig the same way
        /// DefaultKonfiguracija does, while a mismatch clears the box. Escape clears the box and
        /// closes the form. Other keys are left to the text box.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar) 
            { 
                case '\r':
                    if (txtPassword.Text.Trim() == "CHANGE_ME".Trim())
                    {
                        this.MaximumSize = new Size(755, 420);
                        this.MinimumSize = new Size(755, 420);
                        this.StartPosition = FormStartPosition.CenterScreen;

                        txtPassword.Visible = false;
                        lblInformacija.Visible = false;

                        reloadConfig = new ReLoadConfig( );
                        reloadConfig.EscapeFromReLoad += new EscapeFromReLoadEventHandler( reloadConfig_EscapeFromReLoad );
                        this.Controls.Add( reloadConfig );
                        reloadConfig.Location = new Point( 2, 2 );
                        reloadConfig.Focus( );
                    }
                    else
                    {
                        txtPassword.Text = "".Trim();
                    }
                    break;
                case (char)Keys.Escape:
                    txtPassword.Text = "".Trim();
                    this.Close();
                    break;
            }
        }
    }
}
