using MeldeVel.Dominio.Comum;

namespace MeldeVel.Service.Configuration
{
    using InventApp.Client.ServicesConnection;

    /// <summary>
    /// The machine and the service record (from the InventApp.Client registry) this process runs for.
    /// </summary>
    public class InformacoesAmbiente : IInformacoesAmbiente
    {
        public string NomeMaquina { get; set; }
        public Service ServicoDeConexao { get; set; }
    }
}
