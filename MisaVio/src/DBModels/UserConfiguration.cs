/*
 * Supplies the column names and create-table SQL for per-user configuration rows, each holding a
 * working location, a location group, a default location and a text configuration value.
 */
namespace MisaVio.DBModels
{
    public static class UserConfiguration
    {
        public const string UsernameColumn = "Username";

        public const string CompanyColumn = "Company";

        public const string WorkingLocationColumn = "WorkingLocation";

        public const string WorkingLocationGroupColumn = "WorkingLocationGroup";

        public const string DefaultLocationColumn = "DefaultLocation";

        public const string ConfigurationDataColumn = "ConfigurationData";

        public static string TableCreationSQL()
        {
            return "create table UserConfiguration("
                + $"{UsernameColumn} text, "
                + $"{CompanyColumn} text, "
                + $"{WorkingLocationColumn} integer, "
                + $"{WorkingLocationGroupColumn} text, "
                + $"{DefaultLocationColumn} integer, "
                + $"{ConfigurationDataColumn} text, "
                + $"primary key({UsernameColumn}, {CompanyColumn}))";
        }
    }
}
