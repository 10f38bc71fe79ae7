using System.Windows.Forms;

namespace evveVio.Controls.Popup
{
    /// <summary>
    /// Pop-up form that supplies its own keys: Enter accepts and closes with OK, Escape cancels.
    /// Derived forms only add their list with AddPopupList.
    /// </summary>
    public class CBasePopupForm : FrmPopupForm, IPopupForm
    {
        public CBasePopupForm()
        {
            m_IPopupForm = this;
        }

        public Keys AcceptKey
        {
            get { return Keys.Enter; }
        }

        public Keys CancelKey
        {
            get { return Keys.Escape; }
        }
    }
}
