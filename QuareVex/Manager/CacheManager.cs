/*
 * Builds the local-storage paths for the cached address book, departments and clients, and waits
 * for those files to appear. The department and client files are per user, kept in subfolders and
 * named by the signed-in user's Id. InitCacheFolderAsync creates those subfolders. The wait
 * methods poll the path every 250 ms. RunCacheInBackgroundAsync starts the client save, then the
 * department save, using the signed-in user's details.
 */
using QuareVex.Main;
using PCLStorage;
using System;
using System.Threading.Tasks;

namespace QuareVex.Manager
{
    public static class CacheManager
    {
        public static string AddressBookCachePath
        {
            get
            {
                return "AddressBook.json";
            }
        }

        /// <summary>
        /// Reads Main.Authentication.User on every access, so a user must be signed in; for user Id
        /// 42 this yields "Departments/42.json".
        /// </summary>
        public static string DepartmentCachePath
        {
            get
            {
                return String.Format("Departments/{0}.json", Main.Authentication.User.Id);
            }
        }

        public static string ClientCachePath
        {
            get
            {
                return String.Format("Clients/{0}.json", Main.Authentication.User.Id);
            }
        }

        /// <summary>
        /// OpenIfExists makes repeated calls succeed without touching folders that already exist.
        /// </summary>
        public static async Task InitCacheFolderAsync()
        {
            await FileSystem.Current.LocalStorage.CreateFolderAsync("Departments", CreationCollisionOption.OpenIfExists);
            await FileSystem.Current.LocalStorage.CreateFolderAsync("Clients", CreationCollisionOption.OpenIfExists);
        }

        /// <summary>
        /// Has no timeout: it returns only once the file exists.
        /// </summary>
        public static async Task WaitForAddessBookCacheAsync()
        {
            while (await FileSystem.Current.LocalStorage.CheckExistsAsync(AddressBookCachePath) != PCLStorage.ExistenceCheckResult.FileExists)
                await Task.Delay(250);
        }

        /// <summary>
        /// Checks once and returns at once, unlike WaitForDepartmentCacheAsync, which keeps
        /// polling.
        /// </summary>
        public static async Task<bool> CheckDepartmentCacheReadyAsync()
        {
            return await FileSystem.Current.LocalStorage.CheckExistsAsync(DepartmentCachePath) == PCLStorage.ExistenceCheckResult.FileExists;
        }

        public static async Task WaitForDepartmentCacheAsync()
        {
            while (await FileSystem.Current.LocalStorage.CheckExistsAsync(DepartmentCachePath) != PCLStorage.ExistenceCheckResult.FileExists)
                await Task.Delay(250);
        }

        public static async Task WaitForClientCacheAsync()
        {
            while (await FileSystem.Current.LocalStorage.CheckExistsAsync(ClientCachePath) != PCLStorage.ExistenceCheckResult.FileExists)
                await Task.Delay(250);
        }

        /// <summary>
        /// Being async void, callers cannot await it; the department save starts only after the
        /// client save finishes.
        /// </summary>
        public static async void RunCacheInBackgroundAsync()
        {
            await ClientManager.SaveClientToCacheAsync(Main.Authentication.User.MobileCode, Main.Authentication.User.Id, Main.Authentication.User.CompanyId);
            await DepartmentManager.SaveDepartmentToCacheAsync(Main.Authentication.User.MobileCode, Main.Authentication.User.CompanyId);
        }
    }
}
