/*
 * Popup form whose single list is a new CKomitentiList, added when the form is constructed.
 */
using System.Windows.Forms;

using evveVio.Base;
using evveVio.Controls.Popup;

namespace evveVio.Komintenti
{
	/// <summary>
	/// A Sample PopupForm
	/// </summary>
	public class CKomitentiPopup : CBasePopupForm
	{
		public CKomitentiPopup()
		{
			AddPopupList( new CKomitentiList() );
		}
	}
}
