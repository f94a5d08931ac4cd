using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PCLStorage;
using QuareVex.Ulti;

namespace QuareVex.Logging
{
    /// <summary>
    /// Error log: one text file a day in the ErrorLog folder of the local storage.
    /// </summary>
    public static class ErrorLog
    {
        private const string FolderName = "ErrorLog";

        private static readonly AsyncLock WriteLock = new AsyncLock();

        public static Task WriteErrorLogAsync(Exception exception)
        {
            return WriteErrorLogAsync(exception.ToString());
        }

        public static Task WriteErrorLogAsync(string message)
        {
            return AppendAsync(FolderName, message);
        }

        public static Task<IList<IFile>> GetLogListAsync()
        {
            return GetLogListAsync(FolderName);
        }

        /// <summary>
        /// Reads any log file by its full path.
        /// </summary>
        public static async Task<string> ReadErrorLogAsync(string path)
        {
            var file = await FileSystem.Current.GetFileFromPathAsync(path);
            return file == null ? string.Empty : await file.ReadAllTextAsync();
        }

        internal static async Task<IList<IFile>> GetLogListAsync(string folderName)
        {
            var folder = await FileSystem.Current.LocalStorage.CreateFolderAsync(folderName, CreationCollisionOption.OpenIfExists);
            return await folder.GetFilesAsync();
        }

        /// <summary>
        /// Adds a time-stamped entry to today's file of the folder; writes wait for each other.
        /// </summary>
        internal static async Task AppendAsync(string folderName, string message)
        {
            using (await WriteLock.LockAsync())
            {
                var folder = await FileSystem.Current.LocalStorage.CreateFolderAsync(folderName, CreationCollisionOption.OpenIfExists);
                var file = await folder.CreateFileAsync(DateTime.Now.ToString("yyyy-MM-dd") + ".log", CreationCollisionOption.OpenIfExists);
                var text = await file.ReadAllTextAsync();
                await file.WriteAllTextAsync(text + string.Format("[{0:yyyy-MM-dd HH:mm:ss}] {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
        }
    }
}
