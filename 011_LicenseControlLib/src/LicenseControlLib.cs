/*
 * Reads licensing and environment data from a company database that runs on either HANA over ODBC
 * or SQL Server, picking each query's dialect from DbConnectionString.IsHana(). QueryService,
 * SLDLicenseServers and FilialDoSapServico build dialect-specific SQL text and pass it to
 * SqlDialect, which opens a fresh connection for every call and disposes it before returning, so
 * no connection state is shared between calls. DbConnectionString rebuilds the provider's
 * connection string each time it is read. The remaining types are data holders, exception types
 * with fixed messages, a Base64 helper and static settings for a licence server.
 */
using LicenseControlLib.ApiRequests;
using LicenseControlLib.Exceptions;
using LicenseControlLib.Extension;
using LicenseControlLib.Models;
using LicenseControlLib.Repositorio;
using LicenseControlLib.Repositories;
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Linq;

namespace LicenseControlLib
{
    public class DadosDoAmbiente
    {
        /// <summary>
        /// These two constants are the only values the DataBase property can return.
        /// </summary>
        private const string HANA = "HANA";
        private const string SQLSERVER = "SqlServer";

        public string ProductName { get; set; }
        public string SLDLink { get; set; }
        public string LoggedUser { get; set; }
        public string SystemNumber { get; set; }
        public string InstallNumber { get; set; }
        public string HardwareKey { get; set; }
        public string SapVersion { get; set; }
        public string DataBaseVersion { get; set; }
        public string AddOnVersion { get; set; }
        public bool IsHana { get; set; }
        /// <summary>
        /// Derived from IsHana and has no setter; with IsHana false it yields "SqlServer".
        /// </summary>
        public string DataBase { get { return IsHana ? HANA : SQLSERVER; } }


        /// <summary>
        /// True only when all three identifiers hold visible text; null, empty and whitespace-only
        /// values all count as missing.
        /// </summary>
        public bool IdentificadoresDoSAPForamInformados()
        {
            return !string.IsNullOrWhiteSpace(this.InstallNumber) && !string.IsNullOrWhiteSpace(this.HardwareKey) && !string.IsNullOrWhiteSpace(this.SystemNumber);
        }

        /// <summary>
        /// The exact negation of IdentificadoresDoSAPForamInformados, so the two methods always
        /// disagree; a change to one check must be copied to the other.
        /// </summary>
        public bool AlgumIdentificadorDoSAPNaoFoiInformado()
        {
            return string.IsNullOrWhiteSpace(this.InstallNumber) || string.IsNullOrWhiteSpace(this.HardwareKey) || string.IsNullOrWhiteSpace(this.SystemNumber);
        }
    }

    public class SLDLicenseServers
    {
        public string Name { get; set; }
        public int Port { get; set; }
        public string AccessUrl { get; set; }


        /// <summary>
        /// Reads the LSRV column from the SLIC table of the common database and fills only
        /// AccessUrl, so Name stays null and Port stays 0.
        /// </summary>
        public static SLDLicenseServers ValueSldFromCommon(DbConnectionString connectionString)
        {
            string sql = connectionString.IsHana()
                ? "SELECT \"LSRV\" FROM \"SBOCOMMON\".\"SLIC\";"
                : "SELECT LSRV from [SBO-COMMON]..[SLIC];";

            // Only the first row is used and any later rows are ignored. When there are no rows
            // the caller gets an empty instance rather than null, and a DBNull cell becomes a null
            // AccessUrl through the "as string" cast.
            var linksSLDServer = SqlDialect.Get(sql, connectionString, (reader) => new SLDLicenseServers
            {
                AccessUrl = reader["LSRV"] as string,
            }).FirstOrDefault() ?? new SLDLicenseServers(); ;

            return linksSLDServer;
        }
        /// <summary>
        /// Returns the first row of the LicenseServers table, or an empty instance when there is
        /// none. That empty instance has Port 0, not 40000, because the default is set only in the
        /// row mapper.
        /// </summary>
        public static SLDLicenseServers GetSldLicenseServer(DbConnectionString connectionString)
        {
            var sql = connectionString.IsHana()
                ? "SELECT \"NAME\", \"PORT\", \"ACCESSURL\" FROM \"SLDDATA\".\"LICENSESERVERS\";"
                : "SELECT NAME, PORT, ACCESSURL from [SLDModel.SLDData].[dbo].[LicenseServers];";

            var linksSLDServer = SqlDialect.Get(sql, connectionString, (reader) => DataReaderToSLDLicenseServers(reader)).FirstOrDefault() ?? new SLDLicenseServers();

            return linksSLDServer;
        }


        /// <summary>
        /// Port starts at 40000 and is replaced only when the PORT cell parses as an int: "30015"
        /// gives 30015, while "abc" or DBNull keeps 40000.
        /// </summary>
        private static SLDLicenseServers DataReaderToSLDLicenseServers(System.Data.IDataReader reader)
        {
            SLDLicenseServers item = new SLDLicenseServers
            {
                AccessUrl = reader["ACCESSURL"] as string,
                Name = reader["NAME"] as string,
                Port = 40000
            };

            int port;
            // The ?? guards a null cell; a DBNull cell is not null, but its ToString() is empty,
            // so TryParse fails and the default stays.
            if (Int32.TryParse((reader["PORT"] ?? string.Empty).ToString(), out port))
            {
                item.Port = port;
            }

            return item;
        }
    }


    /// <summary>
    /// Each method chooses its SQL text by IsHana and runs it through SqlDialect on a new
    /// connection.
    /// </summary>
    public static class QueryService
    {
        public static string GetDataBaseVersion(DbConnectionString dbConnectionString)
        {
            // On SQL Server the version comes from SERVERPROPERTY; on HANA it comes from the
            // VERSION column of M_DATABASE.
            string sql = "SELECT SERVERPROPERTY('productversion')";
            if (dbConnectionString.IsHana())
                sql = "Select \"VERSION\" From \"M_DATABASE\"";

            return SqlDialect.ExecuteScalar<string>(sql, dbConnectionString);
        }

        public static string GetSapVersion(DbConnectionString dbConnectionString)
        {
            // Reads Version from CINF in the DBName database. The result is unboxed as int and
            // then turned into text, so the provider must return an Int32.
            return dbConnectionString.IsHana() ? SqlDialect.ExecuteScalar<int>("Select \"Version\" From \"" + dbConnectionString.DBName + "\".\"CINF\"", dbConnectionString).ToString() : SqlDialect.ExecuteScalar<int>("Select Version From [" + dbConnectionString.DBName + "]..[CINF]", dbConnectionString).ToString();
        }

        /// <summary>
        /// Returns the database server's clock, not the local machine's; HANA needs the DUMMY table
        /// to select a bare expression.
        /// </summary>
        public static DateTime GetServerDate(DbConnectionString dbConnectionString)
        {
            string sql = "Select GetDate()";
            if (dbConnectionString.IsHana())
                sql = "SELECT current_timestamp FROM DUMMY";

            return SqlDialect.ExecuteScalar<DateTime>(sql, dbConnectionString);
        }


        public static bool TemOBancoSldDate(DbConnectionString dbConnectionString)
        {
            // The name checked differs by dialect: a SQL Server database or a HANA schema.
            string nomeSld = "SLDModel.SLDData";
            if (dbConnectionString.IsHana())
                nomeSld = "SLDDATA";

            return SqlDialect.DbExits(dbConnectionString, nomeSld);
        }

        /// <summary>
        /// Returns the number of matching tables rather than a bool, so 0 means the table is
        /// absent.
        /// </summary>
        public static int ExitsTableSql(DbConnectionString dbConnectionString, string dataBaseName, string tableName)
        {
            int existsCount = 0;

            if (dbConnectionString.IsHana())
            {
                // Single quotes are doubled so a name such as O'Brien becomes the literal
                // 'O''Brien'.
                var sqlExistsCount = "Select COUNT(TABLE_NAME) From Tables Where SCHEMA_NAME = '" + dataBaseName?.Replace("'", "''") + "' and TABLE_NAME = '" + tableName?.Replace("'", "''") + "'";

                // HANA returns COUNT as Int64, so it is unboxed as Int64 and then parsed into int
                // through its text form.
                existsCount = int.Parse(SqlDialect.ExecuteScalar<Int64>(sqlExistsCount, dbConnectionString).ToString());
            }
            else
            {
                // The database name sits in brackets before SYS.tables, so the lookup runs against
                // that database's catalog rather than the one in the connection string.
                var sqlExistsCount = "Select COUNT(name) From [" + dataBaseName + "].SYS.tables Where name = '" + tableName?.Replace("'", "''") + "'";

                existsCount = SqlDialect.ExecuteScalar<int>(sqlExistsCount, dbConnectionString);
            }

            return existsCount;
        }

        /// <summary>
        /// Returns a count of matching columns, 0 when absent. On SQL Server the table is resolved
        /// with OBJECT_ID('db..table') and the column is matched by name within it.
        /// </summary>
        public static int ExistsColumn(DbConnectionString dbConnectionString, string dataBaseName, string column, string tableName)
        {
            if (dbConnectionString.IsHana())
            {
                var sqlGetColumn = string.Format("Select COUNT(TABLE_NAME) From SYS.TABLE_COLUMNS WHERE SCHEMA_NAME = '{0}' AND TABLE_NAME = '{1}' AND COLUMN_NAME = '{2}' ", dataBaseName?.Replace("'", "''"), tableName?.Replace("'", "''"), column?.Replace("'", "''"));
                return int.Parse(SqlDialect.ExecuteScalar<Int64>(sqlGetColumn, dbConnectionString).ToString());
            }
            else
            {
                // {0} is repeated so that every sys.columns reference is qualified with the target
                // database.
                var sqlGetColumn = string.Format(@"SELECT COUNT([{0}].[SYS].[COLUMNS].NAME) 
	                                            FROM [{0}].[SYS].[COLUMNS] 
	                                            WHERE [{0}].[SYS].[COLUMNS].NAME = '{2}' 
	                                            AND [{0}].[SYS].[COLUMNS].OBJECT_ID = OBJECT_ID('{0}..{1}');",
                                                    dataBaseName, tableName?.Replace("'", "''"), column?.Replace("'", "''"));

                return SqlDialect.ExecuteScalar<int>(sqlGetColumn, dbConnectionString);
            }
        }

        /// <summary>
        /// Does nothing on HANA. On SQL Server, a primary key named after the database is replaced
        /// by one named after the table, clustered on Id; for database DB1 and table Lic, PK_DB1
        /// becomes PK_Lic. The table must have an Id column.
        /// </summary>
        public static void AlterPrimaryKeyIfWrong(DbConnectionString dbConnectionString, string dataBaseName, string tableName)
        {
            if (!dbConnectionString.IsHana())
            {
                var sqlGetColumn = string.Format(@"SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_TYPE = 'PRIMARY KEY' AND TABLE_CATALOG = '{0}'  AND TABLE_NAME = '{1}' AND CONSTRAINT_NAME = 'PK_{0}'", dataBaseName?.Replace("'", "''"), (tableName ?? "").Replace("'", "''"));
                var count = SqlDialect.ExecuteScalar<int>(sqlGetColumn, dbConnectionString);

                if (count > 0)
                {
                    // The DROP and ADD statements are sent together as one batch and run in that
                    // order.
                    var sqlAlterColumn = string.Format(
@"ALTER TABLE [{0}]..[{1}] DROP CONSTRAINT [PK_{0}]; ALTER TABLE [{0}]..[{1}] ADD CONSTRAINT [PK_{1}] PRIMARY KEY CLUSTERED ( [Id] ASC ) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]",
                         dataBaseName, tableName ?? "");

                    SqlDialect.ExecuteSql(sqlAlterColumn, dbConnectionString);
                }
            }
        }
    }
}

namespace LicenseControlLib.Repositories
{
    /// <summary>
    /// Every member opens its own connection and disposes it before returning, so no connection is
    /// held between calls.
    /// </summary>
    public static class SqlDialect
    {
        private static System.Data.IDbConnection GetDbConnection(DbConnectionString connectionParameter = null)
        {
            // HANA gets an OdbcConnection and anything else gets a SqlConnection. Both are
            // returned as IDbConnection, so callers stay provider-neutral.
            return connectionParameter.IsHana() ? new OdbcConnection(connectionParameter.ConnectionString) : (System.Data.IDbConnection)new SqlConnection(connectionParameter.ConnectionString);
        }

        /// <summary>
        /// The optional parametersSetter can add parameters to the command before it runs. The
        /// result is cast straight to T, so T must match the provider's boxed type exactly; when
        /// there is no row (null) or the cell is DBNull and T is a value type, the cast throws.
        /// </summary>
        public static T ExecuteScalar<T>(string sql, DbConnectionString connectionParameter, Action<System.Data.IDbCommand> parametersSetter = null)
        {
            using (var connection = GetDbConnection(connectionParameter))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;

                    if (parametersSetter != null)
                        parametersSetter(command);

                    return (T)command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Each row is passed to parser and the results are collected in row order; no rows gives
        /// an empty list.
        /// </summary>
        public static List<T> Get<T>(string query, DbConnectionString dbConnectionString, Func<System.Data.IDataReader, T> parser)
        {
            var listaRetorno = new List<T>();
            using (var connection = GetDbConnection(dbConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = query;
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        T item = parser(reader);
                        listaRetorno.Add((T)Convert.ChangeType(item, typeof(T)));
                    }
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Returns the first column of the first row converted with Convert.ChangeType, so an Int64
        /// COUNT can be read as int. Returns default(T) when the query yields no rows.
        /// </summary>
        public static T GetScalar<T>(DbConnectionString connectionParameter, string sql)
        {
            using (var connection = GetDbConnection(connectionParameter))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // The return inside the loop stops reading after the first row.
                        return (T)Convert.ChangeType(reader.GetValue(0), typeof(T));
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Checks HANA SCHEMAS or SQL Server sys.databases for the name. It uses GetScalar, so
        /// HANA's Int64 COUNT still converts to int; any count above 0 means the database exists.
        /// </summary>
        public static bool DbExits(DbConnectionString dbConnectionString, string dbName)
        {
            var nomeEscapado = dbName?.Replace("'", "''");
            string sql = dbConnectionString.IsHana() ? "SELECT COUNT(1) FROM SCHEMAS WHERE SCHEMA_NAME='" + nomeEscapado + "'" : "SELECT COUNT(1) FROM sys.databases Where name = '" + nomeEscapado + "'";

            return SqlDialect.GetScalar<int>(dbConnectionString, sql) > 0;
        }

        /// <summary>
        /// Runs the insert, then uses the same open connection to find the sequence behind the
        /// table's Id column and return its CURRVAL as T.
        /// </summary>
        public static T InsertHana<T>(string sql, string tableName, DbConnectionString connectionParameter, Action<System.Data.IDbCommand> parametersSetter = null)
        {
            using (var connection = GetDbConnection(connectionParameter))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;

                    if (parametersSetter != null)
                        parametersSetter(command);

                    command.ExecuteNonQuery();
                }

                using (var commandResult = connection.CreateCommand())
                {
                    var schemaEscapado = connectionParameter.DBName?.Replace("'", "''");
                    var tabelaEscapada = tableName?.Replace("'", "''");
                    // Matches sequences in the DBName schema whose name contains the COLUMN_ID of
                    // the table's Id column and whose RESET_BY_QUERY text mentions the table name.
                    string sqlGetSequence = "SELECT SEQUENCE_NAME FROM \"SYS\".\"SEQUENCES\" WHERE SCHEMA_NAME = '" + schemaEscapado + "' AND SEQUENCE_NAME LIKE '%' || (SELECT COLUMN_ID FROM \"SYS\".\"TABLE_COLUMNS\" WHERE SCHEMA_NAME = '" + schemaEscapado + "' AND TABLE_NAME = '" + tabelaEscapada + "' AND COLUMN_NAME = 'Id') || '%' AND RESET_BY_QUERY LIKE '%" + tabelaEscapada + "%'";
                    commandResult.CommandText = sqlGetSequence;

                    var sequenceName = (string)commandResult.ExecuteScalar();

                    // The sequence name found above is placed between double quotes after the
                    // schema; the value is cast directly, so T must match the type the driver
                    // returns.
                    commandResult.CommandText = "SELECT \"" + connectionParameter.DBName + "\".\"" + sequenceName + "\".CURRVAL FROM DUMMY";

                    return (T)commandResult.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Runs a statement that returns no rows; the affected-row count is discarded.
        /// </summary>
        public static void ExecuteSql(string sql, DbConnectionString connectionParameter, Action<System.Data.IDbCommand> parametersSetter = null)
        {
            using (var connection = GetDbConnection(connectionParameter))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;

                    if (parametersSetter != null)
                        parametersSetter(command);

                    command.ExecuteNonQuery();
                }
            }
        }
    }
}

namespace LicenseControlLib.Repositorio
{
    public class DbConnectionString
    {
        /// <summary>
        /// Rebuilt from the current property values on every read, so changes to the properties
        /// take effect at the next connection.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return DBProvider == LicenseControlLib.Enums.DbServerType.Hana ?
                                    GetHanaOdbcConnectionString() :
                                    GetSqlServerConnectionString();
            }
        }

        public LicenseControlLib.Enums.DbServerType DBProvider { get; set; }
        public string DBName { get; set; }
        public string TableName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string ServerName { get; set; }
        public string InstanceName { get; set; }
        public string LinkSld { get; set; }


        /// <summary>
        /// Every dialect choice in this code goes through this check.
        /// </summary>
        public bool IsHana()
        {
            return this.DBProvider == LicenseControlLib.Enums.DbServerType.Hana;
        }

        /// <summary>
        /// Builds an ODBC string for the HANA driver: UID and PWD come from the properties,
        /// CURRENTSCHEMA is set to DBName, and the server node is taken from ServerName.
        /// </summary>
        private string GetHanaOdbcConnectionString()
        {
            string hostname = ServerName.SubStringAteFinal("@").Replace("@", string.Empty);
            // When ServerName contains "@", a databaseName setting is taken from it through the
            // SubStringInicioAte extension and appended; otherwise nothing is appended.
            string databaseName = ServerName.Contains("@") ? ";databaseName=" + ServerName.SubStringInicioAte("@").Replace("@", string.Empty) : string.Empty;
            // The driver name depends on whether the process is 64-bit or 32-bit.
            var odbcName = Environment.Is64BitProcess ? "HDBODBC" : "HDBODBC32";

            return "driver={" + odbcName + "};UID=" + UserName + ";PWD=" + Password + ";serverNode=" + hostname + ";CURRENTSCHEMA=" + DBName + databaseName;
        }

        private string GetSqlServerConnectionString()
        {
            // Uses SQL authentication with User Id and Password, and passes ServerName through
            // unchanged.
            return "Server=" + ServerName + ";Database=" + this.DBName + ";User Id=" + UserName + ";Password=" + Password;
        }
        public string ReplaceForHana(string sql)
        {
            // Applies three case-sensitive passes in this order: remove ".[DBO]", turn brackets
            // into double quotes, then collapse "..". "[DB1]..[CINF]" becomes "\"DB1\".\"CINF\"",
            // and "[DB1].[DBO].[OBPL]" becomes "\"DB1\".\"OBPL\"". Lowercase [dbo] is not removed.
            return System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(sql, "\\.\\[DBO\\]", ""), "\\[|\\]", "\""), "\\.\\.", ".");
        }
    }
}

namespace LicenseControlLib.Exceptions
{
    public class DadosSistemaDiferemException : Exception
    {
        public DadosSistemaDiferemException(string message) : base(message) { }
    }

    public class ErroSLDServerException : Exception
    {
        /// <summary>
        /// Both constructors build the same message around sldLink; the second also keeps the inner
        /// exception.
        /// </summary>
        public ErroSLDServerException(string sldLink)
            : base("Ocorreu um erro ao requisitar o servidor de SLD no caminho: [" + sldLink + "], favor verificar as configurãções de proxy e se o mesmo esta na lista de permissões.")
        { }

        public ErroSLDServerException(string sldLink, Exception inner)
            : base("Ocorreu um erro ao requisitar o servidor de SLD no caminho: [" + sldLink + "], favor verificar as configurãções de proxy e se o mesmo esta na lista de permissões.", inner)
        { }
    }

    public class ErroSLDServerVazioException : Exception
    {
        /// <summary>
        /// Carries a fixed message, with or without an inner exception.
        /// </summary>
        public ErroSLDServerVazioException()
         : base("Link para servidor de licença(SLD) não informado") { }

        public ErroSLDServerVazioException(Exception inner)
            : base("Link para servidor de licença(SLD) não informado", inner) { }
    }

    public class LicencaBancoNaoEncontradaException : Exception
    {
        public LicencaBancoNaoEncontradaException(string message) : base(message) { }
    }
}

namespace LicenseControlLib.Models
{
    /// <summary>
    /// Encoding and decoding are only ASCII plus Base64, so the text can be recovered without any
    /// key.
    /// </summary>
    public class BasicEncrypt
    {
        //decrypts a string using base64 encoding
        public static string DecryptString(string encrString)
        {

            try
            {
                // Text that is not valid Base64 yields an empty string instead of an exception; a
                // null argument is not caught by the FormatException handler.
                byte[] b = Convert.FromBase64String(encrString);
                return System.Text.ASCIIEncoding.ASCII.GetString(b);
            }
            catch (FormatException)
            {
                return "";
            }

        }

        //encrypts a string using base64 encoding
        public static string EncryptString(string strEncrypted)
        {
            // Characters outside ASCII become '?', so "ção" round-trips as "??o".
            return Convert.ToBase64String(System.Text.ASCIIEncoding.ASCII.GetBytes(strEncrypted));
        }
    }

    /// <summary>
    /// Id is null for rows read from OADM, which selects NULL AS Id.
    /// </summary>
    public class FilialDoSap
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public string Cpf { get; set; }

        public string Cnpj { get; set; }

        public string Country { get; set; }
    }

    public class UsuarioDoSap
    {
        public string CodigoDoUsuario { get; set; }

        public string NomeDoUsuario { get; set; }

        public string Departamento { get; set; }

        public string SuperUsuario { get; set; }

        public bool TemLicenca { get; set; }
    }

}
namespace LicenseControlLib.Models
{
    /// <summary>
    /// The templates alias the OBPL and OADM columns to the same names, so one mapper can read rows
    /// from both tables. {0} receives the database name given to the constructor.
    /// </summary>
    public class FilialDoSapServico
    {
        private const string sqlTodosHana = "SELECT \"BPLId\" AS \"Id\", \"BPLName\" AS \"Name\", \"RevOffice\" AS \"Cpf\", \"TaxIdNum\" AS \"Cnpj\", \"Country\" FROM \"{0}\".\"OBPL\"";
        private const string sqlTodosSqlServer = "SELECT BPLId AS Id, BPLName AS Name, RevOffice AS Cpf, TaxIdNum AS Cnpj, Country FROM [{0}].[dbo].[OBPL]";
        private const string sqlOADMTodosHana = "SELECT NULL AS \"Id\", \"CompnyName\" AS \"Name\", \"RevOffice\" AS \"Cpf\", \"TaxIdNum\" AS \"Cnpj\", \"Country\" FROM \"{0}\".\"OADM\"";
        private const string sqlOADMTodosSqlServer = "SELECT NULL AS Id, CompnyName AS Name, RevOffice AS Cpf, TaxIdNum AS Cnpj, Country FROM [{0}].[dbo].[OADM]";

        /// <summary>
        /// {0} receives a raw column name, which ObterFiliais and ObterAdmnistracao append after
        /// the table query.
        /// </summary>
        private const string whereFieldHana = "WHERE \"{0}\" IS NOT NULL";
        private const string whereFieldSql = "WHERE {0} IS NOT NULL";

        private readonly string _databaseName;
        private readonly DbConnectionString _dbConnectionString;

        public FilialDoSapServico(string databaseName, DbConnectionString dbConnectionString)
        {
            _databaseName = databaseName;
            _dbConnectionString = dbConnectionString;
        }

        /// <summary>
        /// Returns OBPL rows in which the column named by whereField is not null.
        /// </summary>
        private List<FilialDoSap> ObterFiliais(string whereField)
        {
            string where;
            string sql;

            var result = new List<FilialDoSap>();

            if (_dbConnectionString.IsHana())
            {
                where = string.Format(whereFieldHana, whereField);
                sql = string.Format(sqlTodosHana, _databaseName);
                result.AddRange(SqlDialect.Get<FilialDoSap>(sql + where, _dbConnectionString, (reader) => DataReaderToFilialDoSap(reader)));
            }
            else
            {
                where = string.Format(whereFieldSql, whereField);
                sql = string.Format(sqlTodosSqlServer, _databaseName);
                result.AddRange(SqlDialect.Get<FilialDoSap>(sql + where, _dbConnectionString, (reader) => DataReaderToFilialDoSap(reader)));
            }

            return result;
        }

        /// <summary>
        /// Same as ObterFiliais, but reads the single company row from OADM.
        /// </summary>
        private List<FilialDoSap> ObterAdmnistracao(string whereField)
        {
            string where;
            string sql;
            var result = new List<FilialDoSap>();

            if (_dbConnectionString.IsHana())
            {
                where = string.Format(whereFieldHana, whereField);
                sql = string.Format(sqlOADMTodosHana, _databaseName);
                result.AddRange(SqlDialect.Get<FilialDoSap>(sql + where, _dbConnectionString, (reader) => DataReaderToFilialDoSap(reader)));
            }
            else
            {
                where = string.Format(whereFieldSql, whereField);
                sql = string.Format(sqlOADMTodosSqlServer, _databaseName);
                result.AddRange(SqlDialect.Get<FilialDoSap>(sql + where, _dbConnectionString, (reader) => DataReaderToFilialDoSap(reader)));
            }
            return result;
        }

        /// <summary>
        /// Branch rows come before company rows, and grouping by Cpf keeps the first of each group.
        /// A branch and the company sharing CPF "1" therefore yield only the branch. Empty Cpf
        /// values are dropped, but whitespace-only ones are kept.
        /// </summary>
        public List<FilialDoSap> ObterPessoaFisica()
        {
            var filiais = ObterFiliais("RevOffice");
            filiais.AddRange(ObterAdmnistracao("RevOffice"));

            return filiais.Where(x => !string.IsNullOrEmpty(x.Cpf)).GroupBy(p => p.Cpf)
                          .Select(g => g.FirstOrDefault()).ToList();
        }

        public List<FilialDoSap> ObterPessoaJuridica()
        {
            var filiais = ObterFiliais("TaxIdNum");
            filiais.AddRange(ObterAdmnistracao("TaxIdNum"));

            // For each Cnpj, the first row with a non-null Country is kept. A branch with Country
            // null and the company with Country "BR" under the same CNPJ yield the company row; if
            // every row in the group has a null Country, the group is dropped.
            return filiais.Where(x => !string.IsNullOrEmpty(x.Cnpj)).GroupBy(p => p.Cnpj)
                          .Select(g => g.FirstOrDefault(x => x.Country != null)).Where(x => x != null).ToList();
        }

        /// <summary>
        /// A null or DBNull Id maps to null and any other value goes through Convert.ToInt32; the
        /// text columns become null when the cell is DBNull.
        /// </summary>
        private FilialDoSap DataReaderToFilialDoSap(System.Data.IDataReader reader)
        {
            return new FilialDoSap
            {
                Id = reader["Id"] == null || reader["Id"] is DBNull ? (int?)null : Convert.ToInt32(reader["Id"]),
                Name = reader["Name"] as string,
                Cnpj = reader["Cnpj"] as string,
                Cpf = reader["Cpf"] as string,
                Country = reader["Country"] as string
            };
        }
    }

}

namespace LicenseControlLib.ApiRequests
{
    using System;

    /// <summary>
    /// The static constructor runs once, before the first member is used. After that, baseUrl and k
    /// can only change inside this class.
    /// </summary>
    public static class ApiConfigurations
    {
        public static string baseUrl { get; private set; }
        private static string _u = "https://redmine.example";

        /// <summary>
        /// Unlike baseUrl and k, this is a public field that any caller can reassign.
        /// </summary>
        public static string n = "X-Redmine-API-Key";

        public static string k { get; private set; }
        private static string _k = "YOUR_API_KEY";

        /// <summary>
        /// The licence server's address and key come from the settings LicenseServerUrl and
        /// LicenseServerKey (app.config, else the environment); the given values stand otherwise.
        /// </summary>
        static ApiConfigurations()
        {
            baseUrl = Setting("LicenseServerUrl") ?? _u;
            k = Setting("LicenseServerKey") ?? _k;
        }

        /// <summary>
        /// App settings are checked before the environment variable. An empty string in app.config
        /// counts as set, because the constructor's ?? falls back only on null.
        /// </summary>
        private static string Setting(string name) =>
            System.Configuration.ConfigurationManager.AppSettings[name] ?? Environment.GetEnvironmentVariable(name);
    }
}

namespace LicenseControlLib.Exceptions
{
    /// <summary>
    /// The licence server refused a CNPJ for the product's order (server code L013).
    /// </summary>
    public class CNPJNaoValidoParaProdutoPedidoException : Exception
    {
        /// <summary>
        /// Only the caller's message is stored; no inner exception is kept.
        /// </summary>
        public CNPJNaoValidoParaProdutoPedidoException(string message) : base(message) { }
    }
}
