/*
 * Interface with no members, mapped to BaseCategoryService in the portal's container.
 */
namespace GALREVAN.BaseCategory.Business;
public interface IBaseCategoryService
{
}
