/*
 * Describes one log record as a mutable object, and supplies the matching column names and
 * create-table SQL for its table.
 */
namespace MisaVio.DBModels
{
    using System;

    public class LogEvent
    {
        public const string IDColumn = "ID";

        public const string EventTimeColumn = "EventTime";

        public const string SourceColumn = "Source";

        public const string LevelColumn = "Level";

        public const string CategoryColumn = "Category";

        public const string MessageColumn = "Message";

        /// <summary>
        /// Nullable, unlike Level, so a record can exist without an ID; the matching column is the
        /// integer primary key.
        /// </summary>
        public int? ID
        {
            get;
            set;
        }

        /// <summary>
        /// The matching column is text, so this value has to be converted to and from a string when
        /// stored.
        /// </summary>
        public DateTime EventTime
        {
            get;
            set;
        }

        public string Source
        {
            get;
            set;
        }

        public int Level
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public static string TableCreationSQL()
        {
            // The table name comes from nameof, so renaming the class also renames the table,
            // unlike the literal table names in the other model classes.
            return $"create table {nameof(LogEvent)}("
                + $"{IDColumn} integer primary key, "
                + $"{EventTimeColumn} text, "
                + $"{SourceColumn} text, "
                + $"{LevelColumn} integer, "
                + $"{CategoryColumn} text, "
                + $"{MessageColumn} text)";
        }
    }
}
