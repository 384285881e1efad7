using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi
{
    /// <summary>
    /// Configuration for one account's network integration; the concrete integration is chosen at
    /// runtime by matching CodigoApi.
    /// </summary>
    public class IntegracaoVanOnline : IIntegracaoVanOnline
    {
        public IntegracaoVanOnline()
        {
            ArquivosVan = new List<ArquivoVan>();
            Contas = new List<IIdentificacaoDaContaCorrente>();
        }

        /// <summary>
        /// Código da Api ex: VAN_Skyline_V1.0
        /// </summary>
        public string CodigoApi { get; set; }

        /// <summary>
        /// Código do Banco
        /// </summary>
        public string BancoCodigo { get; set; }

        /// <summary>
        /// Endereço da Api para solicitar o Token de acesso
        /// </summary>
        public string WsUriToken { get; set; }

        /// <summary>
        /// Endereço da Api de registro
        /// </summary>
        public string WsUriRegistro { get; set; }

        /// <summary>
        /// Token de acesso
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Data de Validade do Token
        /// Caso seja vazio ou inválido, iformar a API a receber um novo Token
        /// </summary>
        public DateTime ValidadeToken { get; set; }

        /// <summary>
        /// Valor da Chave de Autenticação
        /// </summary>
        public string ChaveAutenticacao1 { get; set; }

        /// <summary>
        /// Valor da Chave de Autenticação
        /// </summary>
        public string ChaveAutenticacao2 { get; set; }

        /// <summary>
        /// Valor da Chave de Autenticação
        /// </summary>
        public string ChaveAutenticacao3 { get; set; }

        /// <summary>
        /// <para>Código da Agência</para>
        /// </summary>
        public string Agencia { get; set; }

        /// <summary>
        /// <para>Número da Conta Bancária</para>
        /// </summary>
        public string ContaBancaria { get; set; }

        /// <summary>
        /// <para>Tipo de Processamento de Arquivos de VAN.</para>
        /// <para>Envio | Recebimento</para>
        /// </summary>
        public ProcessoVanEnum ProcessoVan { get; set; }

        /// <summary>
        /// Lista de Arquivos
        /// </summary>
        public List<ArquivoVan> ArquivosVan { get; private set; }

        /// <summary>
        /// Data de Inicial
        /// </summary>
        public DateTime DataInicial { get; set; }

        /// <summary>
        /// Data de Final
        /// </summary>
        public DateTime DataFinal { get; set; }

        /// <summary>
        /// Certificado do Cliente (Não é usado na VAN Online)
        /// </summary>
        public object Certificado { get; set; }

        /// <summary>
        /// Código do Layout
        /// </summary>
        public string LayoutCodigo { get; set; }

        /// <summary>
        /// Define o ambiente ser atribuido no processo
        /// </summary>
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        /// <summary>
        /// Deve Conter a lista de contas associadas a Van para processar no web service
        /// </summary>
		public List<IIdentificacaoDaContaCorrente> Contas { get; set; }

        /// <summary>
        /// Each document must be an ArquivoVan or the cast throws. The files are appended to
        /// ArquivosVan, which is never cleared, so repeated calls accumulate earlier files.
        /// </summary>
        public void ProcessarNoWebService(List<IDocumento> documentos, EnumTipoProcessoWebService processoWebService)
        {
            documentos.ForEach(f => ArquivosVan.Add((ArquivoVan)f));

            var integracaoVan = ObtenhaIntegracaoVan();

            // The list is shared by reference, so the integration sees and can change this
            // object's list.
            integracaoVan.ArquivosVan = ArquivosVan;
            integracaoVan.ProcessoWebService = processoWebService;

            integracaoVan.ProcessarNoWebService();
        }

        private BaseIntegracaoVanOnline ObtenhaIntegracaoVan()
        {
            var fabricaIntegracaoVan = FabricaDeIntegracaoVanOnline.ObtenhaInstancia();
            var integracaoVanOnlineApis = new IntegracaoVanOnlineApis();
            // A CodigoApi with no match yields null, and the factory then throws a wrapped
            // exception when it reads its code.
            var apiProcessoSelecionado = integracaoVanOnlineApis.ObterTodasAsApis().FirstOrDefault(c => c.CodigoApi == CodigoApi);
            var integracaoVan = fabricaIntegracaoVan.CrieManipuladorDeWebService(apiProcessoSelecionado);

            // The integration reads settings such as keys and URIs from this object, so this must
            // be set before any call.
            integracaoVan.ProcessoOnline = this;

            return integracaoVan;
        }

        public string TestarComunicacaoComWebService()
        {
            var integracaoVan = ObtenhaIntegracaoVan();
            return integracaoVan.TestarComunicacaoComWebService().ToString();
        }
    }
}
