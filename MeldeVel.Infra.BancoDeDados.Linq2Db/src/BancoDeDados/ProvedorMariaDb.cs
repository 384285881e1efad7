using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using FluentMigrator;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Generators.MySql;
using FluentMigrator.Runner.Initialization;
using FluentMigrator.Runner.Processors;
using FluentMigrator.Runner.Processors.MySql;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.DependencyInjection;
using MeldeVel.Dominio.ContextoDaAplicacao;
using LinqToDB;
using LinqToDB.DataProvider;
using LinqToDB.DataProvider.MySql;
using LinqToDB.Internal.DataProvider.MySql;
using LinqToDB.Internal.SqlProvider;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    /// <summary>
    /// MariaDB stands in for HANA where neither HANA nor SQL Server runs: a connection whose server setting names it
    /// ("MariaDB@host:port", in the form HANA's "NDB@host:port" has) runs in the HANA mode on MariaDB.
    /// </summary>
    public static class ProvedorMariaDb
    {
        public const string Prefixo = "MariaDB@";

        public static bool EhMariaDb(this IDbConnectionString connectionString) =>
            connectionString?.Server?.StartsWith(Prefixo, StringComparison.OrdinalIgnoreCase) == true;

        /// <summary>
        /// The MySqlConnector connection string for the named database; an empty name opens no database.
        /// </summary>
        public static string StringDeConexaoMariaDb(this IDbConnectionString connectionString, string bancoDeDados)
        {
            var endereco = connectionString.Server.Substring(Prefixo.Length);
            var separador = endereco.LastIndexOf(':');
            var servidor = separador > 0 ? endereco.Substring(0, separador) : endereco;
            var porta = separador > 0 ? endereco.Substring(separador + 1) : "3306";
            var banco = string.IsNullOrWhiteSpace(bancoDeDados) ? "" : $"Database={bancoDeDados.Replace("\"", "")};";
            return $"Server={servidor};Port={porta};{banco}User ID={connectionString.DbUser};Password={connectionString.DbPassword};Default Command Timeout=0;Allow User Variables=true";
        }

        /// <summary>
        /// linq2db's MariaDB provider over MySqlConnector, as the HANA mode needs it: a name already in double quotes (the
        /// repositories' "\"Id\"" when IsHana) is kept as HANA's builder keeps it (ANSI_QUOTES reads it), and HANA's
        /// system views that the program's own SQL names are answered from MariaDB's information_schema.
        /// </summary>
        public static readonly IDataProvider ProvedorDoLinqToDb = new ProvedorLinqToDbMariaDb();

        private sealed class ProvedorLinqToDbMariaDb : MySqlDataProvider
        {
            public ProvedorLinqToDbMariaDb() : base(ProviderName.MariaDB10MySqlConnector, MySqlVersion.MariaDB10, MySqlProvider.MySqlConnector)
            {
            }

            public override ISqlBuilder CreateSqlBuilder(MappingSchema mappingSchema, DataOptions dataOptions) =>
                new ConstrutorDeSqlMariaDb(this, mappingSchema, dataOptions, GetSqlOptimizer(dataOptions), SqlProviderFlags);

            public override DbCommand InitCommand(LinqToDB.Data.DataConnection dataConnection, DbCommand command, CommandType commandType, string commandText, LinqToDB.Data.DataParameter[] parameters, bool withParameters) =>
                base.InitCommand(dataConnection, command, commandType, VistasDaHana(commandText), parameters, withParameters);
        }

        // HANA's system views (SCHEMAS, PUBLIC.M_TABLES, SYS.TABLE_COLUMNS) as MariaDB's information_schema gives them, with
        // HANA's column names; a schema's name in upper case, as HANA keeps an unquoted name (MariaDB keeps it in lower case).
        static readonly (Regex vista, string consulta)[] VistasDoSistemaDaHana =
        {
            (new Regex(@"(?<=\bFROM\s+)SCHEMAS\b", RegexOptions.IgnoreCase),
                "(SELECT UPPER(SCHEMA_NAME) AS SCHEMA_NAME FROM information_schema.SCHEMATA) AS \"SCHEMAS\""),
            (new Regex(@"\b(PUBLIC\.)?M_TABLES\b", RegexOptions.IgnoreCase),
                "(SELECT UPPER(TABLE_SCHEMA) AS SCHEMA_NAME, TABLE_NAME FROM information_schema.TABLES) AS \"M_TABLES\""),
            (new Regex(@"\bSYS\.TABLE_COLUMNS\b", RegexOptions.IgnoreCase),
                "(SELECT UPPER(TABLE_SCHEMA) AS SCHEMA_NAME, TABLE_NAME, COLUMN_NAME FROM information_schema.COLUMNS) AS \"TABLE_COLUMNS\""),
        };

        // HANA takes a comment opened by "--" with no space after it ("--- Par"); MariaDB wants the space.
        static readonly Regex ComentarioDaHana = new Regex(@"(?<=\s)--(?=\S)");

        static string VistasDaHana(string sql) =>
            sql == null ? null : ComentarioDaHana.Replace(VistasDoSistemaDaHana.Aggregate(sql, (texto, v) => v.vista.Replace(texto, v.consulta)), "-- ");

        /// <summary>MariaDB's SQL builder, keeping a name that is already in double quotes.</summary>
        private sealed class ConstrutorDeSqlMariaDb : MySqlSqlBuilder
        {
            public ConstrutorDeSqlMariaDb(IDataProvider provider, MappingSchema mappingSchema, DataOptions dataOptions, ISqlOptimizer sqlOptimizer, SqlProviderFlags sqlProviderFlags)
                : base(provider, mappingSchema, dataOptions, sqlOptimizer, sqlProviderFlags)
            {
            }

            ConstrutorDeSqlMariaDb(BasicSqlBuilder pai) : base(pai)
            {
            }

            protected override bool SupportsColumnAliasesInSource => true;

            protected override ISqlBuilder CreateSqlBuilder() => new ConstrutorDeSqlMariaDb(this) { HintBuilder = HintBuilder };

            public override StringBuilder Convert(StringBuilder sb, string value, ConvertType convertType)
            {
                var ehParametro = convertType == ConvertType.NameToQueryParameter || convertType == ConvertType.NameToCommandParameter
                                  || convertType == ConvertType.NameToSprocParameter || convertType == ConvertType.SprocParameterToName;
                return !ehParametro && value != null && value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"'
                    ? sb.Append(value)
                    : base.Convert(sb, value, convertType);
            }
        }

        /// <summary>
        /// The migrations' processor in the HANA mode: HANA's, or MySQL's on MariaDB.
        /// </summary>
        public static IMigrationRunnerBuilder AddHanaOuMariaDb(this IMigrationRunnerBuilder builder, IDbConnectionString connectionString)
        {
            if (!connectionString.EhMariaDb())
                return builder.AddHana();
            builder.AddMySql5();
            builder.Services.AddScoped<MySqlQuoter, QuoterMariaDb>();
            builder.Services.AddScoped<MySql5Processor, ProcessadorMariaDb>();
            return builder;
        }

        /// <summary>
        /// MySQL's processor, answering also to the migrations' IfDatabase("Hana"), since the add-on runs in its HANA
        /// mode on MariaDB: the HANA branches' given SQL runs here, with HANA's column-change form
        /// ALTER TABLE t ALTER (c type) read as MariaDB's MODIFY c type and UPDATE … FROM as MariaDB's joined UPDATE.
        /// </summary>
        private class ProcessadorMariaDb : MySql5Processor
        {
            static readonly Regex AlterDaHana = new Regex(@"\bALTER\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            public ProcessadorMariaDb(MySqlDbFactory factory, MySql5Generator generator, ILogger<MySql5Processor> logger, IOptionsSnapshot<ProcessorOptions> options, IConnectionStringAccessor connectionStringAccessor)
                : base(factory, generator, logger, options, connectionStringAccessor)
            {
            }

            public override IList<string> DatabaseTypeAliases => base.DatabaseTypeAliases.Concat(new[] { ConstantesDoBancoDados.HanaForMigration }).ToList();

            public override void Execute(string template, params object[] args)
            {
                if (EhProcedimentoDaHana(template)) { Logger.LogWarning("Procedimento SQLScript da HANA não roda no MariaDB; pulado."); return; }
                base.Execute(ParaMariaDb(template), args);
            }

            // HANA's SQLScript procedures (CREATE PROCEDURE … LANGUAGE SQLSCRIPT) have no MariaDB form: they are left out
            // here, and dropping one is done only if it exists.
            static bool EhProcedimentoDaHana(string sql) => sql != null && Regex.IsMatch(sql, @"\bLANGUAGE\s+SQLSCRIPT\b", RegexOptions.IgnoreCase);

            // MariaDB takes a new auto-increment column only as a key, so an identity key column is added with its key,
            // and an identity column beside a table's own key as unique.
            public override void Process(FluentMigrator.Expressions.CreateColumnExpression expression)
            {
                if (!expression.Column.IsIdentity)
                {
                    base.Process(expression);
                    return;
                }
                var chave = expression.Column.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE";
                var sql = Generator.Generate(expression).Trim().TrimEnd(';');
                Process(sql.Contains(chave) ? sql : sql + " " + chave);
            }

            protected override void Process(string sql)
            {
                if (EhProcedimentoDaHana(sql)) { Logger.LogWarning("Procedimento SQLScript da HANA não roda no MariaDB; pulado."); return; }
                base.Process(ParaMariaDb(sql));
            }

            static readonly Regex UpdateComFrom = new Regex(@"^\s*UPDATE\s+(\S+)\s+SET\s+(.*?)\s+FROM\s+(.*?)(\s+WHERE\s+.*)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // HANA's and SQL Server's UPDATE alias SET … FROM joins is MariaDB's UPDATE joins SET ….
            // HANA's and SQL Server's long texts (NCLOB, NVARCHAR(MAX)) are MariaDB's LONGTEXT, and a string column of 1000
            // characters or more is a TEXT, so that a table's strings fit in MariaDB's 65535-byte row; HANA's
            // TO_VARCHAR(date, 'YYYYMM') is DATE_FORMAT; a procedure is dropped only if it exists (SQLScript ones are left out).
            static readonly Regex TextoLongo = new Regex(@"\bNCLOB\b|\bN?VARCHAR\s*\(\s*MAX\s*\)", RegexOptions.IgnoreCase);
            static readonly Regex TextoGrande = new Regex(@"\bN?VARCHAR\s*\(\s*(\d{4,})\s*\)", RegexOptions.IgnoreCase);
            static readonly Regex ToVarcharDeData = new Regex(@"\bTO_VARCHAR\s*\(([^,()]+),\s*'([YMD]+)'\s*\)", RegexOptions.IgnoreCase);

            static string ParaMariaDb(string sql)
            {
                if (sql == null) return null;
                sql = TextoLongo.Replace(sql, "LONGTEXT");
                if (Regex.IsMatch(sql, @"^\s*(CREATE|ALTER)\s+TABLE\b", RegexOptions.IgnoreCase))
                    sql = TextoGrande.Replace(sql, "TEXT");
                sql = ToVarcharDeData.Replace(sql, m => $"DATE_FORMAT({m.Groups[1].Value}, '{m.Groups[2].Value.Replace("YYYY", "%Y").Replace("MM", "%m").Replace("DD", "%d")}')");
                sql = Regex.Replace(sql, @"^\s*DROP\s+PROCEDURE\s+(?!IF\s+EXISTS)", "DROP PROCEDURE IF EXISTS ", RegexOptions.IgnoreCase);
                if (sql.TrimStart().StartsWith("ALTER TABLE", StringComparison.OrdinalIgnoreCase))
                    return AlterDaHana.Replace(sql, "MODIFY $1");
                var update = UpdateComFrom.Match(sql);
                return update.Success && !Regex.IsMatch(update.Groups[2].Value, @"\bSELECT\b", RegexOptions.IgnoreCase) ? $"UPDATE {update.Groups[3].Value} SET {update.Groups[2].Value}{update.Groups[4].Value}" : sql;
            }
        }


        /// <summary>
        /// MySQL's quoter, with the server's timestamp for the migrations' CurrentDateTimeOffset default, which
        /// MySQL's generator doesn't write and MariaDB takes as CURRENT_TIMESTAMP.
        /// </summary>
        private class QuoterMariaDb : MySqlQuoter
        {
            public override string FormatSystemMethods(SystemMethods value) =>
                value == SystemMethods.CurrentDateTimeOffset ? "CURRENT_TIMESTAMP" : base.FormatSystemMethods(value);
        }

    }
}
