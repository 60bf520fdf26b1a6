/*
 * Settings type with no members, registered as one shared singleton instance.
 */
namespace GALREVAN.Framework.MvcModules;
public class TenantSettings
{
}
