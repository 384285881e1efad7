using System;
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
            foreach (var banco in new[] { companhia, addon })
                Executar(conexao, "", $"DROP DATABASE IF EXISTS \"{banco}\"", $"CREATE DATABASE \"{banco}\"");
            return conexao;
        }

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
            return cmd.ExecuteScalar();
        }
    }
}
