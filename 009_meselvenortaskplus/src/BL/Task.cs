using SQLite;

namespace me.selvenor.taskplus.BL
{
    /// <summary>
    /// A field task: where it is, its progress per kind of work (0-100) and its status, a
    /// TaskStatusEnum value stored as int.
    /// </summary>
    public class Task : IBaseModel
    {
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        public int RemoteId { get; set; }
        public string Title { get; set; }
        public string Detail { get; set; }
        public double TargetLat { get; set; }
        public double TargetLong { get; set; }
        public int Status { get; set; }
        public int Antennae { get; set; }
        public int Splitters { get; set; }
        public int Tappers { get; set; }
        public int Cables { get; set; }
        public int Testing { get; set; }
        /// <summary>The task's picture as Base64 JPEG text, or null.</summary>
        public string ImagePath { get; set; }
        public bool IsEditedOffline { get; set; }
    }
}
