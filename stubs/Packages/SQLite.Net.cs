// Stand-in for SQLite.Net-PCL (not served by any registry): the connection calls the app makes,
// with the mapping attributes honoured, on a real SQLite file through Microsoft.Data.Sqlite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using SQLite.Net.Attributes;
using SQLite.Net.Interop;

namespace SQLite.Net.Interop
{
	/// <summary>The platform's native SQLite; handed in by the platform project.</summary>
	public interface ISQLitePlatform
	{
	}
}

namespace SQLite.Net.Attributes
{
	[AttributeUsage(AttributeTargets.Class)]
	public class TableAttribute : Attribute
	{
		public TableAttribute(string name) { Name = name; }

		public string Name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class ColumnAttribute : Attribute
	{
		public ColumnAttribute(string name) { Name = name; }

		public string Name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class PrimaryKeyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class AutoIncrementAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class MaxLengthAttribute : Attribute
	{
		public MaxLengthAttribute(int length) { Value = length; }

		public int Value { get; private set; }
	}
}

namespace SQLite.Net
{
	public class SQLiteConnection : IDisposable
	{
		private readonly SqliteConnection _connection;

		/// <summary>
		/// The platform argument is ignored here; SQLite.Net opens the file through it, while this
		/// stub opens it with Microsoft.Data.Sqlite.
		/// </summary>
		public SQLiteConnection(ISQLitePlatform platform, string databasePath)
		{
			_connection = new SqliteConnection("Data Source=" + databasePath);
			_connection.Open();
		}

		public int CreateTable<T>()
		{
			var map = TableMapping.Get(typeof(T));
			var columns = map.Columns.Select(c => "\"" + c.Name + "\" " + c.SqlType
				+ (c.IsPrimaryKey ? " primary key" : "") + (c.IsAutoIncrement ? " autoincrement" : ""));
			// A table that already exists is left as it is, whereas SQLite.Net adds the columns
			// that the class has gained since.
			return Execute("create table if not exists \"" + map.TableName + "\" (" + string.Join(", ", columns) + ")");
		}

		public TableQuery<T> Table<T>() where T : new()
		{
			return new TableQuery<T>(this);
		}

		public int Insert(object obj)
		{
			var map = TableMapping.Get(obj.GetType());
			var result = Insert(obj, map, map.Columns.Where(c => !c.IsAutoIncrement).ToArray(), "insert");
			var autoIncrement = map.Columns.FirstOrDefault(c => c.IsAutoIncrement);
			if (autoIncrement != null)
				autoIncrement.SetValue(obj, Query("select last_insert_rowid()", new object[0]).Single()[0]);
			return result;
		}

		public int InsertOrReplace(object obj)
		{
			var map = TableMapping.Get(obj.GetType());
			return Insert(obj, map, map.Columns, "insert or replace");
		}

		public int Delete<T>(object primaryKey)
		{
			var map = TableMapping.Get(typeof(T));
			var key = map.Columns.Single(c => c.IsPrimaryKey);
			return Execute("delete from \"" + map.TableName + "\" where \"" + key.Name + "\" = $p0", primaryKey);
		}

		public void Dispose()
		{
			_connection.Dispose();
		}

		internal IEnumerable<T> ReadAll<T>() where T : new()
		{
			var map = TableMapping.Get(typeof(T));
			var names = map.Columns.Select(c => "\"" + c.Name + "\"");
			foreach (var row in Query("select " + string.Join(", ", names) + " from \"" + map.TableName + "\"", new object[0]))
			{
				var item = new T();
				for (var i = 0; i < map.Columns.Length; i++)
					map.Columns[i].SetValue(item, row[i]);
				yield return item;
			}
		}

		private int Insert(object obj, TableMapping map, TableMapping.Column[] columns, string verb)
		{
			var sql = verb + " into \"" + map.TableName + "\" (" + string.Join(", ", columns.Select(c => "\"" + c.Name + "\""))
				+ ") values (" + string.Join(", ", columns.Select((c, i) => "$p" + i)) + ")";
			return Execute(sql, columns.Select(c => c.GetValue(obj)).ToArray());
		}

		private SqliteCommand Command(string sql, object[] args)
		{
			var command = _connection.CreateCommand();
			command.CommandText = sql;
			for (var i = 0; i < args.Length; i++)
				command.Parameters.AddWithValue("$p" + i, args[i] ?? DBNull.Value);
			return command;
		}

		private int Execute(string sql, params object[] args)
		{
			using (var command = Command(sql, args))
				return command.ExecuteNonQuery();
		}

		private List<object[]> Query(string sql, object[] args)
		{
			var rows = new List<object[]>();
			using (var command = Command(sql, args))
			using (var reader = command.ExecuteReader())
				while (reader.Read())
				{
					var row = new object[reader.FieldCount];
					reader.GetValues(row);
					rows.Add(row);
				}
			return rows;
		}
	}

	/// <summary>The rows of one table; LINQ operators run over what it reads.</summary>
	public class TableQuery<T> : IEnumerable<T> where T : new()
	{
		private readonly SQLiteConnection _connection;

		internal TableQuery(SQLiteConnection connection)
		{
			_connection = connection;
		}

		/// <summary>
		/// Each enumeration selects every row of the table into a list, so Where, OrderBy and the
		/// like run in memory; SQLite.Net's TableQuery turns them into SQL.
		/// </summary>
		public IEnumerator<T> GetEnumerator() => _connection.ReadAll<T>().ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	internal class TableMapping
	{
		private static readonly Dictionary<Type, TableMapping> Mappings = new Dictionary<Type, TableMapping>();

		public string TableName;
		public Column[] Columns;

		public static TableMapping Get(Type type)
		{
			lock (Mappings)
			{
				if (!Mappings.TryGetValue(type, out var map))
				{
					map = new TableMapping
					{
						TableName = type.GetCustomAttribute<TableAttribute>()?.Name ?? type.Name,
						Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
							.Where(p => p.CanRead && p.CanWrite).Select(p => new Column(p)).ToArray()
					};
					Mappings[type] = map;
				}
				return map;
			}
		}

		internal class Column
		{
			private readonly PropertyInfo _property;

			public Column(PropertyInfo property)
			{
				_property = property;
				Name = property.GetCustomAttribute<ColumnAttribute>()?.Name ?? property.Name;
				IsPrimaryKey = property.GetCustomAttribute<PrimaryKeyAttribute>() != null;
				IsAutoIncrement = property.GetCustomAttribute<AutoIncrementAttribute>() != null;
				var maxLength = property.GetCustomAttribute<MaxLengthAttribute>();
				var type = property.PropertyType;
				// Any other type, double and byte[] included, is declared integer here, whereas
				// SQLite.Net uses float for floating-point types and blob for byte arrays.
				SqlType = type == typeof(string) ? "varchar" + (maxLength != null ? "(" + maxLength.Value + ")" : "")
					: type == typeof(DateTime) ? "bigint"
					: "integer";
			}

			public string Name { get; }

			public string SqlType { get; }

			public bool IsPrimaryKey { get; }

			public bool IsAutoIncrement { get; }

			/// <summary>DateTime is stored as ticks, as the original library does by default.</summary>
			public object GetValue(object obj)
			{
				var value = _property.GetValue(obj);
				return value is DateTime time ? time.Ticks : value;
			}

			public void SetValue(object obj, object value)
			{
				var type = _property.PropertyType;
				_property.SetValue(obj, value == null || value is DBNull ? null
					: type == typeof(DateTime) ? new DateTime(Convert.ToInt64(value))
					: Convert.ChangeType(value, type));
			}
		}
	}
}
