namespace LicenseControlLib.Enums
{
    /// <summary>
    /// The database server of the connection. The add-on names the servers as SAP's DI API does
    /// (dst_HANADB, dst_MSSQL2016); the library checks for Hana, the same value as dst_HANADB.
    /// </summary>
    public enum DbServerType
    {
        dst_MSSQL2016 = 10,
        dst_HANADB = 9,
        Hana = dst_HANADB
    }
}
