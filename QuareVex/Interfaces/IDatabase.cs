/*
 * Contract that supplies a SQLite.Net connection; the implementation decides how the connection is
 * opened.
 */
using SQLite.Net;

namespace QuareVex.Interfaces
{
    public interface IDatabase
    {
        SQLiteConnection GetSqlConnection();
    }
}
