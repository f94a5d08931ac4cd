/*
 * Registers an Android database provider with the Xamarin.Forms dependency service; each call
 * opens a new SQLite connection to the local file db.db3.
 */
using QuareVex.Interfaces;
using SQLite.Net;
using SQLite.Net.Platform.XamarinAndroid;
using System.IO;
using PCLStorage;

[assembly: Xamarin.Forms.Dependency(typeof(QuareVexLib.Droid.AppData))]
namespace QuareVexLib.Droid
{
    class AppData : IDatabase
    {
        public SQLiteConnection GetSqlConnection()
        {
            // Result blocks until PCLStorage has the file; OpenIfExists reuses an existing
            // database instead of replacing it.
            var path = FileSystem.Current.LocalStorage.CreateFileAsync("db.db3", CreationCollisionOption.OpenIfExists).Result.Path;

            var platform = new SQLitePlatformAndroid();

            return new SQLiteConnection(platform, path);
        }
    }
}
