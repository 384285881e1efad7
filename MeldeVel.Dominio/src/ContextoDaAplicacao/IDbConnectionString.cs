/*
 * Connection settings contract. Settable server, company database, add-on database, credentials
 * and database flavour sit alongside read-only connection strings, including variants for the
 * add-on and for no database. ObterConnectionString gives the string for a named database.
 */
namespace MeldeVel.Dominio.ContextoDaAplicacao
{
    public interface IDbConnectionString
    {
        bool AmbienteCloud { get; set; }
        string CompanyDb { get; set; }
        string BancoDoAddon { get; set; }
        
        string ConnectionString { get; }
        string ConnectionStringDoAddon { get; }
        string ConnectionStringSemBanco { get; }
        string DbPassword { get; set; }
        string DbUser { get; set; }
        bool IsHana { get; set; }
        string ProviderName { get; }
        string Server { get; set; }
        string UserName { get; set; }
        string CommonDb { get; }
        string BancoDeDadosDoAddon { get; }

        string ObterConnectionString(string dbName);
    }

    /// <summary>
    /// Adds Service Layer session data, namely SessionId, Version, SessionTimeout, Password and
    /// ServiceLayer, to the database settings. IServiceLayerApi accepts this type.
    /// </summary>
    public interface IDbConnectionStringApi : IDbConnectionString
    {
        string SessionId { get; set; }
        string Version { get; set; }
        int SessionTimeout { get; set; }
        string Password { get; set; }
        string ServiceLayer { get; set; }
    }
}
