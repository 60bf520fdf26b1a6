/*
 * Abstract MVC controller base that takes a TenantSettings in its constructor and holds it
 * privately.
 */
using Microsoft.AspNetCore.Mvc;

namespace GALREVAN.Framework.MvcModules.Controllers;
public abstract class BaseMvcController : Controller
{
    private readonly TenantSettings _tenantSettings;
    protected BaseMvcController(TenantSettings tenantSettings)
    {
        _tenantSettings = tenantSettings;
    }
}
