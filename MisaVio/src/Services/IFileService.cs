/*
 * Declares how file and database names map to local paths.
 */
namespace MisaVio.Services
{
    public interface IFileService
    {
        string GetLocalFilePath(string fileName);
        string GetLocalDatabasePath(string database);
    }
}
