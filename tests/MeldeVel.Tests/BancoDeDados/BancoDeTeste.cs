/*
 * Gives the database tests a MariaDB connection and helpers. NovaConexao drops and recreates the
 * company and add-on databases, so each call starts them empty and reusing a name wipes what an
 * earlier test left. Executar and Escalar each open their own connection to the named database,
 * run SQL and close it. Ddl builds a CREATE TABLE statement from the LinqToDB column mapping of an
 * entity, so tests can create the program's tables without the real schema.
 */
using System;
using System.IO;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MySqlConnector;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// The MariaDB server the database tests use, in the add-on's HANA mode: MELDEVEL_MARIADB ("host:port", default
    /// 127.0.0.1:3306) with user and password MELDEVEL_MARIADB_USER / MELDEVEL_MARIADB_PASSWORD (default meldevel).
    /// .ci/run starts it. Each test gets fresh databases of its own.
    /// </summary>
    internal static class BancoDeTeste
    {
        /// <summary>
        /// Expression-bodied, so the environment is read again on every access.
        /// </summary>
        static string Endereco => Environment.GetEnvironmentVariable("MELDEVEL_MARIADB") ?? "127.0.0.1:3306";
        static string Usuario => Environment.GetEnvironmentVariable("MELDEVEL_MARIADB_USER") ?? "meldevel";
        static string Senha => Environment.GetEnvironmentVariable("MELDEVEL_MARIADB_PASSWORD") ?? "meldevel";

        public static DbConnectionString NovaConexao(string companhia, string addon)
        {
            var conexao = new DbConnectionString
            {
                Server = ProvedorMariaDb.Prefixo + Endereco,
                DbUser = Usuario,
                DbPassword = Senha,
                CompanyDb = companhia,
                BancoDoAddon = addon,
                IsHana = true,
            };
            // Both databases are dropped and created in the same way, with their names in double
            // quotes.
            foreach (var banco in new[] { companhia, addon })
                Executar(conexao, "", $"DROP DATABASE IF EXISTS \"{banco}\"", $"CREATE DATABASE \"{banco}\"");
            return conexao;
        }

        /// <summary>
        /// Commands run in the given order on one connection. A failing command throws and stops
        /// the rest, and the commands already run stay applied.
        /// </summary>
        public static void Executar(DbConnectionString conexao, string banco, params string[] comandos)
        {
            using var conn = new MySqlConnection(conexao.StringDeConexaoMariaDb(banco));
            conn.Open();
            foreach (var sql in comandos)
            {
                using var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        public static object Escalar(DbConnectionString conexao, string banco, string sql)
        {
            using var conn = new MySqlConnection(conexao.StringDeConexaoMariaDb(banco));
            conn.Open();
            using var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            // ADO.NET returns the first column of the first row: null when no row comes back,
            // DBNull when the value is SQL NULL.
            return cmd.ExecuteScalar();
        }

        /// <summary>The folder of the tests' SQL data (BancoDeDados/Dados beside the test assembly).</summary>
        public static string Dados => Path.Combine(Path.GetDirectoryName(typeof(BancoDeTeste).Assembly.Location), "BancoDeDados", "Dados");

        /// <summary>A table with the mapped columns of an entity (strings as VARCHAR(100)).</summary>
        public static string Ddl(Type tipo, string tabela)
        {
            // Only properties with a ColumnAttribute become columns. Unmapped properties are
            // skipped.
            var colunas = tipo.GetProperties().Select(p => (p, c: (LinqToDB.Mapping.ColumnAttribute)Attribute.GetCustomAttribute(p, typeof(LinqToDB.Mapping.ColumnAttribute))))
                .Where(x => x.c != null).Select(x =>
                {
                    // Nullable types are unwrapped, so int? maps like int.
                    var t = Nullable.GetUnderlyingType(x.p.PropertyType) ?? x.p.PropertyType;
                    // Any type not listed, such as an enum or long, falls back to INT, and double
                    // shares decimal's DECIMAL(19,6).
                    var sql = t == typeof(string) ? "VARCHAR(100)" : t == typeof(decimal) || t == typeof(double) ? "DECIMAL(19,6)" : t == typeof(DateTime) ? "DATETIME" : t == typeof(char) ? "CHAR(1)" : t == typeof(bool) ? "BOOLEAN" : "INT";
                    // The mapped name wins over the property name. For example, a property with
                    // [Column("ID")] of type int? gives "ID" INT.
                    return $"\"{x.c.Name ?? x.p.Name}\" {sql}";
                }).Distinct();
            return $"CREATE TABLE {tabela} ({string.Join(", ", colunas)})";
        }
    }
}
