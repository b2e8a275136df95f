// Stand-in for Android.Database.Sqlite: SQLiteOpenHelper and SQLiteDatabase handed on to
// Microsoft.Data.Sqlite, on a real database file under the host data folder.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Microsoft.Data.Sqlite;

namespace Android.Database.Sqlite
{
    public class SQLiteException : SQLException
    {
        public SQLiteException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class SQLiteDatabase : Java.Lang.Object
    {
        public interface ICursorFactory
        {
        }

        private readonly SqliteConnection connection;

        internal SQLiteDatabase(string path)
        {
            connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ToString());
            connection.Open();
        }

        public int Version
        {
            get => Run(() => Convert.ToInt32(Command("PRAGMA user_version", null).ExecuteScalar()));
            set => ExecSQL("PRAGMA user_version = " + value);
        }

        private SqliteCommand Command(string sql, IEnumerable<object> args)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            int i = 0;
            foreach (object arg in args ?? Enumerable.Empty<object>())
                command.Parameters.AddWithValue("$p" + i++, arg ?? DBNull.Value);
            return command;
        }

        /// <summary>
        /// Turns each '?' of a where clause into a numbered parameter.
        /// </summary>
        private static string Numbered(string clause, int first)
        {
            var parts = clause.Split('?');
            return string.Concat(parts.Select((p, i) => i == 0 ? p : "$p" + (first + i - 1) + p));
        }

        private T Run<T>(Func<T> statement)
        {
            try
            {
                // One connection serves every thread of the app, one statement at a time.
                lock (connection)
                    return statement();
            }
            catch (SqliteException e)
            {
                throw new SQLiteException(e.Message, e);
            }
        }

        public void ExecSQL(string sql)
        {
            Run(() => Command(sql, null).ExecuteNonQuery());
        }

        /// <summary>
        /// nullColumnHack is ignored in this stub. When values is empty, Android inserts a row with
        /// NULL in that column. Here the statement names no columns, fails, and Insert returns -1.
        /// </summary>
        public long Insert(string table, string nullColumnHack, ContentValues values)
        {
            var keys = values.Values.Keys.ToList();
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", keys) + ") VALUES (" + string.Join(", ", keys.Select((k, i) => "$p" + i)) + ")";
            try
            {
                return Run(() =>
                {
                    Command(sql, keys.Select(k => values.Values[k])).ExecuteNonQuery();
                    return Convert.ToInt64(Command("SELECT last_insert_rowid()", null).ExecuteScalar());
                });
            }
            catch (SQLiteException)
            {
                // As on Android, Insert reports a failure by returning -1.
                return -1;
            }
        }

        public int Update(string table, ContentValues values, string whereClause, string[] whereArgs)
        {
            var keys = values.Values.Keys.ToList();
            string sql = "UPDATE " + table + " SET " + string.Join(", ", keys.Select((k, i) => k + " = $p" + i));
            if (!string.IsNullOrEmpty(whereClause))
                sql += " WHERE " + Numbered(whereClause, keys.Count);
            return Run(() => Command(sql, keys.Select(k => values.Values[k]).Concat(whereArgs ?? new string[0])).ExecuteNonQuery());
        }

        public int Delete(string table, string whereClause, string[] whereArgs)
        {
            string sql = "DELETE FROM " + table;
            if (!string.IsNullOrEmpty(whereClause))
                sql += " WHERE " + Numbered(whereClause, 0);
            return Run(() => Command(sql, whereArgs).ExecuteNonQuery());
        }

        public ICursor Query(string table, string[] columns, string selection, string[] selectionArgs, string groupBy, string having, string orderBy)
        {
            string sql = "SELECT " + (columns == null ? "*" : string.Join(", ", columns)) + " FROM " + table;
            if (!string.IsNullOrEmpty(selection))
                sql += " WHERE " + Numbered(selection, 0);
            if (!string.IsNullOrEmpty(groupBy))
                sql += " GROUP BY " + groupBy;
            // Android throws IllegalArgumentException when having is given without groupBy; this
            // stub appends it to the statement either way.
            if (!string.IsNullOrEmpty(having))
                sql += " HAVING " + having;
            if (!string.IsNullOrEmpty(orderBy))
                sql += " ORDER BY " + orderBy;
            return Run(() =>
            {
                using (var reader = Command(sql, selectionArgs).ExecuteReader())
                {
                    var names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
                    return (ICursor)new RowCursor(names, rows);
                }
            });
        }

        internal void BeginTransaction() => ExecSQL("BEGIN");

        internal void EndTransaction(bool successful) => ExecSQL(successful ? "COMMIT" : "ROLLBACK");
    }

    /// <summary>
    /// Opens the named database under the context's database folder on first use and runs
    /// OnCreate or OnUpgrade, as Android does, by the version kept in the file.
    /// </summary>
    public abstract class SQLiteOpenHelper : Java.Lang.Object
    {
        private readonly Context context;
        private readonly string name;
        private readonly int version;
        private SQLiteDatabase database;

        protected SQLiteOpenHelper(Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
        {
            this.context = context;
            this.name = name;
            this.version = version;
        }

        public abstract void OnCreate(SQLiteDatabase db);

        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);

        public SQLiteDatabase WritableDatabase => GetDatabase();

        public SQLiteDatabase ReadableDatabase => GetDatabase();

        private SQLiteDatabase GetDatabase()
        {
            lock (this)
            {
                if (database == null)
                {
                    var db = new SQLiteDatabase(context.GetDatabasePath(name).AbsolutePath);
                    int current = db.Version;
                    if (current != version)
                    {
                        db.BeginTransaction();
                        bool done = false;
                        try
                        {
                            // When the file's version is above the helper's, Android calls
                            // onDowngrade, which throws by default; this stub calls OnUpgrade for
                            // every nonzero version that differs, lower or higher.
                            if (current == 0)
                                OnCreate(db);
                            else
                                OnUpgrade(db, current, version);
                            db.Version = version;
                            done = true;
                        }
                        finally
                        {
                            db.EndTransaction(done);
                        }
                    }
                    database = db;
                }
                return database;
            }
        }
    }
}
