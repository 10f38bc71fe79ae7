/*
 * Registers six services with oXServices.Services, in this order: language manager, language
 * service, SQL connection, menu, document number and configuration functions. Each call constructs
 * a new instance. Callers reach these services afterwards by interface type through the service
 * manager.
 */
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

            oXServices.Services.AddService(new LanguageManager());
            oXServices.Services.AddService(new LanguageService());
            oXServices.Services.AddService(new SQLConnectionService.SQLConnectionService());
            oXServices.Services.AddService(new MenuService.MenuService());
            oXServices.Services.AddService(new DokumentNumberService());
            oXServices.Services.AddService(new ConfigFunctionService());
        }
        public OXServices()
        {

        }

    }
}
