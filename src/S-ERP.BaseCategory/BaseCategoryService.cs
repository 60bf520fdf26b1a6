/*
 * Declares a service class with no members, registered per request scope.
 */
namespace GALREVAN.BaseCategory.Business;
public class BaseCategoryService : IBaseCategoryService
{
}
