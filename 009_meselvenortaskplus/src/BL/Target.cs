using SQLite;

namespace me.selvenor.taskplus.BL
{
    /// <summary>A client.</summary>
    public class Target
    {
        [PrimaryKey, AutoIncrement]
        public int _id { get; set; }
        public string Name { get; set; }
    }
}
