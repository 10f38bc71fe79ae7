/*
 * A narrow menu-and-toolbar window docked at the top-right of the primary screen. The constructor
 * reads the work year and version from Database.xml next to the executable. Load then builds the
 * title, adds an exit item and a help menu, fits the width to the top-level captions, and reads
 * the saved toolbar selection from MenuItems.xml. BildAddRemoveItems turns each command from the
 * menu service into a checkable entry under the shared context menu and puts a button on the
 * toolbar for each saved ID. mi_Click toggles those buttons and rewrites the file, while the
 * toolbar's add and remove events and Resize keep the height at one of two fixed values.
 */
namespace MenuCommandApp
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Diagnostics;

	using Accounting.Izvoz;

	using static ZalmeDor.IServices.MultiLang;
	using ZalmeDor.IServices;
	using static ZalmeDor.LicenseManager;
	using ZalmeDor.Core.Services;
	using evveVio.IzlezniFakturi;	
	using evveVio.Base.Help;
	using evveVio.Base;
	using ZalmeDor.Services;
	

	public class FrmMainStrip : System.Windows.Forms.Form
	{				
		/// <summary>
		/// Set only by the two-argument constructor; Load reads it to choose between the demo title
		/// and the version title.
		/// </summary>
		private bool m_isDemo;
		/// <summary>
		/// IDs of the commands whose buttons are on the toolbar, as persisted in MenuItems.xml;
		/// after ReadSelectedMenuItems it is never null, and it is empty when the file could not be
		/// read.
		/// </summary>
		private ArrayList m_SelectedMenuItems;
		/// <summary>
		/// Height the form is pinned to: 60 while the toolbar is empty, 105 once it holds at least
		/// one button.
		/// </summary>
		private int m_MinHeight;
		/// <summary>
		/// Summed caption width computed in Load; Resize never lets the width fall below it.
		/// </summary>
		private int m_MinWidth;

		/// <summary>
		/// Orders commands by their string ID, so x and y must both be IMenuCommand; any other
		/// object becomes null through the as-casts and the ID access throws.
		/// </summary>
		internal class IMenuComparer:System.Collections.IComparer
		{			

			public IMenuComparer()
			{
			}
			public int Compare(Object x, Object y) 
			{
				IMenuCommand m_IMenuCommand1= x as IMenuCommand;
				IMenuCommand m_IMenuCommand2= y as IMenuCommand;
				return m_IMenuCommand1.ID.CompareTo(m_IMenuCommand2.ID);
			}
		}

		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MenuStrip m_MenuStrip;
		private System.Windows.Forms.ToolStrip m_ToolStrip;
		/// <summary>
		/// Filled by GetXMLData; it stays empty when the file is missing or unreadable, and empty
		/// suppresses the work-year suffix in the title.
		/// </summary>
		private string m_workYear = string.Empty;
		private string m_appVersion = string.Empty;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		/// <summary>
		/// The only entry of the context menu, which both strips share; BildAddRemoveItems fills
		/// its dropdown with one checkable item per listed command.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem menuAddRemove;


		public FrmMainStrip()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Screen screen = Screen.PrimaryScreen;
			// Provisional size and position only; Load replaces both once the menu captions have
			// been measured.
			this.Size = new System.Drawing.Size(180, 55 + this.m_ToolStrip.Height + 25);
			this.Location = new System.Drawing.Point(screen.Bounds.Width - 179, 0);
			this.Load+=new EventHandler(this.frmMain_Load);
			// Runs before Load, so m_workYear and m_appVersion are ready when the title is built.
			GetXMLData();
		}

		public FrmMainStrip(bool isDemo, string language) : this()
		{
			// The chained default constructor has already read the XML data; the flag takes effect
			// only when Load builds the title.
			this.m_isDemo=isDemo;
		}
		/// <summary>
		/// The order here matters: the exit and help items must exist before the widths are
		/// measured, the saved IDs must be read before BildAddRemoveItems checks against them, and
		/// Resize is hooked last so the setup sizes are not clamped along the way.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{		
			//
			// check if the started program is demo version
			//
			if (m_isDemo == true)
			{
			
				// With a work year W, the title becomes the original title, then the demo text,
				// then " - ", the year label and W.
				this.Text = this.Text.Trim() + " " + Lang.GetString("DEMO_version");

				if (this.m_workYear != "")
					this.Text = this.Text.Trim() + " - " + Lang.GetString("delovnaGodina") + " " + m_workYear;
			}
			else
			{
				if ( m_appVersion != null )
					this.Text = this.Text.Trim() + " (" + ZalmeDor.IServices.MultiLang.Lang.GetString("version") + ": " + m_appVersion + ")";
			
				if (this.m_workYear != "")
					this.Text = this.Text.Trim() + " - " + Lang.GetString("delovnaGodina") + " " + m_workYear;
			}
			//
			// Izlez
			//
			ToolStripMenuItem ToolStripMenuItemIzlez = new ToolStripMenuItem(Lang.GetString("STR_IZLEZ"));
			ToolStripMenuItemIzlez.Click+= new System.EventHandler(this.miExit_Click);
			this.Load+=new EventHandler(this.frmMain_Load);
			// The exit item goes after a separator at the bottom of the first top-level menu, so
			// it is added only if some other code has already put a menu into the strip.
			if (this.m_MenuStrip.Items.Count > 0)
			{
				(this.m_MenuStrip.Items[0] as ToolStripMenuItem).DropDownItems.Add("-");
				(this.m_MenuStrip.Items[0] as ToolStripMenuItem).DropDownItems.Add(ToolStripMenuItemIzlez);

			}
			//
			// Help menu
			//
			AddHelpMeni();

			m_MenuStrip.Refresh();
			Graphics g=m_MenuStrip.CreateGraphics();
			int fw=0;

			// The minimum width is the sum of each top-level caption measured one point larger,
			// plus 11 px each, or the width the strip lays the item out in where that is wider (Mono
			// pads captions more). Captions of 40 and 55 px give 117, and the form becomes 122. Every
			// top-level item must be a ToolStripMenuItem or the cast throws.
			foreach(ToolStripMenuItem ti in m_MenuStrip.Items)
			{
				ti.Font=m_MenuStrip.Font;
				Font fi=new Font(m_MenuStrip.Font.FontFamily,m_MenuStrip.Font.Size+1);
				fw+=System.Math.Max((int)g.MeasureString(ti.Text,fi).Width+11, ti.Width);
			}

			this.Size = new Size(fw+5, 60);
			this.m_MinWidth = fw;
			this.m_MinHeight = 60;
			this.MinimumSize = new System.Drawing.Size(this.m_MinWidth, this.m_MinHeight);
			Screen screen = Screen.PrimaryScreen;
			// Positioned from the final width, so the right edge meets the right edge of the
			// screen at the top.
			this.Location = new System.Drawing.Point(screen.Bounds.Width-this.Size.Width, 0);
			this.Invalidate();
			this.Height = 60;
			this.Refresh();
			// Must come before BildAddRemoveItems, which checks each command ID against the loaded
			// list.
			ReadSelectedMenuItems();
			BildAddRemoveItems();	

			this.Resize +=new EventHandler(FrmMainStrip_Resize);
			// Called once directly so that any height growth from buttons added in
			// BildAddRemoveItems is settled to m_MinHeight.
			FrmMainStrip_Resize(this, EventArgs.Empty);
		}

		/// <summary>
		/// Height is always forced to m_MinHeight, while width is only clamped from below; with a
		/// minimum of 117 by 60, dragging to 300 by 200 ends at 300 by 60.
		/// </summary>
		private void FrmMainStrip_Resize(object sender, EventArgs e)
		{
			if (this.Width != this.m_MinWidth || this.Height != this.m_MinHeight)
				this.Size = new Size(System.Math.Max(this.m_MinWidth, this.Width), this.m_MinHeight);
		}

		private void miExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Exposes the strip so other code can add top-level menus; Load measures and decorates
		/// only what is in it at that time.
		/// </summary>
		public MenuStrip MainMenu
		{
			get{return m_MenuStrip;}
		}

		/// <summary>
		/// Builds the help menu as the last top-level item, with groups split by "-" entries, which
		/// the strip turns into separators.
		/// </summary>
		private void AddHelpMeni()
		{
			ToolStripMenuItem ToolStripMenuItemHelp = new ToolStripMenuItem(Lang.GetString("STR_POMOS")); 
			ToolStripMenuItem ToolStripMenuItemItem1 = new ToolStripMenuItem(Lang.GetString("STR_01"));			
			ToolStripMenuItemItem1.Click+= new System.EventHandler(this.miLicense_Click);
			ToolStripMenuItem ToolStripMenuItemItem2 = new ToolStripMenuItem(Lang.GetString("STR_02")); 
			ToolStripMenuItemItem2.Click+= new System.EventHandler(this.miAbout_Click);
			ToolStripMenuItem ToolStripMenuItemItem3 = new ToolStripMenuItem(Lang.GetString("STR_03"));
			ToolStripMenuItemItem3.Click+= new System.EventHandler(this.miUpdate_Click);
			ToolStripMenuItem ToolStripMenuItemItem5 = new ToolStripMenuItem(Lang.GetString("STR_05"));
			ToolStripMenuItemItem5.Click+= new System.EventHandler(this.miConfig_Click);
			ToolStripMenuItem ToolStripMenuItemItem6 = new ToolStripMenuItem(Lang.GetString("STR_06")); 
			ToolStripMenuItemItem6.Click+= new System.EventHandler(this.miConfigServer_Click);
			ToolStripMenuItem ToolStripMenuItemItem7 = new ToolStripMenuItem(Lang.GetString("STR_07")); 
			ToolStripMenuItemItem7.Click+= new System.EventHandler(this.miInvoiceConfig_Click);
			ToolStripMenuItem ToolStripMenuItemItem74 = new ToolStripMenuItem(Lang.GetString("STR_08")); 
			ToolStripMenuItemItem74.Click+= new System.EventHandler(this.miIzleznaFakturaConfig_Click);
			ToolStripMenuItem ToolStripMenuItemItem9 = new ToolStripMenuItem(Lang.GetString("STR_10")); 
			ToolStripMenuItemItem9.Click+= new System.EventHandler(this.miUpatstvo_Click);
			ToolStripMenuItem ToolStripMenuItemItem11 = new ToolStripMenuItem(Lang.GetString("STR_12")); 
			ToolStripMenuItemItem11.Click+= new System.EventHandler(this.miKomentari_Click);
			ToolStripMenuItem ToolStripMenuItemItem13 = new ToolStripMenuItem(Lang.GetString("STR_14")); 
			ToolStripMenuItemItem13.Click+= new System.EventHandler(this.miKalkulator_Click);

			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem1);
			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem2);
			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem3);
			ToolStripMenuItemHelp.DropDownItems.Add("-");
			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem5);
			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem6);
			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem7);
			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem74);//Izleznf
			ToolStripMenuItemHelp.DropDownItems.Add("-");
			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem9);
			ToolStripMenuItemHelp.DropDownItems.Add("-");
			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem11); //EMail
			ToolStripMenuItemHelp.DropDownItems.Add("-");
			ToolStripMenuItemHelp.DropDownItems.Add(ToolStripMenuItemItem13); // Kalkulator
			
			this.m_MenuStrip.Items.Add(ToolStripMenuItemHelp);
			this.Refresh();
		}

		/// <summary>
		/// Starts the calculator by name through the system path lookup; any failure is swallowed
		/// with no message.
		/// </summary>
		private void miKalkulator_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process Kalkulator = new Process();
				Kalkulator.StartInfo.FileName = "calc";
				Kalkulator.Start();
			}
			catch{}
		}

		private void miKomentari_Click(object sender, System.EventArgs e)
		{
			ZalmeDor.SendMail.EMail.SendMail();
		}

		/// <summary>
		/// Any exception while opening the form is reported as the no-connection warning.
		/// </summary>
		private void miConfig_Click(object sender, System.EventArgs e)
		{			
			try
			{
				evveVio.frmConfig frmConfigForm = new evveVio.frmConfig();
				frmConfigForm.frmConfigShow();			
			}
			catch(Exception)
			{
				MessageBox.Show(Lang.GetString("noConnection"),Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}		

		private void miUpdate_Click(object sender, System.EventArgs e)
		{
			frmUpdate frmUpdateAbout = new frmUpdate();
			frmUpdateAbout.Show();
		}

		/// <summary>
		/// The language code comes from the language service's display name, "EN" when there is no
		/// service, and "ML" maps to "MK"; the PDF path is built under the base directory, and
		/// Start is not guarded, so a missing file raises an exception.
		/// </summary>
		private void miUpatstvo_Click(object sender, System.EventArgs e)
		{
			ILanguageService languageService = (ILanguageService)((ServiceManager)oXServices.Services).GetService(typeof(ILanguageService)); 
			string language = "EN";
			if(languageService != null)
			{
				language = languageService.Language.DisplayName;
				if(language == "ML")
					language = "MK";
			}

			Process Manual = new Process();
			string startupPath = AppDomain.CurrentDomain.BaseDirectory;
			Manual.StartInfo.FileName = startupPath + @"\Manual\oXRecepcija_" + language.Trim()+ ".pdf";
			Manual.Start();
		}

		private void miConfigServer_Click(object sender, System.EventArgs e)
		{			
			frmFindSqlServer frmShow= new frmFindSqlServer();
			frmShow.ShowDialog();
		}

		/// <summary>
		/// As with the other configuration forms, any failure is shown as the no-connection
		/// warning.
		/// </summary>
		private void miInvoiceConfig_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmIzborFakturaJazik frm = new frmIzborFakturaJazik();
				frm.ShowDialog();
			}				
			catch(Exception)
			{
				MessageBox.Show(Lang.GetString("noConnection"),Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void miIzleznaFakturaConfig_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmIzborDomasnaFakturaJazik frm = new frmIzborDomasnaFakturaJazik();
				frm.ShowDialog();
			}				
			catch
			{
				MessageBox.Show(Lang.GetString("noConnection"),Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			frmZalmeDorAbout frmZalmeDorAboutForm = new frmZalmeDorAbout();
			frmZalmeDorAboutForm.Show();
		}

		private void miLicense_Click(object sender, EventArgs e)
		{
			LicenseCheker.ShowLicenseManager();
		}



		#region Obrabotka na Selektorite
		
		/// <summary>
		/// Any failure, whether a missing file or bad XML, leaves an empty list; the finally block
		/// closes the reader when deserialization threw before the explicit Close.
		/// </summary>
		private void ReadSelectedMenuItems()
		{
			ArrayList selectedMenuItems = null;
			TextReader reader = null;
			try
			{
				string fileName = Application.StartupPath + "\\MenuItems.xml";
				reader = new StreamReader(fileName); 
				XmlSerializer serializer = new XmlSerializer(typeof(ArrayList));
				selectedMenuItems = (ArrayList)serializer.Deserialize(reader);
				reader.Close();
				reader = null;
			}
			catch(Exception)
			{
			}
			finally
			{
				if(reader != null)
					reader.Close();
				reader = null;
				if(selectedMenuItems == null)
					selectedMenuItems = new ArrayList();
				m_SelectedMenuItems = selectedMenuItems;
			}
		}

		/// <summary>
		/// Rewrites the whole file from the current list; errors are ignored, so a failed write
		/// keeps the selection in memory only until the program ends.
		/// </summary>
		private void SaveSelectedMenuItems()
		{
			TextWriter writer = null;
			try
			{
				string fileName = Application.StartupPath + "\\MenuItems.xml";
				writer = new StreamWriter(fileName);
				XmlSerializer serializer = new XmlSerializer(typeof(ArrayList));
				serializer.Serialize(writer, m_SelectedMenuItems);
				writer.Close();
				writer = null;
			}
			catch(Exception)
			{
			}
			finally
			{
				if(writer != null)
					writer.Close();
				writer = null;
			}
		}

		#endregion

		/// <summary>
		/// Only the WorkYear and ApplicationVersion children of a top-level Connection element are
		/// read, each from its first child's trimmed text; on any exception both fields keep their
		/// earlier values.
		/// </summary>
		public void GetXMLData()
		{
			string pathToConfig = Application.StartupPath + @"\Database.xml";
			string WorkYear = "";
			string ApplicationVersion = "";
			try
			{
				// Create an empty XML document
				XmlDocument doc = new XmlDocument();
				// No external DTDs or entities are fetched while loading.
				doc.XmlResolver = null;

				// Load the XML file into the document
				doc.Load(pathToConfig);
				foreach(XmlNode node in doc.ChildNodes)
				{
					if(node.Name == "Connection")
					{
						foreach(XmlNode childNode in node.ChildNodes)
						{
							// Skips empty elements such as a self-closing WorkYear, leaving that
							// value empty.
							if(childNode.FirstChild == null)
								continue;
							switch(childNode.Name)
							{
								case "WorkYear":
									WorkYear = childNode.FirstChild.InnerText.Trim();
									break;
								case "ApplicationVersion":
									ApplicationVersion = childNode.FirstChild.InnerText.Trim();
									break;
							}
						}
					}
				}
				// Assigned only after the whole document has been parsed without error.
				this.m_workYear = WorkYear;
				this.m_appVersion = ApplicationVersion;
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Adds a button for every command in table order, with no regard for the saved selection
		/// or the currency filter.
		/// </summary>
		private void BildToolStrip()
		{
			IMenuService menuService = (IMenuService)((ServiceManager)oXServices.Services).GetService(typeof(IMenuService));
			
			foreach(IMenuCommand iMenuCommand in menuService.MenuCommandsTable.Values)
			{
				MenuCommandButton mcb = new MenuCommandButton(iMenuCommand);
				this.m_ToolStrip.Items.Add(mcb);
			}
		}

		/// <summary>
		/// Commands are sorted by ID, so both the dropdown and the initial buttons follow ID order
		/// rather than the order in which they were saved.
		/// </summary>
		private void BildAddRemoveItems()
		{
			IMenuService menuService = (IMenuService)((ServiceManager)oXServices.Services).GetService(typeof(IMenuService));
			IMenuCommand[] menuCommands = new IMenuCommand[menuService.MenuCommandsTable.Values.Count];
			menuService.MenuCommandsTable.Values.CopyTo(menuCommands, 0);

			ArrayList menuCommandsList = new ArrayList(menuCommands);
			menuCommandsList.Sort(new IMenuComparer());

			IConfigFunction iConfigFunction = (IConfigFunction)((ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction));
			// The configuration service is required; without it the build throws before any item
			// is created.
			if(iConfigFunction == null)
				throw new Exception("iConfigFunctions");

			IConfigObject iConfigObject = null;
			// Looked up once, before the loop: if it exists, commands are listed only when its
			// value equals "ДЕН", and then all of them are; any other value lists none.
			iConfigObject = iConfigFunction.GetConfig("DOMASNA_VALUTA");
			foreach(IMenuCommand iMenuCommand in menuCommandsList)
			{
				System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem(iMenuCommand.Text, iMenuCommand.Icon);
				menuItem.Click += new EventHandler(mi_Click);	
				menuItem.Tag = iMenuCommand;
						
				if(iConfigObject != null)
				{
					if(iConfigObject.Vrednost == "ДЕН") // default valuta
					{
						this.menuAddRemove.DropDownItems.Add(menuItem);
						// Each button added here raises ItemAdded, so the first one grows the
						// form.
						if (this.m_SelectedMenuItems.Contains(iMenuCommand.ID))
						{
							menuItem.Checked = true;
							MenuCommandButton mcb = new MenuCommandButton(iMenuCommand);
							this.m_ToolStrip.Items.Add(mcb);
						}							
					}			
				}
				else
				{
					// Without that setting, every command is listed except pr09p01 and the IDs
					// beginning with pr10.
					if((iMenuCommand.ID != "pr09p01") && (iMenuCommand.ID.Substring(0,4) != "pr10"))
					{											
						this.menuAddRemove.DropDownItems.Add(menuItem);
						if (this.m_SelectedMenuItems.Contains(iMenuCommand.ID))
						{
							menuItem.Checked = true;
							MenuCommandButton mcb = new MenuCommandButton(iMenuCommand);
							this.m_ToolStrip.Items.Add(mcb);
						}

					}
				}
			}
		}

		/// <summary>
		/// The item's Checked state decides the direction; unchecking finds the button that holds
		/// the same command object, and drops the ID only if such a button was found.
		/// </summary>
		private void mi_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			IMenuCommand iMenuCommand = menuItem.Tag as IMenuCommand;

			if (!menuItem.Checked)
			{
				MenuCommandButton mcb = new MenuCommandButton(iMenuCommand);
				this.m_ToolStrip.Items.Add(mcb);
				menuItem.Checked = true;
                // The new button goes to the end of the toolbar, but on the next start the buttons
                // are rebuilt in ID order.
                this.m_SelectedMenuItems.Add(iMenuCommand.ID);
			}
			else
			{
				menuItem.Checked = false;
				MenuCommandButton item = null;
				foreach(MenuCommandButton tmp in m_ToolStrip.Items)
				{
					if(tmp.iMenuCommand == iMenuCommand)
					{
						item = tmp;
						break;
					}
				}
				if(item != null)
				{
					this.m_ToolStrip.Items.Remove(item);
					this.m_SelectedMenuItems.Remove(iMenuCommand.ID);
				}
			}
			// Saved on every toggle, so the file always mirrors the last click.
			SaveSelectedMenuItems();			
		}

		/// <summary>
		/// Only the change from empty to one button counts: the minimum becomes 105 and the height
		/// grows by 45, the height of one button; later additions change nothing.
		/// </summary>
		private void m_ToolStrip_ItemAdded(object sender, ToolStripItemEventArgs e)
		{
			if (this.m_ToolStrip.Items.Count == 1)
			{
				this.m_MinHeight = 105;
				this.MinimumSize = new System.Drawing.Size(this.m_MinWidth, this.m_MinHeight);
				this.Height += 45;
			}
		}

		/// <summary>
		/// Mirrors ItemAdded: removing the last button restores the 60 px minimum and takes the 45
		/// px back.
		/// </summary>
		private void m_ToolStrip_ItemRemoved(object sender, ToolStripItemEventArgs e)
		{
			if (this.m_ToolStrip.Items.Count == 0)
			{
				this.m_MinHeight = 60;
				this.MinimumSize = new System.Drawing.Size(this.m_MinWidth, this.m_MinHeight);
				this.Height -= 45;
			}
		}

		#region Dispose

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
		#endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainStrip));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.m_MenuStrip = new System.Windows.Forms.MenuStrip();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuAddRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStrip = new System.Windows.Forms.ToolStrip();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "users.ico");
			this.imageList1.Images.SetKeyName(1, "9_ico_4.ico");
			this.imageList1.Images.SetKeyName(2, "50_ico_3.ico");
			// 
			// m_MenuStrip
			// 
			this.m_MenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			this.m_MenuStrip.ContextMenuStrip = this.contextMenuStrip1;
			this.m_MenuStrip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.m_MenuStrip.Location = new System.Drawing.Point(0, 0);
			this.m_MenuStrip.Name = "m_MenuStrip";
			this.m_MenuStrip.Padding = new System.Windows.Forms.Padding(0);
			this.m_MenuStrip.Size = new System.Drawing.Size(445, 24);
			this.m_MenuStrip.TabIndex = 0;
			this.m_MenuStrip.Text = "menuStrip1";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddRemove});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(197, 26);
			// 
			// menuAddRemove
			// 
			this.menuAddRemove.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.menuAddRemove.Name = "menuAddRemove";
			this.menuAddRemove.Size = new System.Drawing.Size(196, 22);
			this.menuAddRemove.Text = "Add/Remove Items";
			// 
			// m_ToolStrip
			// 
			this.m_ToolStrip.AllowItemReorder = true;
			this.m_ToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			this.m_ToolStrip.ContextMenuStrip = this.contextMenuStrip1;
			this.m_ToolStrip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.m_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_ToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_ToolStrip.Location = new System.Drawing.Point(0, 24);
			this.m_ToolStrip.Name = "m_ToolStrip";
			this.m_ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.m_ToolStrip.Size = new System.Drawing.Size(445, 25);
			this.m_ToolStrip.TabIndex = 1;
			this.m_ToolStrip.Text = "toolStrip1";
			this.m_ToolStrip.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.m_ToolStrip_ItemAdded);
			this.m_ToolStrip.ItemRemoved += new System.Windows.Forms.ToolStripItemEventHandler(this.m_ToolStrip_ItemRemoved);
			// 
			// FrmMainStrip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(445, 25);
			this.Controls.Add(this.m_ToolStrip);
			this.Controls.Add(this.m_MenuStrip);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.m_MenuStrip;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMainStrip";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "oXRecepcija";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
