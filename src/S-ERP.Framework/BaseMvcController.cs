using Microsoft.AspNetCore.Mvc;

namespace GALREVAN.Framework.MvcModules.Controllers;
public abstract class BaseMvcController : Controller
{
    protected readonly TenantSettings _tenantSettings;
    protected BaseMvcController(TenantSettings tenantSettings)
    {
        _tenantSettings = tenantSettings;
    }
}
