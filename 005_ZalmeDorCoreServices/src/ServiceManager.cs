/*
 * Keeps a list of services plus a cache from requested types to services. InitializeServices
 * starts each listed service not yet initialized, and services added afterwards are started inside
 * AddService. GetService answers from the cache, falling back to the first listed service
 * assignable to the type. Unloading clears the cache and unloads every listed service.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZalmeDor.Core.Services
{
    public class ServiceManager : IDisposable
    {
        protected bool m_isInitialize = false;
        protected Hashtable servicesHashtable = new Hashtable();
        protected ArrayList serviceList = new ArrayList();
        protected static ServiceManager m_Services;

        public static ServiceManager Services
        {
            get { return m_Services; }
        }

        public ServiceManager()
        {}

        public virtual void InitializeServices()
        {
            foreach (IService service in serviceList)
            {
                try
                {
                    if (!service.isInitialize) // for addin service
                    {
                        service.InitializeService();
                    }
                }
                catch (Exception e)
                {
                    // A failing service is reported and skipped, so the remaining services are
                    // still initialized.
                    MessageBox.Show(e.Message);
                }
            }
            // Set even when some services failed; from here on AddService initializes each new
            // service immediately.
            m_isInitialize = true;
        }

        public virtual void UnloadAllServices()
        {
            servicesHashtable.Clear();
            foreach (IService service in serviceList)
            {
                service.UnloadService();
            }
        }

        public virtual void AddService(IService service)
        {
            try
            {
                if (isInitialize && !service.isInitialize) // for addin service
                {
                    service.InitializeService();
                }
                // If InitializeService threw above, this line is skipped and the service is never
                // listed.
                serviceList.Add(service);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public IService GetService(Type serviceType)
        {
            IService o = (IService)servicesHashtable[serviceType];
            if (o != null)
            {
                return o;
            }
            foreach (IService service in serviceList)
            {
                // This also matches base types and interfaces, so if two listed services implement
                // the requested interface, the earlier one wins and is cached.
                if (serviceType.IsInstanceOfType(service))
                {
                    servicesHashtable[serviceType] = service;
                    return service;
                }
            }

            return null;
        }

        public bool isInitialize
        {
            get
            {
                return m_isInitialize;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                UnloadAllServices();
            }
            catch
            {
            }
        }

        #endregion
    }
}
