using System;

namespace evveVio.Controls.Popup
{
    public class PopupFormEventArgs : EventArgs
    {
        PopupFormStatus m_Status;
        Object m_Object;
        /// <summary>
        /// The default status is Cancel with no object attached.
        /// </summary>
        public PopupFormEventArgs()
        {
            m_Status = PopupFormStatus.Cancel;
            m_Object = null;
        }
        /// <summary>
        /// Carries the outcome of a pop-up together with the object it returned, which may be null.
        /// </summary>
        public PopupFormEventArgs(PopupFormStatus status, Object obj)
        {
            m_Status = status;
            m_Object = obj;
        }
        public PopupFormStatus Status
        {
            get { return m_Status; }
        }
        public Object Object
        {
            get { return m_Object; }
        }
    }
}
