/*
 * Supplies the column names and create-table SQL for a table that stores one text page definition
 * for each distinct page name.
 */
namespace MisaVio.DBModels
{
    public static class CustomPageDefinition
    {
        public const string PageNameColumn = "PageName";

        public const string PageDefinitionColumn = "PageDefinition";

        public static string TableCreationSQL()
        {
            return "create table CustomPageDefinition("
                + $"{PageNameColumn} text primary key, "
                + $"{PageDefinitionColumn} text)";
        }
    }
}
