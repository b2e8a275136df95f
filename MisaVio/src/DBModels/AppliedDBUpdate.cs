/*
 * Builds the SQL for a table keyed by an integer DatabaseVersion, so each version can be stored
 * only once.
 */
namespace MisaVio.DBModels
{
    public static class AppliedDBUpdate
    {
        public const string DatabaseVersionColumn = "DatabaseVersion";

        public static string TableCreationSQL()
        {
            return "create table AppliedDBUpdate("
                + $"{DatabaseVersionColumn} integer primary key)";
        }
    }
}
