/*
 * Runs online boleto operations for one contract through the handler the factory builds for
 * CodigoApi. Each call gets a fresh handler, points it back at this object for credentials, URIs
 * and token, and hands it the shared document list.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline
{
    /// <summary>
    /// Online boleto registration, as PagamentoOnline is for payments: holds the contract's
    /// credentials and documents and hands them to the handler of its CodigoApi.
    /// </summary>
    public class RegistroOnlineCobranca : IRegistroOnlineCobranca
    {
        public RegistroOnlineCobranca()
        {
            // The setter is private, so this is the object's one list, never null.
            DocumentosDeCobranca = new List<DocumentoCobranca>();
        }

        public string CodigoApi { get; set; }

        public string BancoCodigo { get; set; }

        public string WsUriToken { get; set; }

        public string WsUriRegistro { get; set; }

        public string Token { get; set; }

        public System.DateTime ValidadeToken { get; set; }

        public string ChaveAutenticacao1 { get; set; }

        public string ChaveAutenticacao2 { get; set; }

        public string ChaveAutenticacao3 { get; set; }

        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        public object Certificado { get; set; }

        public string LayoutCodigo { get; set; }

        public List<DocumentoCobranca> DocumentosDeCobranca { get; private set; }

        public IContaCorrenteCobranca ContaCorrenteCobranca { get; set; }

        public bool GerarQrCodePix { get; set; }

        public List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        /// Adds the documents to DocumentosDeCobranca and runs the operation on the handler of
        /// CodigoApi, which updates the same documents.
        /// </summary>
        public void ProcessarNoWebService(List<IDocumento> documentos, EnumTipoProcessoWebService operacao)
        {
            // Documents are appended, so those of earlier calls stay in the list; each must be a
            // DocumentoCobranca or the cast throws, with earlier ones of this call already added.
            documentos.ForEach(f => DocumentosDeCobranca.Add((DocumentoCobranca)f));

            var registrador = ObtenhaRegistrador();
            // The handler gets this same list instance, so its updates to the documents show here.
            registrador.DocumentosDeCobranca = DocumentosDeCobranca;
            registrador.ProcessoWebService = operacao;
            registrador.ProcessarNoWebService();
        }

        public string TestarComunicacaoComWebService()
        {
            return ObtenhaRegistrador().TestarComunicacaoComWebService().ToString();
        }

        private BaseRegistroOnlineCobranca ObtenhaRegistrador()
        {
            var registrador = FabricaDeRegistroOnlineCobranca.ObtenhaInstancia().CrieManipuladorDeWebService(CodigoApi);
            // Needed before the handler runs, since its RegistroOnlineCobranca property casts
            // ProcessoOnline to read these settings.
            registrador.ProcessoOnline = this;
            return registrador;
        }
    }
}
