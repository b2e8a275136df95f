using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Interfaces;
using Newtonsoft.Json;

namespace GARVEVEX.Foundation.Core.Services
{
	/// <summary>
	/// Defines a service that exposes methods for file I/O, serialization and deserialization.
	/// </summary>
	public abstract class FileService : IFileService
	{
		[Preserve]
		protected FileService()
		{

		}

		/// <summary>
		/// Returns the entire content of the specified text file.
		/// </summary>
		/// <param name="fileName">Absolute path and file name</param>
		/// <returns>Contents of the file</returns>
		public string ReadAllText(string fileName)
		{
			string ret = null;
			using (var sr = new StreamReader(fileName))
			{
				ret = sr.ReadToEnd();
			}

			return ret;
		}

		/// <summary>
		/// Whether file exists.
		/// </summary>
		/// <param name="filePathName">File and path name.</param>
		/// <returns>Whether file exists.</returns>
		public bool FileExists(string filePathName)
		{
			return File.Exists(filePathName);
		}

		/// <summary>
		/// Writes the specified text to a file.
		/// </summary>
		/// <param name="fileName">Absolute path and file name</param>
		/// <param name="content">Text to write</param>
		public void WriteAllText(string fileName, string content)
		{
			string dirPath = Path.GetDirectoryName(fileName);
			CreateAbsPath(dirPath);

			using (var sw = new StreamWriter(fileName))
			{
				sw.Write(content);
			}
		}

		/// <summary>
		/// Gets files from specified path.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>Files from specified path, else empty array.</returns>
		public string[] GetDirectoryFiles(string path)
		{
			return Directory.GetFiles(path);
		}

		/// <summary>
		/// Opens the specified file for writing.
		/// </summary>
		/// <param name="path">Absolute path and file name to open</param>
		/// <param name="encoding">Encoding of file, can be null for default</param>
		/// <returns>New stream writer to the opened file.</returns>
		/// <remarks>The caller of this function must dispose() of the returned StreamWriter.</remarks>
		public StreamWriter OpenFileForWriting(string path, Encoding encoding = null)
		{
			StreamWriter wtr;
			try
			{
				// Append mode creates the file if it is missing and keeps existing content;
				// FileShare.Read lets other readers open it while this writer holds it.
				var fs = File.Open(path, FileMode.Append, FileAccess.Write, FileShare.Read);
				// Defaults to UTF-8 when no encoding is given; the caller owns both the writer and
				// the underlying stream.
				wtr = new StreamWriter(fs, encoding ?? Encoding.UTF8);
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return wtr;
		}

		/// <summary>
		/// Creates the full folder system required in the specified path.
		/// </summary>
		/// <param name="path">The absolute path to create starting in root</param>
		public void CreateAbsPath(string path)
		{
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
		}

		/// <summary>
		/// Deletes all files in the specified directory.
		/// </summary>
		/// <param name="path">The directory path whose files to delete</param>
		public void DeleteDirectoryFiles(string path)
		{
			// A missing directory is not an error here; the method simply does nothing.
			if (!Directory.Exists(path))
				return;

			foreach (string file in GetDirectoryFiles(path))
			{
				try
				{
					// Files that fail to delete are left in place without notice, so afterwards
					// the directory may still hold files.
					File.Delete(file);
				}
				catch
				{
					// Intentionally eat errors (like locked files; just keep going)
				}
			}
		}

		/// <summary>
		/// Get a path to the public app storage folder
		/// </summary>
		/// <returns>Full path or empty string if not able to access app storage</returns>
		public string GetPublicPath(string subpath, bool create = true)
		{
			return GetPath(GetPublicPath(), subpath, create);
		}

		/// <summary>
		/// Get a path to the private app storage folder
		/// </summary>
		/// <returns>Full path or empty string if not able to access app storage</returns>
		public string GetPrivatePath(string subpath, bool create = true)
		{
			return GetPath(GetPrivatePath(), subpath, create);
		}

		/// <summary>
		/// Get the full path and create it if it doesn't exist.
		/// </summary>
		/// <param name="mainPath">The base path.</param>
		/// <param name="subpath">The sub path to append.</param>
		/// <param name="create">Whether to create the combined path.</param>
		/// <returns>The combined path.</returns>
		private string GetPath(string mainPath, string subpath, bool create = true)
		{
			string path = mainPath;
			// With a null or empty subpath the base path comes back as it is, and nothing is
			// created even if create is true.
			if (!string.IsNullOrEmpty(subpath))
			{
				path = Path.Combine(path, subpath);

				if (create)
				{
					CreateAbsPath(path);
				}
			}

			return path;
		}

		/// <summary>
		/// Packs the specified folder files to zip
		/// </summary>
		/// <param name="archivePath">The archive path.</param>
		/// <param name="folders">The folders to search</param>
		/// <param name="logFilePattern">Log file search pattern</param>
		/// <param name="maxZipFileSize">The maximum zip file size.</param>
		public void PackFiles(string archivePath, List<string> folders, string logFilePattern, int maxZipFileSize = 0)
		{
			// A null or empty archive path or folder list writes no archive. A folder that does
			// not exist makes Directory.GetFiles throw out of this method.
			if (!string.IsNullOrEmpty(archivePath) && folders?.Count > 0)
			{
				var files = folders.SelectMany(folder => Directory.GetFiles(folder, logFilePattern, SearchOption.TopDirectoryOnly)).ToList();
				PackFiles(archivePath, files, maxZipFileSize, true);
			}
		}

		/// <summary>
		/// Packs the specified files to zip
		/// </summary>
		/// <param name="archivePath">The archive path.</param>
		/// <param name="files">The files to pack.</param>
		/// <param name="maxZipFileSize">The maximum zip file size.</param>
		/// <param name="includeFolderName">Whether to prefix each entry with its parent folder name.</param>
		public void PackFiles(string archivePath, List<string> files, int maxZipFileSize = 0, bool includeFolderName = true)
		{
			// An empty file list creates no archive at all, so a previous archive at the path
			// stays. A null list throws.
			if (files.Any())
			{
				// FileMode.Create truncates any existing archive at this path before any files are
				// added.
				using (var fs = new FileStream(archivePath, FileMode.Create))
				{
					using (var archive = new ZipArchive(fs, ZipArchiveMode.Create))
					{
						foreach (var file in files)
						{
							try
							{
								// Name of the file's immediate parent folder; for example,
								// "/data/logs/app.txt" gives "logs" and the entry "logs/app.txt".
								var relativeFileName = Path.GetFileName(Path.GetDirectoryName(file));

								// Have to specify ReadWrite here otherwise will throw due to Serilog rolling and trying to update the existing log file
								using (FileStream fileToBeZipped = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
								{
									// Empty files get no entry in the archive.
									if (fileToBeZipped.Length > 0)
									{
										// Setting the root name adds the "XXX/" to the front of the log file entry in the zip
										string entryName = includeFolderName ? Path.Combine(relativeFileName, Path.GetFileName(file)) : Path.GetFileName(file);
										using (Stream s = archive.CreateEntry(entryName).Open())
										{
											fileToBeZipped.CopyTo(s);
										}
									}
								}


								// The size check runs after a file is written, so the archive can
								// end up larger than maxZipFileSize by up to one file's compressed
								// size. Zero or less means no limit.
								if (maxZipFileSize > 0 && fs.Length >= maxZipFileSize)
								{
									return;
								}
							}
							catch
							{
								// Intentionally eat errors (like locked files; just keep going)
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Reads the file contents in the specified file path.
		/// </summary>
		/// <param name="filePath">The full file path and name</param>
		/// <returns>File content as a byte array.</returns>
		public byte[] ReadFileContent(string filePath)
		{
			// Returns null instead of throwing when the file is missing.
			return (File.Exists(filePath)) ? File.ReadAllBytes(filePath) : null;
		}

		/// <summary>
		/// Gets the public application path.
		/// </summary>
		/// <returns>The public application path.</returns>
		public abstract string GetPublicPath();

		/// <summary>
		/// Gets the private application path.
		/// </summary>
		/// <returns>The private application path.</returns>
		public abstract string GetPrivatePath();

		/// <summary>
		/// Gets the external document provider application path.
		/// </summary>
		/// <param name="getSDPath">if set to <c>true</c> [get sd path].</param>
		/// <returns>The external document provider application path.</returns>
		public abstract string GetBaseFolderPath(bool getSDPath);

		/// <summary>
		/// Gets the storage path.
		/// </summary>
		/// <returns>The storage path.</returns>
		public abstract string GetStoragePath();

		/// <summary>
		/// Gets the image path.
		/// </summary>
		/// <param name="imageFile">The image file name.</param>
		/// <returns>The full path of the image file</returns>
		public abstract string GetImagePath(string imageFile);

		/// <summary>
		/// Reads all text from an asset file.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <returns>Contents of the 'asset' file</returns>
		public abstract string ReadAllTextFromAsset(string fileName);

		/// <summary>
		/// Whether the asset file exists or not.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <returns>Whether the asset file exists or not.</returns>
		public abstract bool AssetExists(string fileName);
	}
}
