/*
 * Gives VAN-specific typed access to the untyped slots of BaseServicoProcessoOnline. Each getter
 * casts the stored base value to the VAN interface, and each setter writes straight back to that
 * same slot, so both views always share one object.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi
{
    public abstract class BaseServicoIntegracaoVanOnline : BaseServicoProcessoOnline
    {
        /// <summary>
        /// Comunicador da Integração com VAN Online
        /// </summary>
        protected IIntegracaoVanOnlineComunicador ComunicadorWebService
        {
            // The direct cast throws InvalidCastException if the slot holds a communicator of
            // another interface. A null value comes back as null.
            get => (IIntegracaoVanOnlineComunicador)base.ProcessoOnlineComunicador;
            set => base.ProcessoOnlineComunicador = value;
        }

        /// <summary>
        /// Integração com VAN Online
        /// </summary>
        public IIntegracaoVanOnline IntegracaoVanOnline
        {
            get => (IIntegracaoVanOnline)base.ProcessoOnline;
            set => base.ProcessoOnline = value;
        }

        public IIntegracaoVanOnlineApi IntegracaoVanOnlineApi
        {
            get => (IIntegracaoVanOnlineApi) base.ProcessoOnlineApi;
            set => base.ProcessoOnlineApi = value;
        }
    }
}
