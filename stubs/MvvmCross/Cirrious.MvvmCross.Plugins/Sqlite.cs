// Stand-in for MvvmCross's SQLite plugin, handed on to sqlite-net-pcl: connections to a database file in
// the folder the platform's plugin gives, and the table attributes.
using System;
using System.IO;
using SQLite;

namespace Cirrious.MvvmCross.Plugins.Sqlite
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    public class IgnoreAttribute : SQLite.IgnoreAttribute
    {
    }

    public interface ISQLiteConnection
    {
        CreateTableResult CreateTable<T>() where T : new();
        TableQuery<T> Table<T>() where T : new();
        int Insert(object obj);
        int Update(object obj);
        int Delete(object objectToDelete);
    }

    public interface ISQLiteConnectionFactory
    {
        ISQLiteConnection Create(string address);
    }

    public class MvxSQLiteConnectionFactory : ISQLiteConnectionFactory
    {
        private readonly string _folder;

        public MvxSQLiteConnectionFactory(string folder)
        {
            _folder = folder;
        }

        public ISQLiteConnection Create(string address)
        {
            Directory.CreateDirectory(_folder);
            return new MvxSQLiteConnection(Path.Combine(_folder, address));
        }
    }

    internal class MvxSQLiteConnection : SQLiteConnection, ISQLiteConnection
    {
        public MvxSQLiteConnection(string path) : base(path)
        {
        }

        /// <summary>
        /// sqlite-net knows only its own key attributes; ours mark the property "Id", which it takes as
        /// the key when asked to.
        /// </summary>
        CreateTableResult ISQLiteConnection.CreateTable<T>()
        {
            var flags = CreateFlags.None;
            var id = typeof(T).GetProperty("Id");
            if (id != null && id.IsDefined(typeof(PrimaryKeyAttribute), true))
                flags |= CreateFlags.ImplicitPK;
            if (id != null && id.IsDefined(typeof(AutoIncrementAttribute), true))
                flags |= CreateFlags.AutoIncPK;
            return CreateTable<T>(flags);
        }
    }

    /// <summary>
    /// Names the plugin for the bootstrap action that loads its platform part.
    /// </summary>
    public class PluginLoader
    {
    }
}
