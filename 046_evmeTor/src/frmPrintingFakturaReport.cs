using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace evmeTor
{
	/// <summary>
	/// Shows, previews and prints a filled data set (dsFaktura, dsRezervacija): each table that has
	/// rows prints its column names, then one line per row. Once the data is added the window shows
	/// the pages. Where no printer is installed, the preview is this window and printing writes the
	/// pages as PNG files named after the data set into the program's folder. Its Exit button, or Escape, closes it.
	/// </summary>
	public class frmPrintingFakturaReport : System.Windows.Forms.Form
	{
		private PrintDocument m_Document;
		private FlowLayoutPanel m_Pages;
		private ArrayList m_Lines;
		private int m_NextLine;

		public frmPrintingFakturaReport()
		{
			this.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_RecepcijaPecatenje");
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size(880, 700);
			m_Document = new PrintDocument();
			m_Document.BeginPrint += new PrintEventHandler(m_Document_BeginPrint);
			m_Document.PrintPage += new PrintPageEventHandler(m_Document_PrintPage);
			m_Pages = new FlowLayoutPanel();
			m_Pages.Dock = DockStyle.Fill;
			m_Pages.AutoScroll = true;
			m_Pages.BackColor = Color.Gray;
			this.Controls.Add(m_Pages);
			m_Lines = new ArrayList();
			Button close = new Button();
			close.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("STR_IZLEZ");
			close.Dock = DockStyle.Top;
			close.Click += delegate { this.Close(); };
			this.Controls.Add(close);
			this.CancelButton = close;
			// Mono's modal loop leaves a window that was shown before disabled, its Exit button too.
			this.VisibleChanged += delegate { if (this.Visible && this.Modal) this.Enabled = true; };
		}

		public void AddDataSource(DataSet dataSet)
		{
			m_Document.DocumentName = dataSet.DataSetName;
			foreach (DataTable table in dataSet.Tables)
			{
				if (table.Rows.Count == 0)
					continue;
				string[] names = new string[table.Columns.Count];
				for (int i = 0; i < names.Length; i++)
					names[i] = table.Columns[i].ColumnName;
				m_Lines.Add(string.Join(" | ", names));
				foreach (DataRow row in table.Rows)
					m_Lines.Add(string.Join(" | ", Array.ConvertAll(row.ItemArray, Convert.ToString)));
				m_Lines.Add(" ");
			}
			foreach (Image page in RenderPages())
			{
				PictureBox box = new PictureBox();
				box.Image = page;
				box.Size = page.Size;
				m_Pages.Controls.Add(box);
			}
		}

		public void PrintPreview()
		{
			if (PrinterSettings.InstalledPrinters.Count == 0)
			{
				this.ShowDialog();
				return;
			}
			PrintPreviewDialog dialog = new PrintPreviewDialog();
			dialog.Document = m_Document;
			dialog.ShowDialog();
		}

		public void PrintDocument()
		{
			if (PrinterSettings.InstalledPrinters.Count == 0)
			{
				ArrayList pages = RenderPages();
				for (int i = 0; i < pages.Count; i++)
					((Image)pages[i]).Save(System.IO.Path.Combine(Application.StartupPath, m_Document.DocumentName + "_" + (i + 1) + ".png"), System.Drawing.Imaging.ImageFormat.Png);
				return;
			}
			m_Document.Print();
		}

		/// <summary>
		/// Draws the pages (A4 at 100 dots an inch, one-inch margins) through the same PrintPage
		/// handler that the printer uses.
		/// </summary>
		private ArrayList RenderPages()
		{
			ArrayList pages = new ArrayList();
			Rectangle pageBounds = new Rectangle(0, 0, 827, 1169);
			Rectangle marginBounds = new Rectangle(100, 100, 627, 969);
			m_Document_BeginPrint(this, new PrintEventArgs());
			bool more = true;
			while (more)
			{
				Bitmap page = new Bitmap(pageBounds.Width, pageBounds.Height);
				using (Graphics g = Graphics.FromImage(page))
				{
					g.Clear(Color.White);
					PrintPageEventArgs e = new PrintPageEventArgs(g, marginBounds, pageBounds, null);
					m_Document_PrintPage(this, e);
					more = e.HasMorePages;
				}
				pages.Add(page);
			}
			return pages;
		}

		private void m_Document_BeginPrint(object sender, PrintEventArgs e)
		{
			m_NextLine = 0;
		}

		private void m_Document_PrintPage(object sender, PrintPageEventArgs e)
		{
			Font font = new Font("Verdana", 8.25F);
			float y = e.MarginBounds.Top;
			while (m_NextLine < m_Lines.Count)
			{
				string line = (string)m_Lines[m_NextLine];
				SizeF size = e.Graphics.MeasureString(line, font, e.MarginBounds.Width);
				if (y + size.Height > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
					break;
				e.Graphics.DrawString(line, font, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, size.Height));
				y += size.Height;
				m_NextLine++;
			}
			e.HasMorePages = m_NextLine < m_Lines.Count;
			font.Dispose();
		}
	}
}
