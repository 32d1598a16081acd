// Stand-in for the Android platform: android.database.sqlite, a real SQLite file in the app's
// databases/ folder, through the sqlite-net-pcl package's connection and statements. Values are
// bound as parameters; a query's rows are read into its cursor at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using SQLite;
using StandIn;

namespace Android.Database.Sqlite
{
    public class SQLiteDatabase : Java.Lang.Object
    {
        static readonly IntPtr Transient = new IntPtr(-1);
        readonly SQLiteConnection connection;

        internal SQLiteDatabase(string path)
        {
            connection = new SQLiteConnection(path);
        }

        internal int Version
        {
            get { return connection.ExecuteScalar<int>("PRAGMA user_version"); }
            set { connection.Execute("PRAGMA user_version = " + value); }
        }

        public void ExecSQL(string sql)
        {
            connection.Execute(sql);
        }

        public ICursor RawQuery(string sql, string[] selectionArgs)
        {
            var statement = Prepare(sql, selectionArgs);
            try
            {
                var columns = Enumerable.Range(0, SQLite3.ColumnCount(statement)).Select(i => SQLite3.ColumnName16(statement, i)).ToList();
                var rows = new List<object[]>();
                while (SQLite3.Step(statement) == SQLite3.Result.Row)
                    rows.Add(Enumerable.Range(0, columns.Count).Select(i => Column(statement, i)).ToArray());
                return new RowsCursor(columns, rows);
            }
            finally
            {
                SQLite3.Finalize(statement);
            }
        }

        public ICursor Query(string table, string[] columns, string selection, string[] selectionArgs, string groupBy, string having, string orderBy)
        {
            var sql = "SELECT " + (columns == null ? "*" : string.Join(", ", columns)) + " FROM " + table
                + (string.IsNullOrEmpty(selection) ? "" : " WHERE " + selection)
                + (string.IsNullOrEmpty(groupBy) ? "" : " GROUP BY " + groupBy)
                + (string.IsNullOrEmpty(having) ? "" : " HAVING " + having)
                + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy);
            return RawQuery(sql, selectionArgs);
        }

        /// <summary>The new row's id, or -1 when it could not be inserted.</summary>
        public long Insert(string table, string nullColumnHack, ContentValues values)
        {
            var keys = values.Values.Keys.ToList();
            try
            {
                connection.Execute("INSERT INTO " + table + " (" + string.Join(", ", keys) + ") VALUES (" + string.Join(", ", keys.Select(k => "?")) + ")",
                    keys.Select(k => values.Values[k]).ToArray());
            }
            catch (SQLiteException)
            {
                return -1;
            }
            return SQLite3.LastInsertRowid(connection.Handle);
        }

        public int Update(string table, ContentValues values, string whereClause, string[] whereArgs)
        {
            var keys = values.Values.Keys.ToList();
            var args = keys.Select(k => values.Values[k]).Concat(whereArgs ?? new string[0]).ToArray();
            return connection.Execute("UPDATE " + table + " SET " + string.Join(", ", keys.Select(k => k + " = ?"))
                + (string.IsNullOrEmpty(whereClause) ? "" : " WHERE " + whereClause), args);
        }

        public int Delete(string table, string whereClause, string[] whereArgs)
        {
            return connection.Execute("DELETE FROM " + table + (string.IsNullOrEmpty(whereClause) ? "" : " WHERE " + whereClause), (whereArgs ?? new string[0]).Cast<object>().ToArray());
        }

        public void Close()
        {
            connection.Close();
        }

        SQLitePCL.sqlite3_stmt Prepare(string sql, string[] args)
        {
            var statement = SQLite3.Prepare2(connection.Handle, sql);
            for (var i = 0; args != null && i < args.Length; i++)
                SQLite3.BindText(statement, i + 1, args[i], -1, Transient);
            return statement;
        }

        static object Column(SQLitePCL.sqlite3_stmt statement, int index)
        {
            switch (SQLite3.ColumnType(statement, index))
            {
                case SQLite3.ColType.Integer: return SQLite3.ColumnInt64(statement, index);
                case SQLite3.ColType.Float: return SQLite3.ColumnDouble(statement, index);
                case SQLite3.ColType.Null: return null;
                default: return SQLite3.ColumnString(statement, index);
            }
        }

        public interface ICursorFactory
        {
        }
    }

    /// <summary>Opens the app's database of that name, creating or upgrading it to the helper's version.</summary>
    public abstract class SQLiteOpenHelper : Java.Lang.Object
    {
        readonly string name;
        readonly int version;
        SQLiteDatabase database;

        protected SQLiteOpenHelper(Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
        {
            this.name = name;
            this.version = version;
        }

        public SQLiteDatabase WritableDatabase
        {
            get
            {
                if (database != null)
                    return database;
                var folder = Path.Combine(Device.DataDir, "databases");
                Directory.CreateDirectory(folder);
                var db = new SQLiteDatabase(Path.Combine(folder, name));
                var old = db.Version;
                if (old == 0)
                    OnCreate(db);
                else if (old < version)
                    OnUpgrade(db, old, version);
                db.Version = version;
                return database = db;
            }
        }

        public abstract void OnCreate(SQLiteDatabase db);

        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);

        public void Close()
        {
            if (database != null)
                database.Close();
            database = null;
        }
    }
}
