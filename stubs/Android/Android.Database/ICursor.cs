// Stand-in for the Android platform: android.database.Cursor, the rows a query gave, read from
// before the first row onwards.
using System;
using System.Collections.Generic;

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int Count { get; }
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        string GetString(int columnIndex);
        void Close();
    }

    class RowsCursor : Java.Lang.Object, ICursor
    {
        readonly List<string> columns;
        readonly List<object[]> rows;
        int position = -1;

        public RowsCursor(List<string> columns, List<object[]> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public int Count
        {
            get { return rows.Count; }
        }

        public bool MoveToFirst()
        {
            position = 0;
            return rows.Count > 0;
        }

        public bool MoveToNext()
        {
            if (position < rows.Count)
                position++;
            return position < rows.Count;
        }

        public int GetColumnIndex(string columnName)
        {
            return columns.FindIndex(c => string.Equals(c, columnName, StringComparison.OrdinalIgnoreCase));
        }

        object Value(int columnIndex)
        {
            if (position < 0 || position >= rows.Count)
                throw new CursorIndexOutOfBoundsException("Index " + position + " requested, with a size of " + rows.Count);
            return rows[position][columnIndex];
        }

        public int GetInt(int columnIndex)
        {
            return (int)GetLong(columnIndex);
        }

        public long GetLong(int columnIndex)
        {
            var value = Value(columnIndex);
            return value == null ? 0 : Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public string GetString(int columnIndex)
        {
            var value = Value(columnIndex);
            return value == null ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Close()
        {
        }
    }

    public class CursorIndexOutOfBoundsException : Java.Lang.RuntimeException
    {
        public CursorIndexOutOfBoundsException(string message) : base(message)
        {
        }
    }
}
