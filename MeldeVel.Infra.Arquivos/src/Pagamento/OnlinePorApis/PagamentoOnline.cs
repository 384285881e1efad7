using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    /// <summary>
    /// A camada mais de negócio, que opera com a geração do cyronor
    /// </summary>
    public class PagamentoOnline : IPagamentoOnline
    {
        public PagamentoOnline()
        {
            // The list is created once and never cleared, so documents from earlier calls remain
            // in it.
            DocumentosPagamento = new List<DocumentoPagamento>();
        }

        /// <summary>
        /// Código da api que implementa/manipula o webserice a ser invocada. Ex: Tornevio_WebApi_PagamentosBoletoBancario_V3, Tornevio_WebApi_CobrancaBoletoBancario_V3, etc.
        /// </summary>
        public string CodigoApi { get; set; }

        /// <summary>
        /// Código do banco. Necessario caso não seja determinado pelo código da Api.
        /// </summary>
        public string BancoCodigo { get; set; }

        /// <summary>
        /// Cedente caso o código do banco não consiga ser determinado
        /// </summary>
        public IEntidadeBancaria Cedente { get; set; }

        /// <summary>
        /// Web Service Uri do certificado
        /// </summary>
        public string WsUriToken { get; set; }

        /// <summary>
        /// Web service Uri do registro do pagamento em si
        /// </summary>
        public string WsUriRegistro { get; set; }

        /// <summary>
        /// Token válido da API feito originalmente no login do cedente ou pelo refreshToken ao expirar
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Dados de RefreshToken para obter um Novo Bearer Token caso o mesmo tenha expirado.
        /// </summary>
        public string RefreshToken { get; set; }

        /// <summary>
        /// Data de expiração do token atual para validar e solicitar ou obter do banco um novo Token e RefreshToken.
        /// </summary>
        public System.DateTime ValidadeToken { get; set; }

        /// <summary>
        /// Dado Chave de Segurança para obtenção do Bearer Token pela Api logada do cliente.
        /// </summary>
        public string ChaveAutenticacao1 { get; set; }

        /// <summary>
        /// Dado Segredo de Segurança para obtenção do Bearer Token pela Api logada do cliente.
        /// </summary>
        public string ChaveAutenticacao2 { get; set; }

        /// <summary>
        /// Dado CpfCnpj do cliente para obtenção do Bearer Token pela Api logada do cliente.
        /// </summary>
        public string ChaveAutenticacao3 { get; set; }

        /// <summary>
        /// Lista dos pagamentos que serão registrados
        /// </summary>
        public List<DocumentoPagamento> DocumentosPagamento { get; private set; }

        /// <summary>
        /// Alguns Bancos está utilizando certificado Digital ICP para obter o token de autorização de acesso
        /// </summary>
        public object Certificado { get; set; }

        /// <summary>
        /// Registro de pagamento em layout definido por cada banco diferente
        /// </summary>
        public string LayoutCodigo { get; set; }

        /// <summary>
        /// Se for Produção carrega os dados de produção na hora de processar caso contrario é !Producao = Teste os dados caso existam
        /// </summary>
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        /// <summary>
        /// Lista dos parametros que vai carregar da Api para permitir customizações na api
        /// </summary>
        public List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        /// Processa o registro no webserice, se conecta, valida credenciais etc..
        /// </summary>
        /// <param name="documentosCobranca">lista dos documentos que serão processados</param>
        /// <param name="processoWebService">enum para especificar teste de conexão ou processamento real</param>
        public void ProcessarNoWebService(List<IDocumento> documentosCobranca, EnumTipoProcessoWebService processoWebService)
        {
            // Each item must be a DocumentoPagamento, or the cast throws. The documents are added
            // to whatever the list already holds.
            documentosCobranca.ForEach(f => DocumentosPagamento.Add((DocumentoPagamento)f));

            BasePagamentoOnline registradorDePagamento = ObtenhaRegistradorDePagamento();
            // The handler receives this same list, not a copy, so changes it makes to documents
            // are visible here.
            registradorDePagamento.DocumentosPagamento = DocumentosPagamento;
            registradorDePagamento.ProcessoWebService = processoWebService;
            // The handler is built before any call, so an unknown CodigoApi fails here before
            // anything is sent.
            registradorDePagamento.ProcessarNoWebService();
        }

        /// <summary>
        /// Obtém a Api "pluggable" a partir da fábrica usando o CodigoApi para obter o API
        /// </summary>
        private BasePagamentoOnline ObtenhaRegistradorDePagamento()
        {
            var fabricaPagamentoOnline = FabricaDePagamentoOnline.ObtenhaInstancia();
            // Looks up the API description for the current CodigoApi. If none matches, the result
            // is null, and the factory call below then throws.
            var cobrancasOnlineApis = new PagamentoOnlineApis();
            IPagamentoOnlineApi pagamentoOnlineApi = cobrancasOnlineApis.ObterTodasAsApis()
                .FirstOrDefault(c => c.CodigoApi == CodigoApi);

            BasePagamentoOnline baseCobranca = fabricaPagamentoOnline.CrieManipuladorDeWebService(pagamentoOnlineApi);
            // Gives the handler access to this object's credentials, token, certificate and URIs.
            baseCobranca.ProcessoOnline = this;
            return baseCobranca;
        }

        /// <summary>
        /// Verifica a comunicação com o serviço web do banco para validar se as credenciais,
        ///	o caminho dos certificados, status do site do banco estão ok
        /// </summary>
        public string TestarComunicacaoComWebService()
        {
            var registradorDePagamento = ObtenhaRegistradorDePagamento();
            // The handler's result is turned into a string, so a null result makes this line
            // throw.
            return registradorDePagamento.TestarComunicacaoComWebService().ToString();
        }
    }
}
