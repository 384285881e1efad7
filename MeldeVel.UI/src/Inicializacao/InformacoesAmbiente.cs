using MeldeVel.Dominio.Comum;

namespace MeldeVel.UI.Inicializacao;

/// <summary>
/// The machine the add-on runs on; the add-on runs for no registered service, so ServicoDeConexao stays empty.
/// </summary>
public class InformacoesAmbiente : IInformacoesAmbiente
{
    public string NomeMaquina { get; set; }
    public InventApp.Client.ServicesConnection.Service ServicoDeConexao { get; set; }
}
