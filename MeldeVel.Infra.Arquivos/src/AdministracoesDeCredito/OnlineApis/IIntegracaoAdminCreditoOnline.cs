using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis
{
    /// <summary>
    /// One credit bureau's online settings and the credit-analysis transactions sent to it.
    /// <seealso cref="IntegracaoAdminCreditoOnline"/>
    /// </summary>
    public interface IIntegracaoAdminCreditoOnline : IProcessoOnline
    {
        EnumTipoProcessoWebService ProcessoAnaliseCredito { get; set; }

        List<TransacaoAnaliseCredito> TransacoesAnaliseCredito { get; }
    }

    /// <summary>
    /// Static description of a credit bureau's API (codes, URLs, fields the settings screen shows).
    /// </summary>
    public interface IIntegracaoAdminCreditoOnlineApi : IProcessoOnlineApi
    {
    }

    /// <summary>
    /// Communicator of a credit bureau's API.
    /// </summary>
    public interface IIntegracaoAdminCreditoOnlineComunicador : IProcessoOnlineComunicador
    {
    }
}
