/*
 * A small dialog that asks for a start and end date, both set to today at first. Enter in the
 * start box checks that date and tabs to the end box. Enter in the end box, or the print button,
 * runs DetalenIzvestaj. That method parses both dates, rejects a start after the end, and
 * otherwise runs CDetalen for the range and closes the form. Escape in either box, or the exit
 * button, closes the form without a report.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Accounting;


namespace evveVio.Fiskalizacija
{
    public class frmDetalenDate : System.Windows.Forms.Form
    {
        private Accounting.maskedtxtControl txtPocDatum;
        private Accounting.maskedtxtControl txtKraenDatum;
        private System.Windows.Forms.Label lblDatePoc;
        private System.Windows.Forms.Label lblDateKraj;
        private System.Windows.Forms.GroupBox grpBoxDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnIzlez;
        /// <summary>
        /// Both fields are overwritten on every parse, so DetalenIzvestaj parses the start date
        /// again rather than trusting the Enter handler's value.
        /// </summary>
        private DateTime odDatum, doDatum;
        private void txtDate_KeyPress( object sender,System.Windows.Forms.KeyPressEventArgs e )
        {
            switch( (int)(e.KeyChar) )
            {
                case (int)System.Windows.Forms.Keys.Enter:
                    try
                    {
                        odDatum = Convert.ToDateTime(txtPocDatum.Text);
                        // Moves focus to the next tab stop, the end-date box (TabIndex 1), because
                        // both buttons have TabStop off.
                        SendKeys.Send("\t");
                    }
                    catch(Exception)
                    {
                        // A parse failure leaves odDatum unchanged and puts focus back on the
                        // start box.
                        MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("wrongDateFormat"),ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"),
                            System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
                        txtPocDatum.Focus();
                    }
                    break;

                case (int)System.Windows.Forms.Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }
        }
        
        private void txtTime_KeyPress( object sender,System.Windows.Forms.KeyPressEventArgs e )
        {
            switch( (int)(e.KeyChar) )
            {
                case (int)System.Windows.Forms.Keys.Enter:
                    DetalenIzvestaj();
                    break;

                case (int)System.Windows.Forms.Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// flag becomes true once the start date parses, and datesOk once both do. The catch block
        /// uses them to pick the message and the box to focus. For example, a valid start with an
        /// unparsable end leaves flag true and datesOk false, so the wrong-format message shows and
        /// focus goes to the end box.
        /// </summary>
        private void DetalenIzvestaj()
        {   
            bool flag = false;
            bool datesOk = false;
            try
            {   
                odDatum = Convert.ToDateTime(txtPocDatum.Text);
                flag = true;
                doDatum = Convert.ToDateTime(txtKraenDatum.Text);
                datesOk = true;

                // Equal dates pass, so a single-day range is allowed.
                if(odDatum>doDatum)
                {   
                    MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("wrongPocetenKraenDatum"), ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    txtKraenDatum.Focus();
                }
                else
                {   CDetalen CDetalenPregled = new CDetalen();
                    CDetalenPregled.DetalenOdDatumDoDatum(odDatum, doDatum);
                    // Reached only if creating CDetalen and running the report threw nothing;
                    // otherwise the form stays open.
                    this.Close();
                }
               
            }
            catch(Exception ex)
            {
                // When datesOk is true the exception came from CDetalen or the report, so its own
                // message is shown instead of the date-format text.
                MessageBox.Show(datesOk ? ex.Message : ZalmeDor.IServices.MultiLang.Lang.GetString("wrongDateFormat"),ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"),
                    System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
                if(flag)
                    txtKraenDatum.Focus();
                else
                    txtPocDatum.Focus();
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            DetalenIzvestaj();
        }

        private void btnIzlez_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private System.ComponentModel.IContainer components;

        public frmDetalenDate()
        {
            InitializeComponent();
            // Uses the current culture's short date format, which must fit the 00/00/0000 mask to
            // parse back cleanly.
            txtPocDatum.Text = System.DateTime.Now.Date.ToShortDateString();
            txtKraenDatum.Text = System.DateTime.Now.Date.ToShortDateString();
            txtPocDatum.Focus();

            // These localized strings replace the designer captions set in InitializeComponent, so
            // they must run after it.
            this.Text          = ZalmeDor.IServices.MultiLang.Lang.GetString("Fiscalizacija");  
            grpBoxDate.Text    = ZalmeDor.IServices.MultiLang.Lang.GetString("DetalenIzvestaj"); 
            lblDatePoc.Text    = ZalmeDor.IServices.MultiLang.Lang.GetString("PocetenDatum");  
            lblDateKraj.Text   = ZalmeDor.IServices.MultiLang.Lang.GetString("KraenDatum"); 
            btnIzlez.Text      = ZalmeDor.IServices.MultiLang.Lang.GetString("btnIzlez"); 
            btnSave.Text       = ZalmeDor.IServices.MultiLang.Lang.GetString("btnPecati"); 
 
        }

        protected override void Dispose( bool disposing )
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. The start box is wired to txtDate_KeyPress, the end box to
        /// txtTime_KeyPress, and the buttons to their click handlers.
        /// </summary>
        private void InitializeComponent()
        {   
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetalenDate));
            this.txtPocDatum = new Accounting.maskedtxtControl();
            this.txtKraenDatum = new Accounting.maskedtxtControl();
            this.lblDatePoc = new System.Windows.Forms.Label();
            this.lblDateKraj = new System.Windows.Forms.Label();
            this.grpBoxDate = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.grpBoxDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPocDatum
            // 
            this.txtPocDatum.Location = new System.Drawing.Point(176, 14);
            this.txtPocDatum.Mask = "00/00/0000";
            this.txtPocDatum.Name = "txtPocDatum";
            this.txtPocDatum.Size = new System.Drawing.Size(90, 21);
            this.txtPocDatum.TabIndex = 0;
            this.txtPocDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPocDatum.ValidatingType = typeof(System.DateTime);
            this.txtPocDatum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            // 
            // txtKraenDatum
            // 
            this.txtKraenDatum.Location = new System.Drawing.Point(176, 37);
            this.txtKraenDatum.Mask = "00/00/0000";
            this.txtKraenDatum.Name = "txtKraenDatum";
            this.txtKraenDatum.Size = new System.Drawing.Size(90, 21);
            this.txtKraenDatum.TabIndex = 1;
            this.txtKraenDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKraenDatum.ValidatingType = typeof(System.DateTime);
            this.txtKraenDatum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
            // 
            // lblDatePoc
            // 
            this.lblDatePoc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblDatePoc.Location = new System.Drawing.Point(6, 14);
            this.lblDatePoc.Name = "lblDatePoc";
            this.lblDatePoc.Size = new System.Drawing.Size(164, 23);
            this.lblDatePoc.TabIndex = 2;
            this.lblDatePoc.Text = "Почетен датум:";
            this.lblDatePoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDateKraj
            // 
            this.lblDateKraj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblDateKraj.Location = new System.Drawing.Point(9, 35);
            this.lblDateKraj.Name = "lblDateKraj";
            this.lblDateKraj.Size = new System.Drawing.Size(161, 23);
            this.lblDateKraj.TabIndex = 3;
            this.lblDateKraj.Text = "Краен датум:";
            this.lblDateKraj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBoxDate
            // 
            this.grpBoxDate.Controls.Add(this.btnSave);
            this.grpBoxDate.Controls.Add(this.btnIzlez);
            this.grpBoxDate.Controls.Add(this.lblDatePoc);
            this.grpBoxDate.Controls.Add(this.lblDateKraj);
            this.grpBoxDate.Controls.Add(this.txtPocDatum);
            this.grpBoxDate.Controls.Add(this.txtKraenDatum);
            this.grpBoxDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.grpBoxDate.Location = new System.Drawing.Point(2, -1);
            this.grpBoxDate.Name = "grpBoxDate";
            this.grpBoxDate.Size = new System.Drawing.Size(519, 81);
            this.grpBoxDate.TabIndex = 4;
            this.grpBoxDate.TabStop = false;
            this.grpBoxDate.Text = "Детален финансиски извештај";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(366, 58);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Печати";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(443, 58);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 9;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // frmDetalenDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 82);
            this.Controls.Add(this.grpBoxDate);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(532, 116);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(532, 116);
            this.Name = "frmDetalenDate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Фискализација";
            this.grpBoxDate.ResumeLayout(false);
            this.grpBoxDate.PerformLayout();
            this.ResumeLayout(false);

        }
    }

}
