using System.Windows.Forms;

namespace evveVio.Controls.Popup
{
    /// <summary>
    /// Supplies the keys that FrmPopupForm treats as accept, which closes with OK, and cancel,
    /// which closes with Cancel.
    /// </summary>
    public interface IPopupForm
    {
        Keys AcceptKey
        {
            get;
        }

        Keys CancelKey
        {
            get;
        }
    }
}
