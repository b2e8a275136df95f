/*
 * Supplies the column names and create-table SQL for a table that maps each company name to one
 * text configuration value.
 */
namespace MisaVio.DBModels
{
    public static class CompanyConfiguration
    {
        public const string CompanyColumn = "Company";

        public const string ConfigurationDataColumn = "ConfigurationData";

        public static string TableCreationSQL()
        {
            return "create table CompanyConfiguration("
                + $"{CompanyColumn} text primary key, "
                + $"{ConfigurationDataColumn} text)";
        }
    }
}
