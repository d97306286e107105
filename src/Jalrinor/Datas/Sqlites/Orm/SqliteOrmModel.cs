using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using Jalrinor.Datas.Sqlites.Orm.Attributes;
using Jalrinor.Datas.Sqlites.YxSqlite;

namespace Jalrinor.Datas.Sqlites.Orm
{
	/// <summary>
	/// Maps classes to SQLite tables: the table is named after the class, the columns are its
	/// public instance fields (inherited ones too) of type string, int, long, float, double or
	/// bool, and the key is the field marked [Column(IsPrimaryKey = true)]. Rows come back in
	/// stored order. One lock serialises every call, so worker threads may share a model; values
	/// always travel as parameters.
	/// </summary>
	public abstract class SqliteOrmModel
	{
		private static readonly Dictionary<Type, FieldInfo[]> sColumns = new Dictionary<Type, FieldInfo[]>();

		private readonly object dbLock = new object();

		private SqliteConnection connection;

		protected SqliteOrmModel()
		{
			Init();
		}

		protected abstract string GetDbName();

		protected abstract Generator NewGenerator();

		/// <summary>
		/// Creates the generator's missing tables with their seed rows. When the version table's
		/// seed differs from the stored rows, the data is newer: stored rows get the seed's Upgrade
		/// columns, new seed rows are added, and the version rows are written last.
		/// </summary>
		protected virtual void Init()
		{
			Generator generator = NewGenerator();
			List<Generator.GenerateInfo> infos = generator.GetGenerateInfos();
			Generator.GenerateInfo version = infos.FirstOrDefault((info) => info.type == generator.GetVersionType());
			lock (dbLock) {
				bool upgrade = version != null && !IsStored(version);
				Execute("BEGIN", null, null);
				try {
					foreach (Generator.GenerateInfo info in infos) {
						if (!IsTableExist(info.type)) {
							CreateTable(info.type);
							foreach (object row in info.rows) {
								Insert(row);
							}
						} else if (upgrade && info != version) {
							Upgrade(info);
						}
					}
					if (upgrade) {
						foreach (object row in version.rows) {
							InsertOrUpdate(version.type, row);
						}
					}
					Execute("COMMIT", null, null);
				} catch {
					Execute("ROLLBACK", null, null);
					throw;
				}
			}
		}

		public bool IsTableExist<T>()
		{
			return IsTableExist(typeof(T));
		}

		public void CreateTable<T>()
		{
			CreateTable(typeof(T));
		}

		/// <summary>
		/// A fresh list of fresh objects, in stored (insertion) order.
		/// </summary>
		public List<T> SelectAll<T>()
		{
			return Select(typeof(T)).Cast<T>().ToList();
		}

		/// <summary>
		/// Throws when a row with the same key is stored already.
		/// </summary>
		public void Insert(object obj)
		{
			Insert(obj.GetType(), obj, "INSERT");
		}

		public void InsertOrUpdate(object obj)
		{
			InsertOrUpdate(obj.GetType(), obj);
		}

		/// <summary>
		/// Writes obj to T's table, whatever obj's static type (a Boxer may be saved as a Player).
		/// </summary>
		public void InsertOrUpdate<T>(object obj)
		{
			InsertOrUpdate(typeof(T), obj);
		}

		/// <summary>
		/// The table is the one of obj's runtime type; a row that is not stored is left unwritten.
		/// </summary>
		public void Update<T>(T obj)
		{
			Type type = obj.GetType();
			Update(type, obj, Columns(type).Where((f) => !IsKey(f)));
		}

		public void CloseConnection()
		{
			lock (dbLock) {
				if (connection != null) {
					connection.Close();
					connection.Dispose();
					connection = null;
				}
			}
		}

		private bool IsTableExist(Type type)
		{
			lock (dbLock) {
				using (SqliteCommand command = Command("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @name")) {
					command.Parameters.AddWithValue("@name", type.Name);
					return Convert.ToInt64(command.ExecuteScalar()) > 0;
				}
			}
		}

		private void CreateTable(Type type)
		{
			string columns = string.Join(", ", Columns(type).Select((f) => Quote(f.Name) + " " + SqlType(f.FieldType) + (IsKey(f) ? " PRIMARY KEY" : "")).ToArray());
			Execute("CREATE TABLE IF NOT EXISTS " + Quote(type.Name) + " (" + columns + ")", null, null);
		}

		private List<object> Select(Type type)
		{
			FieldInfo[] fields = Columns(type);
			List<object> rows = new List<object>();
			lock (dbLock) {
				string names = string.Join(", ", fields.Select((f) => Quote(f.Name)).ToArray());
				using (SqliteCommand command = Command("SELECT " + names + " FROM " + Quote(type.Name) + " ORDER BY rowid"))
				using (SqliteDataReader reader = command.ExecuteReader()) {
					while (reader.Read()) {
						object row = Activator.CreateInstance(type);
						for (int i = 0; i < fields.Length; i++) {
							if (!reader.IsDBNull(i)) {
								fields[i].SetValue(row, Convert.ChangeType(reader.GetValue(i), fields[i].FieldType, CultureInfo.InvariantCulture));
							}
						}
						rows.Add(row);
					}
				}
			}
			return rows;
		}

		private void Insert(Type type, object obj, string verb)
		{
			FieldInfo[] fields = Columns(type);
			string names = string.Join(", ", fields.Select((f) => Quote(f.Name)).ToArray());
			string values = string.Join(", ", fields.Select((f) => "@" + f.Name).ToArray());
			Execute(verb + " INTO " + Quote(type.Name) + " (" + names + ") VALUES (" + values + ")", type, obj);
		}

		private int Update(Type type, object obj, IEnumerable<FieldInfo> fields)
		{
			FieldInfo key = Columns(type).First(IsKey);
			string sets = string.Join(", ", fields.Select((f) => Quote(f.Name) + " = @" + f.Name).ToArray());
			if (sets.Length == 0) {
				return 0;
			}
			return Execute("UPDATE " + Quote(type.Name) + " SET " + sets + " WHERE " + Quote(key.Name) + " = @" + key.Name, type, obj);
		}

		private void InsertOrUpdate(Type type, object obj)
		{
			lock (dbLock) {
				if (Update(type, obj, Columns(type).Where((f) => !IsKey(f))) == 0) {
					Insert(type, obj, "INSERT");
				}
			}
		}

		/// <summary>
		/// Adds the seed rows not stored yet and rewrites only the Upgrade columns of the others.
		/// </summary>
		private void Upgrade(Generator.GenerateInfo info)
		{
			foreach (object row in info.rows) {
				Insert(info.type, row, "INSERT OR IGNORE");
				Update(info.type, row, Columns(info.type).Where(IsUpgrade));
			}
		}

		private bool IsStored(Generator.GenerateInfo info)
		{
			if (!IsTableExist(info.type)) {
				return false;
			}
			return Signature(info.type, Select(info.type)) == Signature(info.type, info.rows);
		}

		private static string Signature(Type type, IEnumerable rows)
		{
			FieldInfo[] fields = Columns(type);
			IEnumerable<string> lines = rows.Cast<object>().Select((row) => string.Join("\t", fields.Select((f) => Convert.ToString(f.GetValue(row), CultureInfo.InvariantCulture)).ToArray()));
			return string.Join("\n", lines.OrderBy((line) => line, StringComparer.Ordinal).ToArray());
		}

		private int Execute(string sql, Type type, object obj)
		{
			lock (dbLock) {
				using (SqliteCommand command = Command(sql)) {
					if (obj != null) {
						foreach (FieldInfo field in Columns(type)) {
							command.Parameters.AddWithValue("@" + field.Name, Value(field.GetValue(obj)));
						}
					}
					return command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Opens the connection first, or again after CloseConnection.
		/// </summary>
		private SqliteCommand Command(string sql)
		{
			if (connection == null) {
				connection = new SqliteConnection(YxSqliteHelper.GetConnectionString(GetDbName()));
			}
			if (connection.State != ConnectionState.Open) {
				connection.Open();
			}
			SqliteCommand command = connection.CreateCommand();
			command.CommandText = sql;
			return command;
		}

		private static object Value(object value)
		{
			if (value == null) {
				return DBNull.Value;
			}
			if (value is bool) {
				return (bool)value ? 1 : 0;
			}
			return value;
		}

		private static FieldInfo[] Columns(Type type)
		{
			lock (sColumns) {
				FieldInfo[] fields;
				if (!sColumns.TryGetValue(type, out fields)) {
					fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where((f) => SqlType(f.FieldType) != null).ToArray();
					sColumns[type] = fields;
				}
				return fields;
			}
		}

		private static string SqlType(Type type)
		{
			if (type == typeof(string)) {
				return "TEXT";
			}
			if (type == typeof(int) || type == typeof(long) || type == typeof(bool)) {
				return "INTEGER";
			}
			if (type == typeof(float) || type == typeof(double)) {
				return "REAL";
			}
			return null;
		}

		private static bool IsKey(FieldInfo field)
		{
			return field.GetCustomAttributes(typeof(ColumnAttribute), true).Cast<ColumnAttribute>().Any((c) => c.IsPrimaryKey);
		}

		private static bool IsUpgrade(FieldInfo field)
		{
			return field.GetCustomAttributes(typeof(ColumnAttribute), true).Cast<ColumnAttribute>().Any((c) => c.Upgrade);
		}

		private static string Quote(string name)
		{
			return "\"" + name + "\"";
		}
	}
}
