/*
 * Declares a service class with no members, registered per request scope.
 */
namespace GALREVAN.FileManagementService.Business;
public class FileService : IFileService
{
}
