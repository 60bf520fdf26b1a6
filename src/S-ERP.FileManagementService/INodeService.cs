/*
 * Interface with no members, mapped to NodeService in the portal's container.
 */
namespace GALREVAN.FileManagementService.Business;
public interface INodeService
{
}
