using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi;
#region IIntegracaoVanOnlineApi
/// <summary>
/// Static description of a transfer network's API (codes, URLs, fields the settings screen shows).
/// </summary>
public interface IIntegracaoVanOnlineApi : IProcessoOnlineApi
{
}
#endregion IIntegracaoVanOnlineApi

#region IIntegracaoVanOnlineComunicador
/// <summary>
/// Communicator of a transfer network's API.
/// </summary>
public interface IIntegracaoVanOnlineComunicador : IProcessoOnlineComunicador
{
}
#endregion IIntegracaoVanOnlineComunicador
