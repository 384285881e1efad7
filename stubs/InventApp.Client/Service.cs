// Stand-in for the maker's InventApp.Client service registry: a service record as kept in the LiteDB registry
// (one Windows service "INV_<Id>" per record), with its connection and its parameters.
using System.Collections.Generic;
using LiteDB;

namespace InventApp.Client.ServicesConnection
{
    public class Service
    {
        [BsonId]
        public string Id { get; set; }
        public string Name { get; set; }
        public string AppName { get; set; }
        public string AppVersion { get; set; }
        /// <summary>The command the service is started with (a DefinicaoDeServico.Commando, e.g. "--apiRest").</summary>
        public string Arguments { get; set; }
        public string ServiceConnectionId { get; set; }
        public ServiceConnection Connection { get; set; }
        /// <summary>Path of the LiteDB file that receives this service's event log.</summary>
        public string BancoDadosLog { get; set; }
        public List<ServiceParametro> Parametros { get; set; } = new List<ServiceParametro>();
        public string Schema { get; set; } = "http";
        public string Host { get; set; }
        public int? Port { get; set; }
    }

    public partial class ServiceParametro
    {
        public string Nome { get; set; }
        public string Valor { get; set; }
    }

    public enum DBProviderEnum
    {
        SQLServer,
        HANA
    }

    /// <summary>Connection to the SAP Business One company and its database server.</summary>
    public partial class ServiceConnection
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public DBProviderEnum DBProviderEnum { get; set; }
        public string FullServerName { get; set; }
        public string DBUser { get; set; }
        public string DBPassword { get; set; }
        public string DBName { get; set; }
        public string SAPHost { get; set; }
        public string SAPUserName { get; set; }
        public string SAPUserPassword { get; set; }
        public bool AmbienteCloud { get; set; }
    }
}
