using System;
using SQLite;

namespace me.selvenor.taskplus.BL
{
    /// <summary>
    /// One change of a task as sent to the task service: the progress, note and place at that
    /// moment. TaskId is the task's RemoteId; RemoteId is the service's id of this entry.
    /// </summary>
    public class TaskHistory : IBaseModel
    {
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        public int RemoteId { get; set; }
        public int TaskId { get; set; }
        public string TaskName { get; set; }
        public int Status { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastModified { get; set; }
        public string Note { get; set; }
        public string Attached { get; set; }
        public double LocationLat { get; set; }
        public double LocationLong { get; set; }
        public int Antennae { get; set; }
        public int Splitters { get; set; }
        public int Tappers { get; set; }
        public int Cables { get; set; }
        public int Testing { get; set; }
    }
}
