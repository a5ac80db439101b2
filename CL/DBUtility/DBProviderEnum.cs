/*
 * Selects the driver: SQLite opens a SqliteConnection, and ADO opens a MySqlConnection.
 */
namespace CL.DBUtility
{
    public enum DBProviderEnum
    {
        ADO,
        SQLite
    }
}
