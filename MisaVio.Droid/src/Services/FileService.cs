/*
 * Maps file names to full paths: ordinary files go in the Personal folder, and databases go where
 * Android places them through the application context.
 */
using System;
using Android.App;
using MisaVio.Services;

namespace MisaVio.Droid.Services
{
    class FileService : IFileService
    {
        public string GetLocalFilePath(string fileName)
        {
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            return System.IO.Path.Combine(path, fileName);
        }

        public string GetLocalDatabasePath(string database)
        {
            return Application.Context.GetDatabasePath(database).ToString();
        }
    }
}
