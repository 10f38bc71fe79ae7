/*
 * Base implementation of the service lifecycle: InitializeService raises the Initialize event and
 * then sets the initialized flag, while UnloadService raises Unload and then clears it; subclasses
 * can override either step or the event raisers.
 */
using System;

namespace ZalmeDor.Core.Services
{
    public class AbstractService : IService
    {
        protected bool m_isInitialize = false;

        public virtual void InitializeService()
        {
            OnInitialize(EventArgs.Empty);
            // The flag is set only after the handlers return, so a handler that throws leaves
            // isInitialize false.
            m_isInitialize = true;
        }

        public virtual void UnloadService()
        {
            OnUnload(EventArgs.Empty);
            m_isInitialize = false;
        }

        public bool isInitialize
        {
            get
            {
                return m_isInitialize;
            }
        }

        #region Events
        public event EventHandler Initialize;

        public event EventHandler Unload;
        #endregion

        #region IDisposable Members

        public virtual void Dispose()
        {
        }

        #endregion

        #region Methods

        protected virtual void OnInitialize(EventArgs e)
        {
            if (Initialize != null)
                Initialize(this, e);
        }

        protected virtual void OnUnload(EventArgs e)
        {
            if (Unload != null)
                Unload(this, e);
        }
        #endregion
    }
}
