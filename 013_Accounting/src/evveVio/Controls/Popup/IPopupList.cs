namespace evveVio.Controls.Popup
{
    public enum PopupFormStatus
    {
        OK,
        Cancel,
        Dismiss,
        CloseWhitOutSave,
        Delete
    }
    /// <summary>
    /// List shown inside FrmPopupForm. It receives the search text, and AllowClose returning false
    /// keeps the form open on any close that is not Cancel.
    /// </summary>
    public interface IPopupList
    {
        void Filter(string strFilter);

        bool AllowClose();
    }
}
