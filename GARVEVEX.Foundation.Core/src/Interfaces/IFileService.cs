using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    /// <summary>
    /// Public and private paths are separate roots. The subpath overloads create missing folders
    /// unless create is false.
    /// </summary>
    public interface IFileService
    {
        /// <summary>
        /// Creates a zip archive from the given contents
        /// </summary>
        void PackFiles(string archivePath, List<string> folders, string logFilePattern, int maxZipFileSize = 0);

        /// <summary>
        /// Creates a zip archive from the given contents
        /// </summary>
        void PackFiles(string archivePath, List<string> files, int maxZipFileSize = 0, bool includeFolderName = true);

        /// <summary>
        /// Returns the app's mobile storage path. On android, returns an external path
        /// </summary>
        /// <param name="getSDPath"></param>
        /// <returns></returns>
        string GetBaseFolderPath(bool getSDPath);
        string GetPublicPath();
        string GetPublicPath(string subpath, bool create = true);
        string GetPrivatePath();
        string GetPrivatePath(string subpath, bool create = true);
        string GetStoragePath();
        bool FileExists(string filePathName);
        string ReadAllText(string fileName);
        void WriteAllText(string fileName, string content);

        string[] GetDirectoryFiles(string path);
        /// <summary>
        /// The caller owns the returned StreamWriter and must dispose it. When encoding is null,
        /// the choice is left to the implementation.
        /// </summary>
        StreamWriter OpenFileForWriting(string path, Encoding encoding = null);
        void CreateAbsPath(string path);
        void DeleteDirectoryFiles(string dirPath);
        string GetImagePath(string imageFile);
        byte[] ReadFileContent(string filePath);
        /// <summary>
        /// Assets are looked up by name, apart from file paths, so check AssetExists rather than
        /// FileExists.
        /// </summary>
        string ReadAllTextFromAsset(string fileName);
        bool AssetExists(string fileName);
    }
}
