/*
 * A SQLite row of application-wide settings; SQLLiteUserData reads only the first stored row of
 * this table.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Sqlite;
using MagnuM.Core.Enums;

namespace MagnuM.Core.Objects
{
    public class AppSettings
    {
        public AppSettings()
        {
            // -1 marks a row not yet stored: SQLLiteUserData.Save inserts the row when Id is -1
            // and updates it otherwise.
            this.Id = -1;
        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public EVisualStyle VisualStyle { get; set; }
        public string Vesion { get; set; }
        public bool SavePasswords { get; set;}
        public bool AutoConnect { get; set; }
        public ECarExecuteCommand? MutableMainBtn_1 { get; set; }
		public ECarExecuteCommand? MutableMainBtn_2 { get; set; }
    }
}
