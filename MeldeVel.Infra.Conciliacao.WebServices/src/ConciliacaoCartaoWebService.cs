/*
 * Holds the settings of one card reconciliation run against a web service and turns them into a
 * concrete reader. Each call to LeiaRetornoConciliacao or ObterToken resolves the layout, asks the
 * shared factory for a new reader of that layout's type, links the reader back to this object and
 * runs it. When no layout code is set, the layout is identified from PathArquivo and both codes
 * are kept in properties, so later calls skip that step.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using Enums = MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao
{
	public class ConciliacaoCartaoWebService : IConciliacaoCartaoWebService
	{
		private readonly IServicoDeLayoutDeConciliacaoDeCartao _servicoDeLayoutDeConciliacaoDeCartao;
		private readonly IConciliacaoDeCartaoIdentificaLayout _conciliacaoDeCartaoIdentificaLayout;
		public string? LayoutDeConciliacaoDeCartao { get; set; }
		public string? Operadora { get; set; }
		public string? NomeDoArquivo { get; set; }
		public string? PathArquivo { get; set; }
		public DateTime DataEHoraDoArquivo { get; set; }
		public Enums.TipoDeConciliacao TipoDeConciliacao { get; set; }
		public Enums.TipoDeProcessamentoEnum TipoDeProcessamentoEnum { get; set; }
		public List<TransacaoDeCartao>? TransacaoDeCartao { get; set; }
		public string WsUrl { get; set; }
		public string WsUsuario { get; set; }
		public string WsSenha { get; set; }
		public string WsChaveDeAutorizacao { get; set; }
		public DateTime DataDeOperacao { get; set; }
		public Enums.TipoDeComunicacaoGenerico TipoDeComunicacao { get; set; }
		public Enums.TipoDeAutenticacaoGenerico TipoDeAutenticacao { get; set; }
		public string? WsAdquirenteId { get; set; }
		public string? ContratoAdquirente { get; set; }
		public string? CodigoLoja { get; set; }
		public string WsChaveAutorizacaoRawData { get; set; }
		public string WsChaveAutorizacaoEncryptedData { get; set; }
		public bool NaoImportarDetalheDeVenda { get; set; }
		public bool AgruparParcelaLiquidada { get; set; }

		/// <summary>
		/// A new reader is created on every call, so nothing from an earlier read is reused.
		/// </summary>
		public void LeiaRetornoConciliacao()
		{
			ObtenhaLeitorDeWebService().LeiaRetornoDoWebService();
		}

		/// <summary>
		/// Returns the reader's Token, which is fetched through the reader's own ObterToken when it
		/// has not been set.
		/// </summary>
		public object ObterToken()
		{
			return ObtenhaLeitorDeWebService().ObterTokenWs();
		}

		public ConciliacaoCartaoWebService(
			IServicoDeLayoutDeConciliacaoDeCartao servicoDeLayoutDeConciliacaoDeCartao,
			IConciliacaoDeCartaoIdentificaLayout conciliacaoDeCartaoIdentificaLayout)
		{
			TransacaoDeCartao = new List<TransacaoDeCartao>();
			_servicoDeLayoutDeConciliacaoDeCartao = servicoDeLayoutDeConciliacaoDeCartao;
			_conciliacaoDeCartaoIdentificaLayout = conciliacaoDeCartaoIdentificaLayout;
		}

		private BaseLeitorDeWebService ObtenhaLeitorDeWebService()
		{
			var fabrica = FabricaDeLeitoresDeWebService.ObtenhaInstancia();

			// Identification runs only while no layout is set, so a layout set by the caller is
			// never replaced, and Operadora must then be set with it for the match below.
			if (LayoutDeConciliacaoDeCartao == null)
			{
				var layoutDeConciliacaoDeCartao = _conciliacaoDeCartaoIdentificaLayout.IdentiLayoutDeConciliacaoDeCartao(PathArquivo);
				LayoutDeConciliacaoDeCartao = layoutDeConciliacaoDeCartao.CodigoDoLayout;
				Operadora = layoutDeConciliacaoDeCartao.OperadoraCodigo;
			}

			var layoutsDeConciliacao = _servicoDeLayoutDeConciliacaoDeCartao.ObterTodosLayouts();

			// Both codes must match; if none does, FirstOrDefault yields null and the factory
			// fails inside its try block, which ends in its wrapped exception.
			var layoutDeConciliacao = layoutsDeConciliacao
				.FirstOrDefault(c => c.CodigoDoLayout == LayoutDeConciliacaoDeCartao && c.OperadoraCodigo == Operadora);

			var webService = fabrica
				.CrieManipuladorDeWebService(layoutDeConciliacao);

			// Gives the reader a reference back to this object and its Ws* settings.
			webService.ConciliacaoDeCartao = this;
			return webService;
		}
	}
}
