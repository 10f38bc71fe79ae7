/*
 * Holds the one service manager for licensing. The first access to Services creates it and
 * registers each license service, then initializes them if they are not yet initialized. Callers
 * elsewhere fetch services through this property, so no separate setup is needed.
 * UnloadAllServices unloads every registered service and empties the list.
 */
using ZalmeDor.Core.Services;

namespace ZalmeDor.License
{
    public class LicenseServices : ServiceManager
    {
        private static LicenseServices m_Services;

        private LicenseServices()
            : base()
        {

            AddService(new DigitalSignature.DSService());
            AddService(new WMI.WMIService());
            AddService(new Encryption.EncryptService());
            AddService(new LicenseFilesService());
            AddService(new AssemblyService());
            AddService(new SoftwareLicense.SoftwareLicenseService());
            AddService(new LicenseGUIService.LicenseGUIService());
            AddService(new ZalmeDor.LicenseChekerService());
        }

        public static LicenseServices Services
        {
            get
            {
                if (m_Services == null)
                {
                    m_Services = new LicenseServices();
                }
                // Initialization is lazy: the first access after construction calls
                // InitializeServices.
                if (!m_Services.isInitialize)
                {
                    m_Services.InitializeServices();
                }
                return m_Services;
            }
        }

        public override void UnloadAllServices()
        {
            foreach (IService serv in serviceList)
            {
                serv.UnloadService();
            }
            serviceList.Clear();
        }
    }
}
