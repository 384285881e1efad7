using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis
{
    /// <summary>
    /// <para>Base dos Serviços disponíveis relacionados</para>
    /// <para>à integração com administrações de crédito online.</para>
    /// </summary>
    public abstract class BaseServicoAdminCreditoOnline : BaseServicoProcessoOnline
    {
        /// <summary>
        /// Recupere ou Inicialize o comunicador do web service
        /// </summary>
        protected IIntegracaoAdminCreditoOnlineComunicador ComunicadorWebService
        {
            // Typed view over the shared communicator slot of the base class. The cast throws
            // InvalidCastException if something of another type was stored there.
            get { return (IIntegracaoAdminCreditoOnlineComunicador)ProcessoOnlineComunicador; }
            set { ProcessoOnlineComunicador = value; }
        }

        /// <summary>
        /// Recupere ou inicialize a integração com a administração de crédito
        /// </summary>
        public IIntegracaoAdminCreditoOnline IntegracaoAdminCreditoOnline
        {
            // Reads and writes the same slot as ProcessoOnline, so assigning here also replaces it
            // for the base class.
            get { return (IIntegracaoAdminCreditoOnline)ProcessoOnline; }
            set { ProcessoOnline = value; }
        }

        /// <summary>
        /// Implementação específica da API
        /// </summary>
        public IIntegracaoAdminCreditoOnlineApi IntegracaoAdminCreditoOnlineApi
        {
            // Same slot as ProcessoOnlineApi. The API listing reads that property to collect each
            // handler's API description.
            get { return (IIntegracaoAdminCreditoOnlineApi)ProcessoOnlineApi; }
            set { ProcessoOnlineApi = value; }
        }
    }
}
