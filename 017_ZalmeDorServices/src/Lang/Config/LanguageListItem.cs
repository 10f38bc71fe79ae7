/*
 * Paints one Language as an owner-drawn entry of a ListBox. The constructor looks up the
 * language's image path through the ILanguageManager service, loads the picture if the file
 * exists, and sets up a centred, single-line text format with ellipsis trimming. DrawItem and
 * DrawItemEx each take the list's DrawItemEventArgs and give two layouts. The first is a row with
 * the picture at the left and the name centred. The second is a raised tile with a sunken,
 * highlighted panel holding the name, with the name drawn again in a strip along the bottom.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using evveVio.Base;
using ZalmeDor.Core.Services;
using ZalmeDor.IServices;
using ZalmeDor.Services;

namespace ZalmeDor.Services.Lang.Config
{
	/// <summary>
	/// Summary description for LanguageListItem.
	/// </summary>
	public class LanguageListItem
	{
		#region Private Data

		private Language				m_Lang;
        private System.Drawing.Image	m_Image;

		/// <summary>
		/// Static, so one Verdana 12 font is shared by every item.
		/// </summary>
		private static Font				m_Font = new Font("Verdana", 12);

		private StringFormat			m_StringFormat = null;

		/// <summary>
		/// Used only by DrawItemEx, to compare the list's SelectedIndex with the index being drawn.
		/// </summary>
		private ListBox					m_Parent;


		#endregion
		
		#region Construction

		public LanguageListItem(Language lang, ListBox parent)
		{
			m_Lang = lang;

            ILanguageManager lm = (ILanguageManager)ZalmeDor.Core.Services.ServiceManager.Services.GetService(typeof(ILanguageManager)); 
            string image = lm.GetLangugeImage(lang);

			// When the path does not exist on disk, m_Image stays null and DrawItem draws no
			// picture. Image.FromFile keeps the file open for as long as the image lives.
			if(System.IO.File.Exists(image))
                m_Image = System.Drawing.Image.FromFile(image); 

            m_StringFormat = new System.Drawing.StringFormat();
            m_StringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            m_StringFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;
            m_StringFormat.Alignment = System.Drawing.StringAlignment.Center;
		

			m_Parent = parent;
		}

		#endregion
		
		#region Public Methods

		public void DrawItem(DrawItemEventArgs e) 
		{
            e.DrawBackground();
            Graphics g = e.Graphics;

            // Inset by one pixel on each side. For example, e.Bounds 0,0,200,40 becomes
            // 1,1,198,38.
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(
                e.Bounds.X + 1, 
                e.Bounds.Y + 1, 
                e.Bounds.Width - 2, 
                e.Bounds.Height - 2);

            // The picture slot is always 100 pixels wide. With the bounds above it is 3,3,100,36.
            // The name is centred across the full bounds, not beside this slot.
            Rectangle imageRect = new Rectangle(bounds.X + 2, bounds.Y + 2, 100, bounds.Height - 2);

            if(m_Image != null)
                g.DrawImage(m_Image, imageRect);

            g.DrawString(m_Lang.Name,
                        m_Font,
                        new SolidBrush(e.ForeColor),
                        bounds,
                        m_StringFormat);
        }



        public void DrawItemEx(DrawItemEventArgs e)
        {
            Rectangle bounds = new Rectangle(
                            e.Bounds.X + 1,
                            e.Bounds.Y + 1,
                            e.Bounds.Width - 2,
                            e.Bounds.Height - 2);

            // This strip is the bottom 18 pixels of the tile. For e.Bounds 0,0,200,100, bounds is
            // 1,1,198,98 and this rectangle is 1,81,198,18.
            Rectangle contryBounds = new Rectangle(
                            bounds.X,
                            bounds.Bottom - 18,
                            bounds.Width,
                            18);
            // The panel leaves 3 pixels on the sides and top and 20 pixels at the bottom for the
            // strip. With the example above it is 4,4,192,78.
            Rectangle imageRect = new Rectangle(
                bounds.X + 3,
                bounds.Y + 3,
                bounds.Width - 6,
                bounds.Height - 20);

            Graphics g = e.Graphics;

            ControlPaint.DrawBorder3D(g, bounds, Border3DStyle.Raised);
            ControlPaint.DrawBorder3D(g, imageRect, Border3DStyle.Sunken);

            // The panel shrinks after its sunken border is drawn, so the fill below stays inside
            // that border. The example becomes 7,7,186,72, and the text rectangle becomes
            // 9,9,182,68.
            imageRect.X = imageRect.X + 3;
            imageRect.Y = imageRect.Y + 3;
            imageRect.Width -= 6;
            imageRect.Height -= 6;

            Rectangle textRectange = new Rectangle(imageRect.X + 2, imageRect.Y + 2,
                imageRect.Width - 4, imageRect.Height - 4);

            // The first two tests compare the whole flag value, so each matches only that exact
            // combination of states. The SelectedIndex test catches a selected item drawn with any
            // other combination.
            if (e.State == DrawItemState.Selected ||
                e.State == (DrawItemState.Focus | DrawItemState.NoAccelerator | DrawItemState.NoFocusRect | DrawItemState.Selected) ||
                m_Parent.SelectedIndex == e.Index)
            {
                g.FillRectangle(new SolidBrush(System.Drawing.Color.Gray), imageRect);
            }
            else
            {
                g.FillRectangle(new SolidBrush(Color.Gainsboro), imageRect);
            }

            g.DrawString(m_Lang.Name,
                        m_Font,
                        new SolidBrush(Color.Black ),
                        textRectange,
                        m_StringFormat);

            g.DrawString(m_Lang.Name,
                         m_Font,
                         new SolidBrush(Color.Black),
                         contryBounds,
                         m_StringFormat);
        }
        #endregion
        #region Public Properties

        public Language Language {
			get { return m_Lang; }
		}
		#endregion
	}
}
