using System.IO;
using Android.App;
using SQLite;

namespace me.selvenor.taskplus.DAL
{
    /// <summary>
    /// The app's SQLite database, taskplus.db3 in its files folder. Each call opens it; the tables
    /// are made when they are missing.
    /// </summary>
    public static class Database
    {
        public const string FileName = "taskplus.db3";

        public static string Path
        {
            get { return System.IO.Path.Combine(Application.Context.FilesDir.Path, FileName); }
        }

        public static SQLiteConnection Open()
        {
            var db = new SQLiteConnection(Path);
            db.CreateTable<BL.Task>();
            db.CreateTable<BL.TaskHistory>();
            db.CreateTable<BL.Target>();
            return db;
        }
    }
}
