/*
 * Gives webhook handlers typed views of the communicator, integration record and API descriptor
 * that the online-processing base class stores as general values. Each getter casts the stored
 * value and each setter writes through, so both names share one slot.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.WebHook
{
    public abstract class BaseServicoIntegracaoWebHook : BaseServicoProcessoOnline
    {
        protected IIntegracaoWebHookComunicador ComunicadorWebService
        {
            get => (IIntegracaoWebHookComunicador) ProcessoOnlineComunicador;
            set => ProcessoOnlineComunicador = value;
        }

        public IIntegracaoWebHook IntegracaoWebHook
        {
            get => (IIntegracaoWebHook) ProcessoOnline;
            set => ProcessoOnline = value;
        }

        public IIntegracaoWebHookApi IntegracaoWebHookApi
        {
            get => (IIntegracaoWebHookApi) ProcessoOnlineApi;
            set => ProcessoOnlineApi = value;
        }
                
    }
}
