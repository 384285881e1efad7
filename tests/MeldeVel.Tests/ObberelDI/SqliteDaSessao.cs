using System;
using System.IO;
using Obberel.DI;

namespace MeldeVel.Tests.ObberelDI
{
    /// <summary>
    /// Points the Obberel.DI connection at a fresh SQLite file through Mono's own provider
    /// (Mono.Data.Sqlite), in the code's HANA mode; the company database is SQLite's "main".
    /// </summary>
    public sealed class SqliteDaSessao : IDisposable
    {
        private readonly string _arquivo = Path.Combine(Path.GetTempPath(), "obberel-di-" + Guid.NewGuid().ToString("N") + ".db");

        public SqliteDaSessao()
        {
            Connection.Instance = new Connection
            {
                ConnectionParameter = new ConnectionParameter
                {
                    CompanyDb = "main",
                    IsHostedEnvironment = true,
                    DbServerType = DbServerType.dst_HANADB,
                    ConnectionType = "Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756",
                    ConnectionString = "Data Source=" + _arquivo
                }
            };
        }

        public void Dispose()
        {
            Connection.Instance = null;
            File.Delete(_arquivo);
        }
    }
}
