using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;




namespace evveVio.Controls
{
	/// <summary>
	/// Owner-drawn button with an optional image and a drop-down marker at its right edge. A left
	/// click opens its ContextMenu or ContextMenuStrip below it.
	/// </summary>
	public class DropDownButton : System.Windows.Forms.UserControl
	{

        private System.ComponentModel.Container components = null;
        protected bool m_Pushed;
        private int m_ImageIndex = -1;
        private Size m_ImageSize = new Size(16, 16);
        private Font m_Font;
        private StringFormat m_StringFormat;
        private string m_Text = string.Empty;
        private Image m_Image;
        private ImageList m_ImageList;

        public DropDownButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The drop-down marker is drawn with this symbol font, not the control's Font.
            m_Font = new Font("Webdings", 9);
            m_StringFormat = new StringFormat();
            m_StringFormat.Alignment = StringAlignment.Near;
            m_StringFormat.LineAlignment = StringAlignment.Center;
            m_StringFormat.Trimming = StringTrimming.EllipsisCharacter;
            m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;
            // ResizeRedraw repaints everything on resize, so the marker stays at the right edge.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(150, 23);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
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

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!m_Pushed)
            {
                ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height,
                    Border3DStyle.Flat, Border3DSide.All);
            }
            else
            {
                ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height,
                    Border3DStyle.Sunken, Border3DSide.All);
            }

            Rectangle rct = new Rectangle(2, 2, Width - 4, Height - 4);
            // The marker takes the rightmost 15 pixels. At a width of 150 it spans x 135 to 150.
            Rectangle dropDown = new Rectangle(
                Width - 15, 0, 15, Height);
            Rectangle textAreaRectangle = new Rectangle(2, 0, Width - 15, Height);
            

            e.Graphics.FillRectangle(new SolidBrush(BackColor), rct);
            if (m_Image != null)
            {
                Rectangle imageRectangle = new Rectangle(2,
                    (Height - m_ImageSize.Height) / 2, m_ImageSize.Width,
                    m_ImageSize.Height);

                e.Graphics.DrawImage(m_Image, imageRectangle);
                // The image pushes the text right by its width. A 16-pixel image at a width of 150
                // moves the text to x 18 and narrows it to 119.
                textAreaRectangle.X += imageRectangle.Width;
                textAreaRectangle.Width -= imageRectangle.Width;
            }

            e.Graphics.DrawString("6", m_Font, new SolidBrush(Color.Black), dropDown, m_StringFormat);
            e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), textAreaRectangle, m_StringFormat);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button toggles the pushed state.
            if (e.Button == MouseButtons.Left)
            {
                Pushed = !m_Pushed;
            }
        }

        /// <summary>
        /// Setting the value repaints first and then may open the menu.
        /// </summary>
        private bool Pushed
        {
            set
            {
                m_Pushed = value;
                Invalidate();
                OnPushedChanged();
            }
        }

        protected virtual void OnPushedChanged()
        {
            // ContextMenu takes precedence when both menus are set. ContextMenu.Show blocks until
            // the menu closes, so the button stays sunk while the menu is open.
            if (ContextMenu != null && m_Pushed && Enabled)
            {
                ContextMenu.Show(this, new Point(0, Height));
                // Resetting re-enters OnPushedChanged, which does nothing once m_Pushed is false.
                Pushed = false;
            }
            else if (ContextMenuStrip != null && m_Pushed && Enabled)
            {
                // ContextMenuStrip.Show returns at once, so the button pops back up as the menu
                // appears.
                ContextMenuStrip.Show(this, new Point(0, Height));
                Pushed = false;
            }
        }

        /// <summary>
        /// This hides Control.Text. OnPaint draws this value, so text set through a Control
        /// reference is not drawn.
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
                Invalidate();
            }
        }

        public Image Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Takes the image at ImageIndex from the list. A missing list or an index out of range
        /// clears Image.
        /// </summary>
        public ImageList ImageList
        {
            get { return m_ImageList; }
            set
            {
                m_ImageList = value;
                if (m_ImageList != null)
                {
                    if (m_ImageIndex >= 0 && m_ImageList.Images.Count > m_ImageIndex)
                    {
                        Image = m_ImageList.Images[m_ImageIndex];
                    }
                    else
                    {
                        Image = null;
                    }
                }
                else
                {
                    Image = null;
                }
            }
        }

        /// <summary>
        /// Reapplying the list refreshes Image. An index set before any list is only stored until a
        /// list is assigned.
        /// </summary>
        public int ImageIndex
        {
            get { return m_ImageIndex; }
            set
            {
                m_ImageIndex = value;
                ImageList = m_ImageList;
            }
        }

        /// <summary>
        /// The image is scaled to this size when drawn, and the text moves right by its width.
        /// </summary>
        public Size ImageSize
        {
          
            get { return m_ImageSize; }
            set
            {
                m_ImageSize = value;
                Invalidate();
            }
        }

       
    }
}
