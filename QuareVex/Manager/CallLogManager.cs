/*
 * Stores, lists and deletes call-log rows through AppDb.GetConnection, which hands each operation
 * a SQLiteConnection. Loading returns all rows newest first, and the async variant runs the same
 * query on the thread pool.
 */
using QuareVex.Entities;
using QuareVex.Main;
using SQLite.Net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuareVex.Manager
{
    public static class CallLogManager
    {
        public static void DeleteCallLog(int id)
        {
            AppDb.GetConnection((SQLiteConnection db) =>
            {
                // Deletes the row whose primary key equals id.
                db.Delete<CallLog>(id);
            });
        }

        public static List<CallLog> LoadCallLog()
        {
            // Assigned inside the callback; the empty list is returned unless the query replaces
            // it.
            List<CallLog> result = new List<CallLog>();
            AppDb.GetConnection(db =>
            {
                // Sorting by CallTime descending puts the most recent call first.
                result = db.Table<CallLog>().OrderByDescending(p => p.CallTime).ToList();
            });
            return result;
        }

        public static Task<List<CallLog>> LoadCallLogAsync()
        {
            return Task.Run(() => LoadCallLog());
        }

        public static void SaveCallLog(long calledId, string name, string mobileNumber, bool isColleague)
        {
            var callLog = new CallLog
            {
                CalledId = calledId,
                Name = name,
                MobilePhone = mobileNumber,
                IsColleage = isColleague,
                CallTime = DateTime.Now
            };

            AppDb.GetConnection((SQLiteConnection db) =>
            {
                db.Insert(callLog);
            });
        }
    }
}
