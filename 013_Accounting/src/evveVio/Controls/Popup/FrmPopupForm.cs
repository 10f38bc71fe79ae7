using System;
using System.Windows.Forms;

namespace evveVio.Controls.Popup
{
    /// <summary>
    /// Top-most pop-up window that hosts an IPopupList under a search bar that can be hidden. The
    /// accept and cancel keys come from the IPopupForm passed in.
    /// </summary>
    public class FrmPopupForm : System.Windows.Forms.Form
    {
        protected IPopupList m_PopupList;
        protected IPopupForm m_IPopupForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private TextBox txtFilter;
        private Panel pnlPopuplist;
        private Panel pnlSearch;

        public FrmPopupForm()
        {
            InitializeComponent();
            // KeyPreview is not set, so this handler only fires while the form itself has focus.
            // AddPopupList hooks the child controls as well.
            KeyDown += new KeyEventHandler(FrmPopupForm_KeyDown);
            Disposed += new EventHandler(FrmPopupForm_Disposed);
            TopMost = true;
        }

        void FrmPopupForm_Disposed(object sender, EventArgs e)
        {
           
        }

        public FrmPopupForm(IPopupForm iPopupForm)
            : this()
        {
            m_IPopupForm = iPopupForm;
        }

        void FrmPopupForm_Leave(object sender, EventArgs e)
        {
        }

        void FrmPopupForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Without an IPopupForm there are no keys to compare, so every key passes through.
            if (m_IPopupForm == null)
            {
                return;
            }

            if (m_IPopupForm.AcceptKey == e.KeyCode)
            {
                // DialogResult is set before Close so FormClosing can tell an accept from a
                // cancel.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            if (m_IPopupForm.CancelKey == e.KeyCode)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
        }

        /// <summary>
        /// Docks the list into the panel. KeyDown is hooked on the search box, the form's direct
        /// children and the panel's direct children, not on other nested controls.
        /// </summary>
        public virtual void AddPopupList(IPopupList iPopupList)
        {
            m_PopupList = iPopupList;
            txtFilter.KeyDown += new KeyEventHandler(FrmPopupForm_KeyDown);

            // A list that is not a Control is still kept for Filter and AllowClose but is never
            // shown.
            if ((m_PopupList != null) && (m_PopupList is Control))
            {
                ((Control)m_PopupList).Dock = DockStyle.Fill;
                pnlPopuplist.Controls.Add(m_PopupList as Control);
            }

            foreach (Control ctrl in Controls)
            {
                ctrl.KeyDown += new KeyEventHandler(FrmPopupForm_KeyDown);
            }

            foreach (Control ctrl in pnlPopuplist.Controls)
            {
                ctrl.KeyDown += new KeyEventHandler(FrmPopupForm_KeyDown);
            }

            FormClosing += new FormClosingEventHandler(FrmPopupForm_FormClosing);
        }

        /// <summary>
        /// Hooks KeyDown on the control and, recursively, on every descendant.
        /// </summary>
        private void RegiserKeyDown(Control con)
        {
            con.KeyDown += new KeyEventHandler(FrmPopupForm_KeyDown);

            foreach (Control item in con.Controls)
            {
                RegiserKeyDown(item);
            }
        }

        public virtual void AddPopupListEx(IPopupList iPopupList)
        {
            m_PopupList = iPopupList;

            if ((m_PopupList != null) && (m_PopupList is Control))
            {
                ((Control)m_PopupList).Dock = DockStyle.Fill;
                pnlPopuplist.Controls.Add(m_PopupList as Control);
            }

            txtFilter.KeyDown += new KeyEventHandler(FrmPopupForm_KeyDown);
            foreach (Control ctrl in Controls)
            {
                ctrl.KeyDown += new KeyEventHandler(FrmPopupForm_KeyDown);
            }

            foreach (Control ctrl in pnlPopuplist.Controls)
            {
                ctrl.KeyDown += new KeyEventHandler(FrmPopupForm_KeyDown);
            }

            FormClosing += new FormClosingEventHandler(FrmPopupForm_FormClosing);
        }

        public void Filter(string strFilter)
        {
            // Setting the text raises TextChanged, which passes the filter on to the list.
            txtFilter.Text = (string)strFilter;
            
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            if (m_PopupList != null)
            {
                m_PopupList.Filter(txtFilter.Text);
            }
        }
        void FrmPopupForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Keeps a cancel already set by another handler.
            if (e.Cancel)
            {
                return;
            }

            // Only a close that is not Cancel asks the list, and the list can keep the form open
            // by returning false from AllowClose.
            if (DialogResult != DialogResult.Cancel)
            {
                bool bCancel = false;
                if (m_PopupList != null)
                {
                    bCancel = !m_PopupList.AllowClose();
                }

                if (bCancel)
                {
                    e.Cancel = true;
                }
            }
        }

        public bool ShowSaerch
        {
            get { return pnlSearch.Visible; }
            set { pnlSearch.Visible = value;}
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the form-level handlers before the base disposal runs.
            FormClosing -= new FormClosingEventHandler(FrmPopupForm_FormClosing);
            KeyDown -= new KeyEventHandler(FrmPopupForm_KeyDown);

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.pnlPopuplist = new System.Windows.Forms.Panel();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.pnlSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search:";
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilter.Location = new System.Drawing.Point(67, 2);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(347, 23);
            this.txtFilter.TabIndex = 1;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // pnlPopuplist
            // 
            this.pnlPopuplist.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlPopuplist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopuplist.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnlPopuplist.Location = new System.Drawing.Point(0, 31);
            this.pnlPopuplist.Name = "pnlPopuplist";
            this.pnlPopuplist.Size = new System.Drawing.Size(417, 296);
            this.pnlPopuplist.TabIndex = 2;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.label1);
            this.pnlSearch.Controls.Add(this.txtFilter);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(417, 31);
            this.pnlSearch.TabIndex = 3;
            // 
            // FrmPopupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 327);
            this.ControlBox = false;
            this.Controls.Add(this.pnlPopuplist);
            this.Controls.Add(this.pnlSearch);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmPopupForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
