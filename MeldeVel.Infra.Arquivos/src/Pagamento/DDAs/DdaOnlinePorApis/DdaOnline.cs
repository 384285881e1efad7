/*
 * Holds one DDA request's settings, credentials and period, and drives its processing. Documents
 * are cast into the transaction list, and a handler is chosen by CodigoApi and built by the shared
 * factory. The handler then receives this instance, the list and the process kind, and after that
 * the inherited web service processing runs.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis
{
    public class DdaOnline : IDdaOnline
    {
        public DdaOnline()
        {
            DdaTransacoes = new List<DdaTransacao>();
        }
        public string CodigoApi { get; set; }
        public string BancoCodigo { get; set; }
        public IEntidadeBancaria Cedente { get; set; }
        public string WsUriToken { get; set; }
        public string WsUriRegistro { get; set; }
        public string Token { get; set; }
        public string RefreshToken { get; set; }
        public System.DateTime ValidadeToken { get; set; }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }
        public List<DdaTransacao> DdaTransacoes { get; private set;}
        public object Certificado { get; set; }
        public string LayoutCodigo { get; set; }
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        public List<IParametroApi> ParametrosApi { get; set; }
        public string NomeDoArquivo { get; set; }
        public System.DateTime DataDoArquivo { get; set; }
        public System.DateTime DataInicial { get; set; }
        public System.DateTime DataFinal { get; set; }
        public string NrUltimoRegistro { get; set; }
        public IEntidadeBancaria Sacado { get; set; }
        public IIdentificacaoDaContaCorrente ContaSacado { get; set; }

        public void ProcessarNoWebService(List<IDocumento> documentosCobranca, EnumTipoProcessoWebService processoWebService)
        {
            // Each document must be a DdaTransacao or the cast throws. The list is never cleared,
            // so a second call on the same instance hands the earlier documents over again along
            // with the new ones.
            documentosCobranca.ForEach(documento => DdaTransacoes.Add((DdaTransacao)documento));
            var registrar = ObtenhaRegistradorDeDda();
            // The handler gets the same list object, not a copy, so later changes to DdaTransacoes
            // are visible to it.
            registrar.DdaTransacaos = DdaTransacoes;
            registrar.ProcessoWebService = processoWebService;
            registrar.ProcessarNoWebService();

        }

        /// <summary>
        /// Builds a new handler on every call, which includes a fresh reflection scan of the
        /// available APIs.
        /// </summary>
        private BaseDdaOnline ObtenhaRegistradorDeDda()
        {
            var fabrica = FabricaDeDdaOnline.ObtenhaInstancia();
            var apis = new DdaOnlineApis();
            // Picks the first API whose CodigoApi equals this one under case-sensitive comparison;
            // when nothing matches, null is passed to the factory.
            var apiDda = apis.ObterTodasAsApis().FirstOrDefault(f => f.CodigoApi == CodigoApi);
            var registrar = fabrica.CrieManipuladorDeWebService(apiDda);
            // Links the handler back to this instance, so its DdaOnline property returns these
            // settings.
            registrar.ProcessoOnline = this;
            return registrar;
        }
        public string TestarComunicacaoComWebService()
        {
            var registrar = ObtenhaRegistradorDeDda();
            // A null response from the handler makes ToString throw NullReferenceException.
            return registrar.TestarComunicacaoComWebService().ToString();
        }
    }

}
