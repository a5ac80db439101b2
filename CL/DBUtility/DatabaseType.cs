/*
 * Keys for the connection-string tables. AccessOne and Access map to the SQLite provider.
 */
namespace CL.DBUtility
{
    public enum DatabaseType
    {
        LocalDatabase,
        AccessOne,
        Access,
        SQLite,
        MySql,
        MsSql,
        Oracle
    }
}
