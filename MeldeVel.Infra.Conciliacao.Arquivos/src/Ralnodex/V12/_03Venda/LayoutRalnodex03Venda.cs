/*
 * Gives the fixed description of layout 03 for operator code 002. Reconciliation for this layout
 * is read from a file, so every web-service credential, user, password, authorization and base-URL
 * option is switched off and its label is blank. Each lookup method passes straight through to the
 * table helper created in the constructor.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V12._03Venda
{
	/// <summary>
	/// Describes the instalment-sales layout 03. All lookup tables are delegated to a
	/// TabelasDaRalnodex instance owned by this object.
	/// </summary>
	public class LayoutRalnodex03Venda : ILayoutDeConciliacaoDeCartao
	{
		/// <summary>
		/// Created once in the constructor and never replaced, so every lookup call on this layout
		/// goes through the same helper instance.
		/// </summary>
		private readonly TabelasDaRalnodex _tabelasDaRalnodex;
		
		public LayoutRalnodex03Venda()
		{
			// TipoDeConciliacao has a public setter, so callers can replace this default after
			// construction. TipoDeComunicacao is get-only and stays file reading.
			TipoDeConciliacao = TipoDeConciliacao.ConciliacaoViaArqEBorderoEletronico;
			TipoDeComunicacao = TipoDeComunicacaoGenerico.LeituraDeArquivo;
			_tabelasDaRalnodex = new TabelasDaRalnodex();
		}


		public string CodigoDoLayout => "03";
		public string DescricaoDoLayout => "Vendas com Plano Parcelado V12";
		public string OperadoraCodigo => "002";

		public TipoDeConciliacao TipoDeConciliacao { get; set; }

		public List<BandeiraCartao> ObterBandeiras()
		{
			return _tabelasDaRalnodex.ObterBandeiras();
		}

		public List<ProdutoDoCartao> ObterProdutos()
		{
			return _tabelasDaRalnodex.ObterProdutos();
		}

		public List<StatusDoCreditoCartao> ObterStatusDeCredito()
		{
			return _tabelasDaRalnodex.ObterStatusDoCredito();
		}

		public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
		{
			return _tabelasDaRalnodex.ObterMotivosDeAjuste();
		}

		public List<TipoTransacaoCartao> ObterTipoDeTransacao()
		{
			return _tabelasDaRalnodex.ObterTipoDeTransacao();
		}

		public List<TipoAjusteCartao> ObterTipoDeAjuste()
		{
			return _tabelasDaRalnodex.ObterTipoDeAjuste();
		}

		public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
		{
			return _tabelasDaRalnodex.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
		}

		public List<TipoCapturaCartao> ObterTipoDeCaptura()
		{
			return _tabelasDaRalnodex.ObterTipoDeCaptura();
		}

		public Dictionary<string, string> ObterOperadoras()
		{
			return _tabelasDaRalnodex.ObterOperadoras();
		}

		public string ObterWsBaseUri()
		{
			// This layout has no web-service endpoint, which matches HabilitaWsBaseUrl returning
			// false.
			return string.Empty;
		}

		#region CamposParaPesquisarPorWebService

		public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
		/// <summary>
		/// Every flag in this region is false and every label is empty, so no authentication field
		/// is enabled for this layout.
		/// </summary>
		public bool HabilitaChaveAutenticacao1 => false;
		public bool ChaveAutenticacao1EhSenha => false;
		public string LabelChaveAutenticacao1 => "";
		public bool HabilitaChaveAutenticacao2 => false;
		public bool ChaveAutenticacao2EhSenha => false;
		public string LabelChaveAutenticacao2 => "";
		public bool HabilitaChaveAutenticacao3 => false;
		public bool ChaveAutenticacao3EhSenha => false;
		public string LabelChaveAutenticacao3 => "";
		public bool HabilitaWsUsuario => false;
		public bool HabilitaWsSenha => false;
		public bool HabilitaSolicitarAutorizacao => false;
		public bool HabilitaWsBaseUrl => false;
		public string TemplateNomeArquivo => "";

		#endregion
	}
}
