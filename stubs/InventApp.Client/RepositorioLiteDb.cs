// Stand-in for the maker's InventApp.Client LiteDB repositories, over the real LiteDB package. The file's place is
// given to the constructor; when it is null it comes from the setting "InventApp.Client.LiteDb" (appSettings of the
// running program) or the environment variable INVENTAPP_LITEDB, else "InventApp.db" beside the program.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using LiteDB;
using InventApp.Client.ServicesConnection;

namespace InventApp.Client.InfrasLiteDb
{
    public partial class RepositorioLiteDb<T>
    {
        public const string NomeDaConfiguracao = "InventApp.Client.LiteDb";
        public string CaminhoDoBanco { get; }
        protected readonly string NomeDaColecao;

        public RepositorioLiteDb(string caminhoDoBanco, string nomeDaColecao = null)
        {
            CaminhoDoBanco = string.IsNullOrEmpty(caminhoDoBanco) ? CaminhoPadrao() : caminhoDoBanco;
            NomeDaColecao = nomeDaColecao ?? typeof(T).Name;
        }

        public static string CaminhoPadrao()
        {
            string caminho = null;
            try { caminho = ConfigurationManager.AppSettings[NomeDaConfiguracao]; } catch (ConfigurationErrorsException) { }
            if (string.IsNullOrEmpty(caminho)) caminho = Environment.GetEnvironmentVariable("INVENTAPP_LITEDB");
            if (string.IsNullOrEmpty(caminho)) caminho = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InventApp.db");
            return caminho;
        }

        protected TResult Usar<TResult>(Func<ILiteCollection<T>, TResult> acao)
        {
            var pasta = Path.GetDirectoryName(Path.GetFullPath(CaminhoDoBanco));
            if (!string.IsNullOrEmpty(pasta)) Directory.CreateDirectory(pasta);
            // Shared mode: the service, its --mult-* children and the admin screen open the same file.
            using var db = new LiteDatabase(new ConnectionString { Filename = CaminhoDoBanco, Connection = ConnectionType.Shared });
            return acao(db.GetCollection<T>(NomeDaColecao));
        }

        public T ObterPorId(string id) => Usar(c => c.FindById(new BsonValue(id)));

        /// <summary>All records, read at once, for LINQ filtering by the caller.</summary>
        public IEnumerable<T> ObterQuery() => Usar(c => new List<T>(c.FindAll()));

        public T Salvar(T item) => Usar(c => { c.Upsert(item); return item; });
    }

    /// <summary>The service registry.</summary>
    public partial class ServiceLiteDbRepositorio : RepositorioLiteDb<Service>
    {
        public ServiceLiteDbRepositorio(string caminhoDoBanco) : base(caminhoDoBanco, "services")
        {
        }
    }
}
