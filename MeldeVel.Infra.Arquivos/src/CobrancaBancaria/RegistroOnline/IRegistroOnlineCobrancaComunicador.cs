/*
 * Adds a settable list of API parameters to the online process communicator.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline
{
  public interface IRegistroOnlineCobrancaComunicador : IProcessoOnlineComunicador
  {
    List<IParametroApi> ParametrosApi { get; set; }

  }
}
