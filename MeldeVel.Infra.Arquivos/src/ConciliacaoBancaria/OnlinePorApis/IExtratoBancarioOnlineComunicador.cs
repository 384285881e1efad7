/*
 * Communicator contract that extends IProcessoOnlineComunicador with the settable API parameter
 * and account lists shared by the online statement contracts.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public interface IExtratoBancarioOnlineComunicador : IProcessoOnlineComunicador
    {
        List<IParametroApi> ParametrosApi { get; set; }
        List<ContasApi> ContasApi { get; set; }
    }
}
