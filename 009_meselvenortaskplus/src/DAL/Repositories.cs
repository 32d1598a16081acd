using System.Collections.Generic;
using System.Linq;
using me.selvenor.taskplus.BL;

namespace me.selvenor.taskplus.DAL
{
    public static class TaskRepository
    {
        /// <summary>The task with this local id, or null.</summary>
        public static Task GetTask(int id)
        {
            using (var db = Database.Open())
                return db.Find<Task>(id);
        }

        public static IEnumerable<Task> GetTasks()
        {
            using (var db = Database.Open())
                return db.Table<Task>().ToList();
        }

        /// <summary>The tasks of a status (a TaskStatusEnum value).</summary>
        public static IEnumerable<Task> GetTasks(int status)
        {
            using (var db = Database.Open())
                return db.Table<Task>().Where(t => t.Status == status).ToList();
        }

        public static int UpdateTask(Task task)
        {
            using (var db = Database.Open())
                return db.Update(task);
        }
    }

    public static class TaskHistoryRepository
    {
        /// <summary>Stores the entry; its _id becomes the new row's id.</summary>
        public static int InsertTask(TaskHistory history)
        {
            using (var db = Database.Open())
                return db.Insert(history);
        }
    }

    public static class TargetRepository
    {
        public static IEnumerable<Target> GetClients()
        {
            using (var db = Database.Open())
                return db.Table<Target>().ToList();
        }

        /// <summary>The client with this id, or null.</summary>
        public static Target GetClient(int id)
        {
            using (var db = Database.Open())
                return db.Find<Target>(id);
        }
    }
}
