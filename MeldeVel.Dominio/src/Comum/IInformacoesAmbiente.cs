/*
 * Carries a settable machine name and a connection Service object.
 */
using InventApp.Client.ServicesConnection;

namespace MeldeVel.Dominio.Comum
{
    public interface IInformacoesAmbiente
    {
        string NomeMaquina { get; set; }
        Service ServicoDeConexao { get; set; }
    }
}
