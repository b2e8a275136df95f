/*
 * Resolves Android storage locations for the shared file service. The private documents folder and
 * the external storage root are captured once in the constructor. The public folder is found
 * lazily and cached in _publicPath: GetPublicPath tries the primary external storage root, then
 * the volume roots of the app's external files directories, then a fixed list of mount points, and
 * creates an app-named folder under the first root that exists via BuildPublicPath. The file also
 * picks internal or removable volume roots, looks up MediaStore image URIs and reads bundled
 * assets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Services;
using GARVEVEX.Foundation.Core.UnityExt;
using Environment = Android.OS.Environment;
using File = System.IO.File;
using Stream = System.IO.Stream;

namespace GARVEVEX.Foundation.Core.Droid.Services
{
	public class DroidFileService: FileService
	{
		private readonly string PRIVATE_PATH;
		private readonly string STORAGE_PATH;
		/// <summary>
		/// Fallback roots, tried in order only after the other two stages fail; the first one that
		/// exists and accepts the app folder is used.
		/// </summary>
		private readonly List<string> SECONDARY_MEDIA_PATHS;
		/// <summary>
		/// Stays null until BuildPublicPath succeeds; from then on GetPublicPath returns it without
		/// probing storage again.
		/// </summary>
		private string _publicPath;

		[Preserve]
		public DroidFileService()
		{
			PRIVATE_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
			STORAGE_PATH = Environment.ExternalStorageDirectory.Path;
			SECONDARY_MEDIA_PATHS = new List<string>
			{
				"/sdcard",
				"/extSdCard",
				"/storage/external_SD",
				"/storage/sdcard1",
				"/sdcard/external_sd",
				"/mnt/sdcard",
				"/mnt/sdcard/external_sd",
				"/storage/extSdCard",
				"/storage/sdcard/0/",
				"/mnt/emmc",
				"/data/media"
			};
		}

        /// <summary>
        /// Returns the volume root of the last matching external files directory, or an empty
        /// string when none matches or the lookup throws. With getSDPath it matches removable,
        /// non-emulated volumes; otherwise non-removable, emulated ones. For example
        /// /storage/1234-5678/Android/data/app/files is cut at /Android/data/ to give
        /// /storage/1234-5678.
        /// </summary>
        public override string GetBaseFolderPath(bool getSDPath = false) {
			string defaultSdCardPath = "";
			string androidFolderPath = "/Android/data/";

			try
			{
				Java.IO.File[] externstorages = Application.Context.GetExternalFilesDirs(null);
				foreach (Java.IO.File item in externstorages)
				{
					// removable == SD Card. Emulated == internal storage
					var removable  = Android.OS.Environment.InvokeIsExternalStorageRemovable(item);
					var emulated = Android.OS.Environment.InvokeIsExternalStorageEmulated(item);

					// && binds tighter than ||, so this reads as (SD wanted and removable and not
					// emulated) or (internal wanted and not removable and emulated).
					if (getSDPath && removable && !emulated || !getSDPath && !removable && emulated)
					{
						defaultSdCardPath = item.Path;
					}
				}
			}
			catch (Exception e)
            {
                Logger?.Error("GetBaseFolderPath caused exception: {0}", e);
            }

			int androidFolderIndex = defaultSdCardPath.IndexOf(androidFolderPath);
			return androidFolderIndex >= 0 ? defaultSdCardPath.Remove(androidFolderIndex) : defaultSdCardPath;
		}

		public override string GetPrivatePath()
		{
			return PRIVATE_PATH;
		}

		

		public override string GetStoragePath()
		{
			return STORAGE_PATH;
		}

		/// <summary>
		/// The first root accepted by BuildPublicPath ends the search. If all three stages fail, an
		/// IOException is thrown and nothing is cached, so the next call probes every root again.
		/// </summary>
		public override string GetPublicPath()
		{
			if (_publicPath != null)
			{
				return _publicPath;
			}
			// get the name used for the application folders
			string appName = Resolver.Resolve<IPlatformService>().AppName;
			// check for the default SD area
			if (BuildPublicPath(appName, Android.OS.Environment.ExternalStorageDirectory.Path))
			{
				return _publicPath;
			}
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)//REFERITO A 19 kitkat
			{
				// check alternate storage paths - file.absoluteFile should be something like /storage/emulated/0/Android/data/<app>/files
				Java.IO.File[] externFiles = Application.Context.GetExternalFilesDirs(null);
				foreach (Java.IO.File file in externFiles)
				{
					if(file != null)
					{
						// Keeps only the text before /Android, so
						// /storage/emulated/0/Android/data/app/files gives the volume root
						// /storage/emulated/0.
						string rootPath = file.AbsoluteFile.ToString().Substring(0, file.AbsoluteFile.ToString().IndexOf("/Android"));
						if (Directory.Exists(rootPath))
						{
							if (BuildPublicPath(appName, rootPath))
								return _publicPath;
						}
					}
				}
			}

			if (_publicPath == null)
			{
				// check a bunch of possible SD storage locations 
				foreach (string secondaryMediaPath in SECONDARY_MEDIA_PATHS)
				{
					if (secondaryMediaPath != null && BuildPublicPath(appName, secondaryMediaPath))
						return _publicPath;
				}
			}
			throw new IOException("Could not find root public folder for " + appName);
		}

		public override string GetImagePath(string imageFile)
		{
			string result = null;

			// Android version less than 7.x doesn't like to receive FileUri instead of content/URI when using the camera to store the captured photo
			// So in order to support the file uri we have to obtain the URI as media/URI which basically is as same as content/URI on older
			// versions see: http://developer.android.com/reference/android/provider/MediaStore.MediaColumns.html
			if (Build.VERSION.SdkInt >= BuildVersionCodes.N)//REFERIDO A NOUGAT 7.X <7
			{
				var fileName = imageFile.Replace("file://", string.Empty);
				var cr = Application.Context.ContentResolver;
				var cols = new[] { MediaStore.Images.Media.InterfaceConsts.Id, MediaStore.Files.FileColumns.Data };
				var sel = MediaStore.Images.Media.InterfaceConsts.Data + " = ?";
				var args = new[] { fileName };
				var cur = cr.Query(MediaStore.Images.Media.ExternalContentUri, cols, sel, args, null);
				var idColumn = cur.GetColumnIndex(MediaStore.Images.Media.InterfaceConsts.Id);
				if (cur.MoveToNext())
				{
					var id = cur.GetString(idColumn);
					result = MediaStore.Images.Media.ExternalContentUri + "/" + id;
				}
			}

			return result;
		}

		/// <summary>
		/// Any failure, such as a missing asset, yields null instead of an exception.
		/// </summary>
		public override string ReadAllTextFromAsset(string fileName)
		{
			string result = null;

			try
			{
				using (StreamReader sr = new StreamReader(Application.Context.Assets.Open(fileName)))
				{
					result = sr.ReadToEnd();
				}
				return result;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Tests existence by opening the asset; the reader is disposed at the end of the try
		/// block, and any exception means false.
		/// </summary>
		public override bool AssetExists(string fileName)
		{
			bool result = false;

			try
			{
                using StreamReader sr = new StreamReader(Application.Context.Assets.Open(fileName));
				result = true;
			}
			catch (Exception)
			{
			}
			return result;
		}



		#region Private member methods
		/// <summary>
		/// Creates root/appName only when root exists and caches it. The return value is whether
		/// _publicPath is set, so a failed creation is logged and reported as false while nothing
		/// was cached before.
		/// </summary>
		private bool BuildPublicPath(string appName, string root)
		{
			if (Directory.Exists(root))
			{
				string path = Path.Combine(root, appName);
				try
				{
					Directory.CreateDirectory(path);
					_publicPath = path;
				}
				catch (Exception ex)
				{
					Logger?.Error(ex, "Could not create folder '" + path + "'");
				}
			}
			return _publicPath != null;
		}
		#endregion

		/// <summary>
		/// Resolved on every use rather than stored, so it may be null and is only called through
		/// ?.
		/// </summary>
		private ILoggerService Logger => Resolver.Resolve<ILoggerService>();
	}
}
