/*
 * Menu command that opens the invoice form. The constructor loads the icon from an embedded
 * resource. ID returns the same key passed to the assembly-level license attribute above. Execude
 * creates a new frmPrijavaFaktura and calls frmFakturaShow with a null CPrijava.
 */
using System;
using System.Drawing;

using evveVio.Base;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr13p03", "1.0.0", 1, true)]


namespace evmeTor
{

	/// <summary>
	/// Menu command that opens the invoice form.
	/// </summary>
	public class oXRecepcijaPrijavaFaktura : IMenuCommand
	{
		#region Fields 

	 
		private Image	m_Icon = null;

		/// <summary>
		/// Starts empty; the getter returns whatever a host last assigned.
		/// </summary>
		private string text = string.Empty;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public oXRecepcijaPrijavaFaktura()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evmeTor.recepcija naplata.ico");
		}

		#endregion Constructors

		#region Properties

		public string ID
		{
			get { return "pr13p03"; }
		}

		public string STR_ID
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		#endregion Properties

		#region Methods

		public void Execude()
		{
			CPrijava remArg = null;
			frmPrijavaFaktura frmOsn = new frmPrijavaFaktura();
			frmOsn.frmFakturaShow(remArg );
		}

		#endregion Methods

		#region Helpers

			#region IForClassExecudable Members

		public Image Icon
		{
			get
			{
				return m_Icon;
			}

		}

			#endregion

			#region IMenuCommand Members

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

			#endregion

		#endregion Helpers
	}
}
