/*
 * Interface with no members, mapped to FileService in the portal's container.
 */
namespace GALREVAN.FileManagementService.Business;
public interface IFileService
{
}
