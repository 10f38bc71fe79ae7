using ZalmeDor.Core.Services;

namespace ZalmeDor.Services
{
    /// <summary>
    /// Inherits the ServiceManager class in the ZalmeDor Core Services to implement the OX Services.
    /// </summary>
    public class oXServices : ServiceManager
    {
        /// <summary>
        /// Creates the service manager
        /// </summary>
        private oXServices() : base()
        {
        }

        /// <summary>
        /// Creates the singleton service manager and calls the InitializeServices method.
        /// </summary>
        public static oXServices Services
        {
            get
            {
                // The null check and creation are not locked, so two threads arriving together
                // could each create and initialize a manager.
                if (m_Services == null)
                {
                    //Create the services
                    m_Services = new oXServices();

                    //Initialize the services
                    m_Services.InitializeServices();
                }

                // The cast is needed because m_Services is declared in the base class, not as
                // oXServices.
                return (oXServices)m_Services;
            }
        }
    }
}
