using System;
using QuareVex.Entities;
using QuareVex.Interfaces;
using SQLite.Net;
using Xamarin.Forms;

namespace QuareVex.Main
{
    /// <summary>
    /// The local database: each use gets its own connection from the platform, one at a time.
    /// </summary>
    public static class AppDb
    {
        private static readonly object Lock = new object();

        public static void InitTable()
        {
            GetConnection(db =>
            {
                db.CreateTable<User>();
                db.CreateTable<CallLog>();
            });
        }

        public static void GetConnection(Action<SQLiteConnection> action)
        {
            lock (Lock)
            {
                using (var db = DependencyService.Get<IDatabase>().GetSqlConnection())
                {
                    action(db);
                }
            }
        }
    }
}
