using System;
using System.Collections.Generic; 
using System.Linq;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis
{
	/// <summary>
	/// Holds one bureau's settings and the collected transactions. The actual web service work goes
	/// to the handler chosen by CodigoApi.
	/// </summary>
	public class IntegracaoAdminCreditoOnline : IIntegracaoAdminCreditoOnline
	{
		public IntegracaoAdminCreditoOnline()
		{
            TransacoesAnaliseCredito = new List<TransacaoAnaliseCredito>();
		}

		/// <summary>
		/// Pega ou inicializa o código da API	
		/// </summary>
		public string CodigoApi { get; set; }

		/// <summary>
		/// Código do banco
		/// </summary>
		public string BancoCodigo { get ; set; }

		/// <summary>
		/// Pega ou inicializa a URI que gera o token
		/// </summary>
		public string WsUriToken { get ; set; }
		
		/// <summary>
		/// Pega ou inicializa a URI de registro do título
		/// </summary>
		public string WsUriRegistro { get ; set; }

		/// <summary>
		/// Recupere ou Inicialize o Token
		/// </summary>
		public string Token { get;set;}

		/// <summary>
		/// Recupere ou inicialize a validade do token
		/// </summary>
		public DateTime ValidadeToken { get; set; }

		/// <summary>
		/// Recupere ou inicialize a Chave de autenticacao 1 (Login)
		/// </summary>
		public string ChaveAutenticacao1 { get; set; }

		/// <summary>
		/// Recupere ou inicialize a Chave de autenticacao 2 (Senha)
		/// </summary>
		public string ChaveAutenticacao2 { get; set; }

		/// <summary>
		/// Recupere ou inicialize a Chave de autenticacao 3
		/// </summary>
		public string ChaveAutenticacao3 { get; set; }

		/// <summary>
		/// Pega ou inicializa o tipo de Ambiente
		/// </summary>
		public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        
		/// <summary>
		/// Pega ou inicializa o tipo do processo de análise de crédito
		/// </summary>
		public EnumTipoProcessoWebService  ProcessoAnaliseCredito { get; set; }

		/// <summary>
		/// Pega ou inicializa as  transações de análise de crédito
		/// </summary>
		public List<TransacaoAnaliseCredito> TransacoesAnaliseCredito { get; private set; }

		/// <summary>
		/// Recupere ou Inicialize o certificado
		/// </summary>
		public object Certificado { get; set; }

		/// <summary>
		/// Pega ou inicializa o código do layout
		/// </summary>
		public string LayoutCodigo { get; set; } 

		/// <summary>
		/// Processa as transações de análise de crédito no webservice, utilizando a API selecionada
		/// </summary>
		public void ProcessarNoWebService(List<IDocumento> documentos, EnumTipoProcessoWebService processoWebService)
		{           
            // Each document must be a TransacaoAnaliseCredito, or the cast throws. Transactions
            // build up across calls because this list is never cleared here.
            documentos.ForEach(f => TransacoesAnaliseCredito.Add((TransacaoAnaliseCredito)f));
            // A new handler instance is created on every call.
            var integracaoAdminCreditoOnline = ObtenhaIntegracaoVan(); 
            // The handler gets this same list instance, so anything it adds or removes is visible
            // here.
            integracaoAdminCreditoOnline.TransacoesAnaliseCredito = TransacoesAnaliseCredito;
            integracaoAdminCreditoOnline.ProcessoWebService = processoWebService;
		    integracaoAdminCreditoOnline.ProcessarNoWebService();
        }

		/// <summary> 
		/// Obtém através da classe de Fábrica
		/// o manipulador do web service
		/// </summary> 
		private BaseAdminCreditoOnline ObtenhaIntegracaoVan()
		{
			var fabrica = FabricaDeAdminCreditoOnline.ObtenhaInstancia();
            var integracaoAdminCreditoOnlineApis = new IntegracaoAdminCreditoOnlineApis();
            // Matches on CodigoApi. With no match, null goes to the factory, and the factory
            // throws its wrapped exception.
            var integracaoAdminCreditoOnlineApi = integracaoAdminCreditoOnlineApis.ObterTodasAsApis().FirstOrDefault(c => c.CodigoApi == this.CodigoApi);
			
			var integracaoAdminCreditoOnline = fabrica.CrieManipuladorDeWebService(integracaoAdminCreditoOnlineApi);
			// Links the handler back to this object so it works with these settings and this
			// token.
			integracaoAdminCreditoOnline.ProcessoOnline = this;
			return integracaoAdminCreditoOnline;
		}

		/// <summary> 
		/// Método utilizado para a chamada do integração de
		/// online.
		/// </summary> 
		public string TestarComunicacaoComWebService()
		{ 
			var integracaoAdminCreditoOnline = ObtenhaIntegracaoVan(); 
			// Throws NullReferenceException if the handler returns null.
			return integracaoAdminCreditoOnline.TestarComunicacaoComWebService().ToString();
		}
	}
}
