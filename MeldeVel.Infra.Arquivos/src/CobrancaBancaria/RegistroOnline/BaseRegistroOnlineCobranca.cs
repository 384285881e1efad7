using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline
{
    /// <summary>
    /// Base class of each bank's boleto-registration API handler, as BasePagamentoOnline is for
    /// payments. FabricaDeRegistroOnlineCobranca and RegistrosOnlineCobrancaApis find its direct
    /// subclasses by reflection, under the CodigoApi of the RegistroOnlineCobrancaApi that each
    /// constructor sets.
    /// </summary>
    public abstract class BaseRegistroOnlineCobranca : BaseServicoProcessoOnline
    {
        /// <summary>
        /// Credentials, URIs, token and documents of the registration (the RegistroOnlineCobranca
        /// that created this handler).
        /// </summary>
        public IRegistroOnlineCobranca RegistroOnlineCobranca
        {
            get { return (IRegistroOnlineCobranca)ProcessoOnline; }
            set { ProcessoOnline = value; }
        }

        /// <summary>
        /// The bank API's communicator (URI, authentication, requests).
        /// </summary>
        protected IRegistroOnlineCobrancaComunicador ComunicadorWebService
        {
            get { return (IRegistroOnlineCobrancaComunicador)ProcessoOnlineComunicador; }
            set { ProcessoOnlineComunicador = value; }
        }

        /// <summary>
        /// The API's description.
        /// </summary>
        public IRegistroOnlineCobrancaApi RegistroOnlineCobrancaApi
        {
            get { return (IRegistroOnlineCobrancaApi)ProcessoOnlineApi; }
            set { ProcessoOnlineApi = value; }
        }

        /// <summary>
        /// Which operation to run (registration, query, cancellation, test...).
        /// </summary>
        public EnumTipoProcessoWebService ProcessoWebService { get; set; }

        /// <summary>
        /// Documents to be processed online.
        /// </summary>
        internal List<DocumentoCobranca> DocumentosDeCobranca { get; set; }

        /// <summary>
        /// Each bank turns its own raw web-service response into the shared IRegistroOnlineCobranca.
        /// </summary>
        protected abstract IRegistroOnlineCobranca ConverterRespostaRegistro(Object respostaDoWebService);

        /// <summary>
        /// Runs the handler's connection test and returns its answer.
        /// </summary>
        public Object TestarComunicacaoComWebService()
        {
            return RespostaDaComunicacaoDoWebService;
        }
    }
}
