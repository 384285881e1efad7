/*
 * Records and reads a log of license user changes, one row per change, and creates its table when
 * needed. The database may be HANA or SQL Server, and each step picks the matching SQL dialect.
 * Add builds a parameterized INSERT against DBName and TableName and binds values through a
 * delegate built by ObterDefinicaoDosParametrosDaQuery. For HANA, named markers become positional
 * "?", so the order of the column list and the order in which parameters are added must match.
 * FetchLicenseLogData reads every row and maps each one through DataReaderToLogLicense. Both
 * constructors reset TableName, so SetPrefix has to run after construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LicenseControlLib.Repositories;
using LicenseControlLib.Repositorio;

namespace LicenseControlLib
{
    public class LicenseLogUser
    {
        /// <summary>
        /// Only Add reads this; the table-creation and fetch methods take the database name as an
        /// argument instead.
        /// </summary>
        public string DBName { get; set; }
        /// <summary>
        /// Starts as Definition.TableName and changes only through SetPrefix.
        /// </summary>
        public string TableName { get; set; }

        public struct Definition
        {
            public static readonly string TableName = "LicenseLogUser";
        }

        /// <summary>
        /// These names are used both as bracketed column identifiers and, with "@" in front, as
        /// parameter names, so the INSERT text and the parameter names always agree.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Id = "Id";
            public static readonly string LicenseUsers = "LicenseUsers";
            public static readonly string DateAdd = "DateAdd";
            public static readonly string UserName = "UserName";
            public static readonly string MachineName = "MachineName";
            public static readonly string UnassignedUserLicense = "UnassignedUserLicense";
            public static readonly string LicenseId = "LicenseId";
        }

        /// <summary>
        /// Display labels keyed by the same members as FieldsName; some are Portuguese text, the
        /// rest repeat the column name.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string Id = "Nº";
            public static readonly string LicenseUsers = "Usuários após alteração";
            public static readonly string DateAdd = "Data Alteração";
            public static readonly string UserName = "UserName";
            public static readonly string MachineName = "MachineName";
            public static readonly string UnassignedUserLicense = "Usuários antes da alteração";
            public static readonly string LicenseId = "LicenseId";
        }

        public LicenseLogUser()
        {
            TableName = Definition.TableName;
        }

        public LicenseLogUser(string dbName) : this()
        {
            DBName = dbName;
            TableName = Definition.TableName;
        }

        public void SetPrefix(string prefix)
        {
            // Example: prefix "ABC" turns "LicenseLogUser" into "ABC_LicenseLogUser", and null or
            // empty leaves it as it is. A second call stacks prefixes, giving
            // "X_ABC_LicenseLogUser".
            TableName = string.IsNullOrEmpty(prefix) ? TableName : prefix + "_" + TableName;
        }

        public int Id { get; set; }

        public DateTime DateAdd { get; set; }

        public string LicenseUsers { get; set; }

        public string UserName { get; set; }

        public string MachineName { get; set; }

        public string UnassignedUserLicense { get; set; }

        public long LicenseId { get; set; }

        public void Add(DbConnectionString dbConnectionString)
        {
            // Id is left out because the table generates it as an identity. Columns and VALUES
            // markers follow the same order that parameters are added below.
            string query =
                "INSERT INTO [" + DBName + "]..[" + TableName + "] ([" + FieldsName.LicenseUsers + "],[" +
                FieldsName.DateAdd + "]" + ",[" + FieldsName.UserName + "],[" + FieldsName.MachineName + "],[" +
                FieldsName.UnassignedUserLicense + "],[" + FieldsName.LicenseId + "]) VALUES(@" +
                FieldsName.LicenseUsers + ",@" + FieldsName.DateAdd + ",@" + FieldsName.UserName + ",@" +
                FieldsName.MachineName + ",@" + FieldsName.UnassignedUserLicense + ",@" + FieldsName.LicenseId +
                ")";

            if (dbConnectionString.IsHana())
            {
                query = dbConnectionString.ReplaceForHana(query);
                // After this, each "@Name" becomes "?" and binding is purely positional.
                // Reordering the AdicionarNovoParametro calls would store values in the wrong
                // columns.
                query = query
                    .Replace("@" + FieldsName.LicenseUsers, "?")
                    .Replace("@" + FieldsName.DateAdd, "?")
                    .Replace("@" + FieldsName.UserName, "?")
                    .Replace("@" + FieldsName.MachineName, "?")
                    .Replace("@" + FieldsName.UnassignedUserLicense, "?")
                    .Replace("@" + FieldsName.LicenseId, "?");
            }
            // The delegate is built with withId false, so no Id parameter is bound.
            SqlDialect.ExecuteSql(query, dbConnectionString, ObterDefinicaoDosParametrosDaQuery());
        }

        /// <summary>
        /// The lambda captures this instance, so property values are read when the command is
        /// prepared, not when the delegate is created.
        /// </summary>
        private Action<IDbCommand> ObterDefinicaoDosParametrosDaQuery(bool withId = false)
        {
            return command =>
            {
                AdicionarNovoParametro(command, FieldsName.LicenseUsers, DbType.String, LicenseUsers);
                AdicionarNovoParametro(command, FieldsName.DateAdd, DbType.DateTime, DateAdd);
                // The sizes 50 and 400 match the nvarchar(50) and nvarchar(400) columns in both
                // CREATE TABLE statements.
                AdicionarNovoParametro(command, FieldsName.UserName, DbType.StringFixedLength, UserName, 50);
                AdicionarNovoParametro(command, FieldsName.MachineName, DbType.String, MachineName, 400);
                AdicionarNovoParametro(command, FieldsName.UnassignedUserLicense, DbType.String, UnassignedUserLicense);
                AdicionarNovoParametro(command, FieldsName.LicenseId, DbType.Int64, LicenseId);
                
                // Id is added last, after the six column parameters.
                if (withId) AdicionarNovoParametro(command, FieldsName.Id, DbType.Int32, Id);
            };
        }

        private void AdicionarNovoParametro(IDbCommand command, string name, DbType type, object value, int? size = null)
        {
            var param = command.CreateParameter();
            param.ParameterName = "@" + name;
            param.DbType = type;
            // A null property becomes DBNull.Value, so it is stored as SQL NULL.
            param.Value = value == null ? DBNull.Value : value;
            // Without a size, the parameter size is left to the provider.
            if (size != null)
                param.Size = size.Value;
            command.Parameters.Add(param);
        }
        public void CreateTableLicenseLogUserIfNoExist(DbConnectionString dbConnectionString, string dataBaseName)
        {
            var isHana = dbConnectionString.IsHana();
            // Verify if table exists
            if (QueryService.ExitsTableSql(dbConnectionString, dataBaseName, TableName) <= 0)
            {
                if (isHana)
                {
                    // On HANA this is a column table with an identity Id. The long text columns
                    // are nvarchar(5000), where SQL Server uses nvarchar(max).
                    var querys = "CREATE COLUMN TABLE \"" + dataBaseName + "\".\"" + TableName + "\" (\"Id\" int not null primary key generated by default as IDENTITY, " +
                                 "\"LicenseUsers\" nvarchar(5000) NULL," +
                                 "\"DateAdd\" datetime NULL," +
                                 "\"UserName\" nvarchar(50) NULL," +
                                 "\"MachineName\" nvarchar(400) NULL," +
                                 "\"UnassignedUserLicense\" nvarchar(5000) NULL," +
                                 "\"LicenseId\" bigint not null )"; 
                    SqlDialect.ExecuteSql(querys, dbConnectionString);
                    
                }
                else
                {
                    // Id is an identity starting at 1 and stepping by 1, with a clustered primary
                    // key named "PK_" plus TableName.
                    var querys = "CREATE TABLE [" + dataBaseName + "]..[" + TableName + "](" +
                                 "	                        [Id] [int] IDENTITY(1,1) NOT NULL," +
                                 "                            [LicenseUsers] [nvarchar](max) NULL," +
                                 "	[DateAdd] [datetime] NULL," +
                                 "[UserName] [nvarchar](50) NULL," +
                                 "[MachineName] [nvarchar](400) NULL," +
                                 "[UnassignedUserLicense] [nvarchar](max) NULL," +
                                 "[LicenseId] [BigInt] NOT NULL," +
                                 " CONSTRAINT [PK_" + TableName + "] PRIMARY KEY CLUSTERED" +
                                 "                        (" +
                                 "	                        [Id] ASC" +
                                 "                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
                                 "                        ) ON [PRIMARY]";
                    SqlDialect.ExecuteSql(querys, dbConnectionString);
                }
            }
            else
                QueryService.AlterPrimaryKeyIfWrong(dbConnectionString, dataBaseName, TableName);
        }

        /// <summary>
        /// The two branches differ only in how identifiers are quoted. Every row is returned, with
        /// no filter or order.
        /// </summary>
        public List<LicenseLogUser> FetchLicenseLogData(DbConnectionString dbConnectionString ,string dataBaseName)
        {
            var connecao = dbConnectionString;

            var licenseLogUser = new List<LicenseLogUser>();

            if (connecao.IsHana())
            {
                var query = "SELECT * FROM \"" + dataBaseName + "\".\"" + TableName + "\"";
                licenseLogUser.AddRange(
                     SqlDialect.Get(query     , connecao,
                        reader => DataReaderToLogLicense(reader)));
            }
            else
            {
                var query = "SELECT * FROM [" + dataBaseName + "]..[" + TableName + "] ";
                licenseLogUser.AddRange(
                     SqlDialect.Get(query     , connecao,
                        reader => DataReaderToLogLicense(reader)));
            }
            return licenseLogUser;
        }
        
        /// <summary>
        /// The string columns use "as", so DBNull becomes null. DateAdd is cast directly, so a NULL
        /// DateAdd makes the cast throw.
        /// </summary>
        private static LicenseLogUser DataReaderToLogLicense(IDataReader reader)
        {
            return new LicenseLogUser
            {
                Id = Convert.ToInt32(reader[FieldsName.Id]),
                LicenseUsers = reader[FieldsName.LicenseUsers] as string,
                DateAdd = (DateTime)reader[FieldsName.DateAdd],
                UserName = reader[FieldsName.UserName] as string,
                MachineName = reader[FieldsName.MachineName] as string,
                UnassignedUserLicense = reader[FieldsName.UnassignedUserLicense] as string,
                LicenseId = Convert.ToInt64( reader[FieldsName.LicenseId])
            };
        }
    }
}
