/*
 * Describes one card-reconciliation layout with a fixed layout code, description and operator
 * code. The constructor sets wallet (Carteira) reconciliation and file-upload communication. Every
 * lookup list comes from the TabelasDaRalnodex tables. All web-service settings are turned off,
 * including the base URI, user and password, authentication keys, authorization request and
 * file-name template.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14._03VendaV14
{
	public class LayoutRalnodex03VendaV14 : ILayoutDeConciliacaoDeCartao
	{
		public string CodigoDoLayout => "03V14";
		public string DescricaoDoLayout => "Vendas com Plano Parcelado V14";
		public string OperadoraCodigo => "002";
		/// <summary>
		/// Settable, unlike the other layout properties; the constructor starts it at Carteira, and
		/// the return reader copies it into the reconciliation header.
		/// </summary>
		public TipoDeConciliacao TipoDeConciliacao { get; set; }
		private readonly TabelasDaRalnodex _tabelasDaRalnodex;

		public LayoutRalnodex03VendaV14()
		{
			TipoDeConciliacao = TipoDeConciliacao.Carteira;
			TipoDeComunicacao = TipoDeComunicacaoGenerico.UploadArquivos;
			_tabelasDaRalnodex = new TabelasDaRalnodex();
		}

		/// <summary>
		/// Every lookup table is delegated to a single TabelasDaRalnodex instance created in the
		/// constructor.
		/// </summary>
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

		/// <summary>
		/// Returns an empty URI, in line with HabilitaWsBaseUrl being false for this upload-only
		/// layout.
		/// </summary>
		public string ObterWsBaseUri()
		{
			return string.Empty;
		}

		/// <summary>
		/// Getter-only, so the constructor is the only place it is assigned.
		/// </summary>
		public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
		/// <summary>
		/// All three authentication key slots are disabled, none is treated as a password, and each
		/// has an empty label.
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
	}
}
