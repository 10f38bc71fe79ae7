using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.Core.Services;
using evveVio.Base;
using ZalmeDor.IServices;

namespace ZalmeDor.Services.Lang.Config
{
	/// <summary>
	/// Summary description for ucLanguageList.
	/// </summary>
	public class ucLanguageList : System.Windows.Forms.ListBox
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private event EventHandler m_event = null;
		public event EventHandler SelectedLanguageChanged
		{
			add
			{
				m_event += value;
			}

			remove
			{
				m_event -= value;
			}
		}

		public ucLanguageList()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			this.Dock = DockStyle.Fill;
			Initialize();
		}

		/// <summary>
		/// Clean up any resources being used.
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
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(233)), ((System.Byte)(247)));
			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ItemHeight = 38;
		}
		#endregion

		/// <summary>
		/// Initialize the component
		/// </summary>
		private void Initialize()
		{
			// The services are queried only from the constructor, so the list shows the languages
			// known at construction and is not refilled later.
			ILanguageManager langManager = (ILanguageManager)oXServices.Services.GetService( typeof( ILanguageManager ) );
			ILanguageService langManage = (ILanguageService)oXServices.Services.GetService( typeof( ILanguageService ) );
			foreach( Language l in langManager.Languages )
			{
				LanguageListItem lli = new LanguageListItem( l, this );
				this.Items.Add( lli );
				if( l == langManage.Language )
				{
					// Selecting here raises OnSelectedIndexChanged during construction, before any
					// handler can subscribe, so SelectedLanguageChanged listeners never hear of
					// the preselection.
					this.SelectedItem = lli;
				}
			}
		}

        /// <summary>
        /// Perform the custom item drawing
        /// </summary>
        /// <param name="e">Information for the drawing operation</param>
        protected override void OnDrawItem( DrawItemEventArgs e )
        {
			base.OnDrawItem (e);
            // Index is -1 when there is no item to draw, as with an empty list.
            if (e.Index >= 0)
			{
                LanguageListItem item = Items[e.Index] as LanguageListItem;
                if (item != null)
					item.DrawItem(e);
			}
		}
		#region Properties
		/// <summary>
		/// Get the selected language
		/// </summary>
		public Language SelectedLanguage
		{
			get
			{   
				if (this.SelectedIndex >= 0)
				{   
					LanguageListItem item = Items[this.SelectedIndex] as LanguageListItem;
					if(item != null)
						return item.Language;
				}
				// Null when nothing is selected or the selected entry is not a LanguageListItem.
				return null;
			}
		}

		#endregion

		/// <summary>
		/// Raise the SelectedIndexChanged and SelectedLanguageChanged events
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSelectedIndexChanged( EventArgs e )
		{
			base.OnSelectedIndexChanged( e );
			if( this.m_event != null )
				this.m_event( this, e );
			// Repaints the whole list so the previously and newly selected entries are both
			// redrawn.
			this.Invalidate();
			this.Refresh();
		}
	}
}
