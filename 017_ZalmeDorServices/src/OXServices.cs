using System.Data.SqlClient;
using System.Windows.Forms;

using ZalmeDor.Core;
using ZalmeDor.Core.Services;
using ZalmeDor.IServices;
using ZalmeDor.Services.Lang;
using ZalmeDor.Services.MenuService;
using ZalmeDor.Services.SQLConnectionService;
using ZalmeDor.Services.DokumentNumber;
using evveVio.Base;
using ZalmeDor.Services.ConfigFunctions;

namespace ZalmeDor.Services
{
    public class OXServices
    {
        public static void Initialize()
        {

            // Services are registered in this order. MenuService is added before
            // ConfigFunctionService, which it looks up only when building a MenuStrip.
            ZalmeDor.Core.Services.ServiceManager.Services.AddService(new LanguageManager());
            ZalmeDor.Core.Services.ServiceManager.Services.AddService(new LanguageService());
            ZalmeDor.Core.Services.ServiceManager.Services.AddService(new SQLConnectionService.SQLConnectionService());
            ZalmeDor.Core.Services.ServiceManager.Services.AddService(new MenuService.MenuService());
            ZalmeDor.Core.Services.ServiceManager.Services.AddService(new DokumentNumberService());
            ZalmeDor.Core.Services.ServiceManager.Services.AddService(new ConfigFunctionService());
        }
        public OXServices()
        {

        }

    }
}
