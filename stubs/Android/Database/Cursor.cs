// Stand-in for Android.Database: ICursor over rows read through Microsoft.Data.Sqlite, and
// SQLException for a failed statement.
using System;
using System.Collections.Generic;

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int Count { get; }
        bool IsClosed { get; }
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        string GetString(int columnIndex);
        void Close();
    }

    public class SQLException : Exception
    {
        public SQLException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// The rows of a query, read in full when the query runs.
    /// </summary>
    internal class RowCursor : ICursor
    {
        private readonly List<string> columns;
        private readonly List<object[]> rows;
        private int position = -1;

        public RowCursor(List<string> columns, List<object[]> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public int Count => rows.Count;

        public bool IsClosed { get; private set; }

        public bool MoveToNext()
        {
            if (position < rows.Count)
                position++;
            return position < rows.Count;
        }

        public int GetColumnIndex(string columnName) => columns.FindIndex(c => string.Equals(c, columnName, StringComparison.OrdinalIgnoreCase));

        public int GetInt(int columnIndex) => (int)GetLong(columnIndex);

        public long GetLong(int columnIndex)
        {
            object value = rows[position][columnIndex];
            return value == null ? 0 : Convert.ToInt64(value);
        }

        public string GetString(int columnIndex) => rows[position][columnIndex]?.ToString();

        /// <summary>
        /// Close only sets the flag here, so rows can still be read afterwards; an Android cursor
        /// throws once it is closed.
        /// </summary>
        public void Close() => IsClosed = true;

        public void Dispose() => Close();
    }
}
