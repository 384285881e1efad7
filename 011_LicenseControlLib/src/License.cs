/*
 * Maps one row of a license table to an object and reads and writes that row on either SQL Server
 * or SAP HANA, choosing the SQL dialect from IsHana on the connection string. CreateTableIfNoExist
 * creates the base table or checks its primary key, then adds the HashLicenseId, LastCheck and
 * CnpjDataCheck columns when they are missing. Add, Update and GetLatestLicense all name those
 * columns, so they need it to have run first. Add and Update send the field values through one
 * shared parameter builder, then decode the license key; when the key demands user validation,
 * they write a row to a companion table named after this one plus "LogUser". DBName and TableName,
 * with an optional prefix, decide which table every query targets.
 */
using LicenseControlLib.ApiRequests.Services;
using LicenseControlLib.Models;
using LicenseControlLib.Repositories;
using LicenseControlLib.Repositorio;
using System;
using System.Data;
using System.Linq;

namespace LicenseControlLib
{
    /// <summary>
    /// One license row plus the statements that create, insert, update, read and delete rows in its
    /// table.
    /// </summary>
    public class License
    {
        /// <summary>
        /// Spliced into every query as [DBName].. or "DBName"."..."; the parameterless constructor
        /// leaves it null, so set it before calling any table method.
        /// </summary>
        public string DBName { get; set; }
        public string TableName { get; set; }

        /// <summary>
        /// Holds the default base table name that TableName starts from and SetPrefix builds on.
        /// </summary>
        public struct Definition
        {
            public static readonly string TableName = "License";
        }

        /// <summary>
        /// Starts TableName at the default "License" so SetPrefix has a base to prefix.
        /// </summary>
        public License()
        {
            TableName = Definition.TableName;
        }

        public License(string dbName) : this()
        {
            DBName = dbName;
            TableName = Definition.TableName;
        }

        /// <summary>
        /// Prepends the prefix and an underscore to the current TableName, e.g. "ABC" turns
        /// "License" into "ABC_License"; a null or empty prefix leaves it unchanged. A second call
        /// stacks prefixes ("X_ABC_License"), and the log table name in AddUserLicenseLog derives
        /// from the result.
        /// </summary>
        public void SetPrefix(string prefix)
        {
            TableName = string.IsNullOrEmpty(prefix)
                ? TableName
                : prefix + "_" + TableName;
        }

        #region Table Fields 

        /// <summary>
        /// Column names, used both as column identifiers and, with "@", as parameter names;
        /// renaming one changes both, and Update's HANA placeholder replacement matches on them.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Id = "Id";
            public static readonly string DateAdd = "DateAdd";
            public static readonly string UserName = "UserName";
            public static readonly string MachineName = "MachineName";
            public static readonly string LicenseKey = "LicenseKey";
            public static readonly string ProductName = "ProductName";
            public static readonly string HashLicenseId = "HashLicenseId";
            public static readonly string LastCheck = "LastCheck";
            public static readonly string CnpjDataCheck = "CnpjDataCheck";

        }

        public int Id { get; set; }
        public DateTime DateAdd { get; set; }
        public string UserName { get; set; }
        public string MachineName { get; set; }
        /// <summary>
        /// Spelled differently from the LicenseKey column; the parameter builder and
        /// DataReaderToLicense map the two explicitly.
        /// </summary>
        public string LicenceKey { get; set; }
        public string ProductName { get; set; }
        public string HashLicenseId { get; set; }
        /// <summary>
        /// Holds encrypted text; read and write the date through LastCheckDate.
        /// </summary>
        public string LastCheck { get; set; }
        public string CnpjDataCheck { get; set; }

        /// <summary>
        /// Getter decrypts LastCheck (null treated as empty), trims and parses it with the current
        /// culture; text that does not parse, or a null result from decryption, gives
        /// DateTime.MinValue. Setter stores the encrypted value.ToString(), also in the current
        /// culture, so whole seconds survive the round trip but milliseconds are lost.
        /// </summary>
        public DateTime LastCheckDate
        {
            get
            {
                string lastcheck = BasicEncrypt.DecryptString(LastCheck ?? string.Empty)?.Trim();
                bool isDate = DateTime.TryParse(lastcheck, out var result);
                return isDate ? result : DateTime.MinValue;
            }
            set
            {
                LastCheck = BasicEncrypt.EncryptString(value.ToString());
            }
        }

        /// <summary>
        /// Display labels keyed by the same names as FieldsName; the queries in this class do not
        /// use them.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string Id = "Nº";
            public static readonly string DateAdd = "Data Criação";
            public static readonly string UserName = "UserName";
            public static readonly string MachineName = "MachineName";
            public static readonly string LicenseKey = "LicenseKey";
            public static readonly string ProductName = "Nome do Produto";
            public static readonly string HashLicenseId = "Hash id da licença no plugin";
            public static readonly string LastCheck = "Ultima verificação";
            public static readonly string CnpjDataCheck = "Verificação de dados Cnpj";

        }

        #endregion Table Fields

        #region Table Methods

        /// <summary>
        /// On SQL Server the insert returns the new Id through OUTPUT INSERTED; on HANA InsertHana
        /// receives the table name and positional placeholders. The new id goes only to the user
        /// log; the Id property is left unchanged.
        /// </summary>
        public void Add(DbConnectionString dbConnectionString)
        {
            long idDaLicencaAdicionada = 0L;

            if (!dbConnectionString.IsHana())
            {
                idDaLicencaAdicionada = SqlDialect.ExecuteScalar<int>("INSERT INTO [" + DBName + "]..[" + TableName + "] (" + "[" + FieldsName.DateAdd + "]," + "[" + FieldsName.UserName + "]," +
                    "[" + FieldsName.MachineName + "]," +  "[" + FieldsName.LicenseKey + "]," +  "[" + FieldsName.ProductName + "]," + "[" + FieldsName.HashLicenseId + "]," + "[" + FieldsName.LastCheck + "]," +
                    "[" + FieldsName.CnpjDataCheck + "])" +
                    " OUTPUT INSERTED." + "[" + FieldsName.Id + "] " +
                    "VALUES(" + "@" + FieldsName.DateAdd + "," + "@" + FieldsName.UserName + "," + "@" + FieldsName.MachineName + "," + "@" + FieldsName.LicenseKey + "," +
                    "@" + FieldsName.ProductName + "," + "@" + FieldsName.HashLicenseId + "," + "@" + FieldsName.LastCheck + "," + "@" + FieldsName.CnpjDataCheck + ")", dbConnectionString, ObterDefinicaoDosParametrosDaQuery());
            }

            if (dbConnectionString.IsHana())
            {
                // HANA placeholders are positional, so the eight ? match the eight parameters in
                // the order the builder adds them, which is the same order as the column list.
                idDaLicencaAdicionada = SqlDialect.InsertHana<long>("INSERT INTO \"" + DBName + "\"" + "." + "\"" + TableName + "\"" + 
                    " (" + "\"" + FieldsName.DateAdd + "\"," + "\"" + FieldsName.UserName + "\"," + "\"" + FieldsName.MachineName + "\"," + "\"" + FieldsName.LicenseKey + "\"," + 
                    "\"" + FieldsName.ProductName + "\"," + "\"" + FieldsName.HashLicenseId + "\"," + "\"" + FieldsName.LastCheck + "\"," + "\"" + FieldsName.CnpjDataCheck + "\")" + 
                    " VALUES(?,?,?,?,?,?,?,?);", 
                    TableName, dbConnectionString, ObterDefinicaoDosParametrosDaQuery());
            }

            // Decrypts LicenceKey; ValidaUsuario is true only when the key uses the eight-field
            // layout and its seventh field reads true.
            var licenseInfo = LicenseInfoService.GetLicense(LicenceKey);
            if (licenseInfo.ValidaUsuario)
            {
                AddUserLicenseLog(dbConnectionString, licenseInfo, idDaLicencaAdicionada);
            }
        }

        /// <summary>
        /// Returns a callback that adds eight parameters in fixed column order, plus Id last when
        /// withId is set; property values are read when the callback runs, not when it is created.
        /// That order is what makes positional placeholders line up in Add and in Update.
        /// </summary>
        private Action<IDbCommand> ObterDefinicaoDosParametrosDaQuery(bool withId = false)
        {
            return command =>
            {
                AdicionarNovoParametro(command, FieldsName.DateAdd, DbType.DateTime, DateAdd);
                // StringFixedLength with size 50 matches the nvarchar(50) column.
                AdicionarNovoParametro(command, FieldsName.UserName, DbType.StringFixedLength, UserName, 50);
                AdicionarNovoParametro(command, FieldsName.MachineName, DbType.String, MachineName, 400);
                AdicionarNovoParametro(command, FieldsName.LicenseKey, DbType.String, LicenceKey, 4000);
                AdicionarNovoParametro(command, FieldsName.ProductName, DbType.String, ProductName, 4000);
                AdicionarNovoParametro(command, FieldsName.HashLicenseId, DbType.String, HashLicenseId, 4000);
                AdicionarNovoParametro(command, FieldsName.LastCheck, DbType.String, LastCheck, 4000);
                // No size is given here, unlike the other string parameters; the column is
                // nvarchar(max) on SQL Server and NVARCHAR(5000) on HANA.
                AdicionarNovoParametro(command, FieldsName.CnpjDataCheck, DbType.String, CnpjDataCheck);
                if (withId) AdicionarNovoParametro(command, FieldsName.Id, DbType.Int32, Id);
            };
        }

        /// <summary>
        /// Null values become DBNull.Value, because ADO.NET sends DBNull, not null, as a database
        /// NULL; Size is set only when a size is passed.
        /// </summary>
        private void AdicionarNovoParametro(IDbCommand command, string name, DbType type, object value, int? size = null)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = "@" + name;
            parameter.DbType = type;
            parameter.Value = value == null ? DBNull.Value : value;
            if (size != null)
                parameter.Size = size.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Builds the SQL Server form with named parameters and, for HANA, converts it to
        /// positional placeholders. It then rewrites the row whose Id matches and logs against that
        /// Id.
        /// </summary>
        public void Update(DbConnectionString dbConnectionString)
        {
            string queryWithVariables =
                    "UPDATE [" + DBName + "]..[" + TableName + "] SET " + "[" + FieldsName.DateAdd + "]=" + "@" + FieldsName.DateAdd + "," + "[" + FieldsName.UserName + "]=" + "@" + FieldsName.UserName + "," +
                    "[" + FieldsName.MachineName + "]=" + "@" + FieldsName.MachineName + "," + "[" + FieldsName.LicenseKey + "]=" + "@" + FieldsName.LicenseKey + "," + "[" + FieldsName.ProductName + "]=" + "@" + FieldsName.ProductName + "," +
                    "[" + FieldsName.HashLicenseId + "]=" + "@" + FieldsName.HashLicenseId + "," + "[" + FieldsName.LastCheck + "]=" + "@" + FieldsName.LastCheck + "," + "[" + FieldsName.CnpjDataCheck + "]=" + "@" + FieldsName.CnpjDataCheck + " WHERE " + "[" + FieldsName.Id + "]=" + "@" + FieldsName.Id;

            if (dbConnectionString.IsHana())
            {
                queryWithVariables = dbConnectionString.ReplaceForHana(queryWithVariables);

                // Each @name becomes ?, leaving the eight SET values followed by Id in WHERE,
                // which matches the builder's order when withId is true. No parameter name is a
                // prefix of another ("@Id" is not the start of "@HashLicenseId"), so no
                // replacement clips a longer name.
                queryWithVariables = queryWithVariables
                    .Replace("@" + FieldsName.DateAdd, "?")
                    .Replace("@" + FieldsName.UserName, "?")
                    .Replace("@" + FieldsName.MachineName, "?")
                    .Replace("@" + FieldsName.LicenseKey, "?")
                    .Replace("@" + FieldsName.ProductName, "?")
                    .Replace("@" + FieldsName.HashLicenseId, "?")
                    .Replace("@" + FieldsName.LastCheck, "?")
                    .Replace("@" + FieldsName.CnpjDataCheck, "?")
                    .Replace("@" + FieldsName.Id, "?");
            }

            SqlDialect.ExecuteSql(queryWithVariables, dbConnectionString, ObterDefinicaoDosParametrosDaQuery(true));
            var licenseInfo = LicenseInfoService.GetLicense(LicenceKey);
            if (licenseInfo.ValidaUsuario)
            {
                // Converted to long to match the id type that Add passes to the log.
                AddUserLicenseLog(dbConnectionString, licenseInfo, Convert.ToInt64(Id));
            }
        }

        /// <summary>
        /// A missing table is created with six columns; an existing one gets AlterPrimaryKeyIfWrong
        /// instead. Both paths then try adding the three later columns, so new and older tables end
        /// up with all nine columns.
        /// </summary>
        public void CreateTableIfNoExist(DbConnectionString dbConnectionString)
        {
            bool isHana = dbConnectionString.IsHana();
            if (QueryService.ExitsTableSql(dbConnectionString, DBName, TableName) <= 0)
            {
                if (isHana)
                {
                    // HANA column table whose Id is an identity column generated by default.
                    SqlDialect.ExecuteSql("CREATE COLUMN TABLE \"" + DBName + "\".\"" + TableName + "\" (\"Id\" int not null primary key generated by default as IDENTITY, \"DateAdd\" datetime NULL,\"UserName\" nvarchar(50) NULL,\"MachineName\" nvarchar(400) NULL,\"LicenseKey\" nvarchar(4000) NULL,\"ProductName\" nvarchar(4000) NULL )"
                                            , dbConnectionString);
                }
                else
                {
                    SqlDialect.ExecuteSql(@"CREATE TABLE [" + DBName + @"]..[" + TableName + @"](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [DateAdd] [datetime] NULL,
	                        [UserName] [nvarchar](50) NULL,
	                        [MachineName] [nvarchar](400) NULL,
	                        [LicenseKey] [nvarchar](4000) NULL,
	                        [ProductName] [nvarchar](4000) NULL 
                         CONSTRAINT [PK_" + TableName + @"] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", dbConnectionString);
                }
            }
            else
            {
                QueryService.AlterPrimaryKeyIfWrong(dbConnectionString, DBName, TableName);
            }
            AddHashLicenseIdColumn(dbConnectionString);
            AddLastCheckColumn(dbConnectionString);
            AddCnpjDataCheckColumn(dbConnectionString);
        }

        /// <summary>
        /// Adds an nvarchar(4000) HashLicenseId column only when ExistsColumn returns zero or less;
        /// the SQL Server statement is swapped for HANA syntax when IsHana is set.
        /// </summary>
        protected void AddHashLicenseIdColumn(DbConnectionString dbConnectionString)
        {
            var columnName = FieldsName.HashLicenseId;
            var table = TableName;
            if (QueryService.ExistsColumn(dbConnectionString, DBName, columnName, table) <= 0)
            {
                var queryAddColumn = $@"ALTER TABLE [{DBName}]..[{TableName}] 
                                             ADD {"HashLicenseId" } nvarchar(4000) NULL;";

                if (dbConnectionString.IsHana())
                {
                    queryAddColumn = $@"ALTER TABLE ""{DBName}"".""{TableName}"" ADD(""{"HashLicenseId"}"" NVARCHAR(4000) NULL)";
                }

                SqlDialect.ExecuteSql(queryAddColumn, dbConnectionString);
            }
        }

        /// <summary>
        /// Same check-then-add as AddHashLicenseIdColumn for LastCheck, which holds the encrypted
        /// text written by LastCheckDate.
        /// </summary>
        protected void AddLastCheckColumn(DbConnectionString dbConnectionString)
        {
            var columnName = FieldsName.LastCheck;
            var table = TableName;

            if (QueryService.ExistsColumn(dbConnectionString, DBName, columnName, table) <= 0)
            {
                var queryAddColumn = $@"ALTER TABLE [{DBName}]..[{TableName}] 
                                             ADD {"LastCheck" } nvarchar(4000) NULL;";

                if (dbConnectionString.IsHana())
                {
                    queryAddColumn = $@"ALTER TABLE ""{DBName}"".""{TableName}"" ADD(""{"LastCheck"}"" NVARCHAR(4000) NULL)";
                }

                SqlDialect.ExecuteSql(queryAddColumn, dbConnectionString);
            }
        }

        /// <summary>
        /// Column width differs by engine: nvarchar(max) on SQL Server, NVARCHAR(5000) on HANA, so
        /// values longer than 5000 characters fit only on SQL Server.
        /// </summary>
        protected void AddCnpjDataCheckColumn(DbConnectionString dbConnectionString)
        {
            var columnName = FieldsName.CnpjDataCheck;
            var table = TableName;

            if (QueryService.ExistsColumn(dbConnectionString, DBName, columnName, table) <= 0)
            {
                var queryAddColumn = $@"ALTER TABLE [{DBName}]..[{TableName}] 
                                             ADD {"CnpjDataCheck" } nvarchar(max) NULL;";

                if (dbConnectionString.IsHana())
                {
                    queryAddColumn = $@"ALTER TABLE ""{DBName}"".""{TableName}"" ADD(""{"CnpjDataCheck"}"" NVARCHAR(5000) NULL)";
                }

                SqlDialect.ExecuteSql(queryAddColumn, dbConnectionString);
            }
        }

        /// <summary>
        /// Returns the row with the highest Id for the product, or null when there is none. The
        /// returned object comes from DataReaderToLicense, so its DBName is null and its TableName
        /// is the default; set them before calling Update on it.
        /// </summary>
        public License GetLatestLicense(DbConnectionString dbConnectionString, string productName)
        {
            // Doubles single quotes so the value stays inside its literal, e.g. O'Neil becomes
            // 'O''Neil'; a null product name concatenates as an empty string.
            var safeProductName = productName?.Replace("'", "''");
            if (dbConnectionString.IsHana())
            {
                return SqlDialect.Get("SELECT TOP 1 * FROM \"" + DBName + "\"." + "\"" + TableName + "\" WHERE \"" + FieldsName.ProductName + "\" = '" + safeProductName + "'" +
                    " ORDER BY \"" + FieldsName.Id + "\" DESC", dbConnectionString, reader => DataReaderToLicense(reader)).FirstOrDefault();
            }
            return SqlDialect.Get("SELECT TOP 1 * FROM [" + DBName + "]..[" + TableName + "] WHERE " + FieldsName.ProductName + " = '" + safeProductName + "'" +
                           " ORDER BY " + FieldsName.Id + " DESC", dbConnectionString, reader => DataReaderToLicense(reader)).FirstOrDefault();
        }

        /// <summary>
        /// Deletes every row with the given product name, passed as a parameter; the SQL Server
        /// form names the dbo schema explicitly.
        /// </summary>
        public void RemoveLicense(DbConnectionString dbConnectionString, string productName)
        {
            var dbCon = dbConnectionString;
            if (dbCon.IsHana())
            {
                SqlDialect.ExecuteSql($"DELETE FROM \"{DBName}\".\"{TableName}\" where \"ProductName\" = ?", dbCon,
                    command => AdicionarNovoParametro(command, FieldsName.ProductName, DbType.String, productName, 4000));
            }
            else
            {
                SqlDialect.ExecuteSql($"DELETE [{DBName}].[dbo].[{TableName}] where ProductName = @{FieldsName.ProductName}", dbCon,
                    command => AdicionarNovoParametro(command, FieldsName.ProductName, DbType.String, productName, 4000));
            }
        }

        /// <summary>
        /// Reads columns by name, so SELECT * must return all nine columns. String columns use
        /// "as", so NULL becomes null; DateAdd is cast directly, so a row with a NULL DateAdd
        /// cannot be read.
        /// </summary>
        private static License DataReaderToLicense(IDataReader reader)
        {
            return new License
            {
                Id = Convert.ToInt32(reader[FieldsName.Id]),
                DateAdd = (DateTime)reader[FieldsName.DateAdd],
                UserName = reader[FieldsName.UserName] as string,
                MachineName = reader[FieldsName.MachineName] as string,
                LicenceKey = reader[FieldsName.LicenseKey] as string,
                ProductName = reader[FieldsName.ProductName] as string,
                HashLicenseId = reader[FieldsName.HashLicenseId] as string,
                LastCheck = reader[FieldsName.LastCheck] as string,
                CnpjDataCheck = reader[FieldsName.CnpjDataCheck] as string
            };
        }

        /// <summary>
        /// Writes an audit row to a table named TableName + "LogUser" (e.g. "ABC_LicenseLogUser"),
        /// creating that table if needed. The row records the linked users, the users with no
        /// license assignment, this license's UserName, the current machine and the given license
        /// id.
        /// </summary>
        private void AddUserLicenseLog(DbConnectionString dbConnectionString, LicenseInfo licenseInfo, long id)
        {
            var licenseLogUser = new LicenseLogUser
            {
                TableName = this.TableName + "LogUser",
                DBName = this.DBName
            };
            licenseLogUser.CreateTableLicenseLogUserIfNoExist(dbConnectionString, this.DBName);

            var dadosDoSistemaService = new DadosDoSistemaService(dbConnectionString);
            var usuariosDoSap = dadosDoSistemaService.ObterUsuariosDoSap();
            // Keeps the users whose CodigoDoUsuario is not an exact, case-sensitive match in
            // LinkedUsers.
            var usuariosSemLicencaDeUsuario = usuariosDoSap.Where(user =>
            {
                return !licenseInfo.LinkedUsers.Contains(user.CodigoDoUsuario);
            }).ToList();

            licenseLogUser.LicenseUsers = String.Join(",", licenseInfo.LinkedUsers);
            licenseLogUser.UserName = UserName;
            licenseLogUser.DateAdd = System.DateTime.Now;
            licenseLogUser.MachineName = Environment.MachineName;
            licenseLogUser.UnassignedUserLicense = String.Join(",", usuariosSemLicencaDeUsuario.Select(x => x.CodigoDoUsuario));
            licenseLogUser.LicenseId = id;
            licenseLogUser.Add(dbConnectionString);
        }
        #endregion
    }
}
