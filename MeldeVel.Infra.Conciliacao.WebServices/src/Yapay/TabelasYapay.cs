/*
 * Supplies the fixed lookup tables for operator code "023", which ObterOperadoras maps to the name
 * Yapay. Each method builds a new list on every call, so a caller can change the list it gets
 * without affecting later calls. Every entry carries Operadora "023", tying it to that single
 * operator.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay
{
	public class TabelasYapay : TabelasOperadoraCartao
	{
		/// <summary>
		/// Each card brand pairs a numeric Codigo with a lowercase CodigoExterno, for example
		/// Codigo "3" with "visa"; descriptions keep their trailing spaces, so comparisons on
		/// Descricao see them.
		/// </summary>
		public override List<BandeiraCartao> ObterBandeiras()
		{
			return new List<BandeiraCartao>()
			{
				new BandeiraCartao(){ Codigo = "3", Operadora = "023", Descricao = "Visa      ", CodigoExterno = "visa"},
				new BandeiraCartao(){ Codigo = "4", Operadora = "023", Descricao = "Master card    ", CodigoExterno = "mc"},
				new BandeiraCartao(){ Codigo = "5", Operadora = "023", Descricao = "American Express      ", CodigoExterno = "amex"},
				new BandeiraCartao(){ Codigo = "16", Operadora = "023", Descricao = "Elo    ", CodigoExterno = "elo"},
				new BandeiraCartao(){ Codigo = "20", Operadora = "023", Descricao = "Hiper card    ", CodigoExterno = "hipercard"},
				new BandeiraCartao(){ Codigo = "25", Operadora = "023", Descricao = "Hiper (Itaú)    ", CodigoExterno = "hiper"}
			};
		}

		/// <summary>
		/// Repeats the brand entries code for code, so a brand and its product share the same
		/// Codigo and CodigoExterno.
		/// </summary>
		public override List<ProdutoDoCartao> ObterProdutos()
		{
			return new List<ProdutoDoCartao>()
			{
				new ProdutoDoCartao(){ Codigo = "3", Operadora = "023", Descricao = "Visa      ", CodigoExterno = "visa"},
				new ProdutoDoCartao(){ Codigo = "4", Operadora = "023", Descricao = "Master card    ", CodigoExterno = "mc"},
				new ProdutoDoCartao(){ Codigo = "5", Operadora = "023", Descricao = "American Express      ", CodigoExterno = "amex"},
				new ProdutoDoCartao(){ Codigo = "16", Operadora = "023", Descricao = "Elo    ", CodigoExterno = "elo"},
				new ProdutoDoCartao(){ Codigo = "20", Operadora = "023", Descricao = "Hiper card    ", CodigoExterno = "hipercard"},
				new ProdutoDoCartao(){ Codigo = "25", Operadora = "023", Descricao = "Hiper (Itaú)    ", CodigoExterno = "hiper"}
			};
		}

		/// <summary>
		/// Adds non-card methods such as bank slip, Shopline, balance payment, bank transfer and
		/// Pix; these entries have no CodigoExterno, and "23" comes after "25", so look entries up
		/// by Codigo.
		/// </summary>
		public override List<TipoCapturaCartao> ObterTipoDeCaptura()
		{
			return new List<TipoCapturaCartao>()
			{
				new TipoCapturaCartao(){ Codigo = "3", Operadora = "023", Descricao = "Visa      "},
				new TipoCapturaCartao(){ Codigo = "4", Operadora = "023", Descricao = "Master card    "},
				new TipoCapturaCartao(){ Codigo = "5", Operadora = "023", Descricao = "American Express      "},
				new TipoCapturaCartao(){ Codigo = "6", Operadora = "023", Descricao = "Boleto Bancário          "},
				new TipoCapturaCartao(){ Codigo = "7", Operadora = "023", Descricao = "Itaú Shopline          "},
				new TipoCapturaCartao(){ Codigo = "8", Operadora = "023", Descricao = "Pagamento com Saldo          "},
				new TipoCapturaCartao(){ Codigo = "16", Operadora = "023", Descricao = "Elo    "},
				new TipoCapturaCartao(){ Codigo = "20", Operadora = "023", Descricao = "Hiper card    "},
				new TipoCapturaCartao(){ Codigo = "25", Operadora = "023", Descricao = "Hiper (Itaú)    "},
				new TipoCapturaCartao(){ Codigo = "23", Operadora = "023", Descricao = "Transf. Online Banco do Brasil          "},
				new TipoCapturaCartao(){ Codigo = "27", Operadora = "023", Descricao = "Pix"}
			};
		}

		/// <summary>
		/// Only one motive exists: code "0", for other adjustments.
		/// </summary>
		public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
		{
			return new List<MotivoAjusteCartao>()
			{
				new MotivoAjusteCartao(){ Codigo = "0", Operadora = "023", Descricao = "Outros "},
			};
		}
		/// <summary>
		/// Mirrors the motives table with the single type "0".
		/// </summary>
		public override List<TipoAjusteCartao> ObterTipoDeAjuste() => new List<TipoAjusteCartao>()
			{
				new TipoAjusteCartao(){ Codigo = "0", Operadora = "023", Descricao = "Outros"}
			};


		/// <summary>
		/// Links motive "0" to adjustment type "0", the only pair the two lists above define.
		/// </summary>
		public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() => new List<TipoMotivoAjusteCartao>()
			{
				new TipoMotivoAjusteCartao(){ MotivoAjuste = "0", Operadora = "023", TipoAjuste = "0"},
			};

		/// <summary>
		/// Code "1" is credit and "2" is debit.
		/// </summary>
		public override List<TipoTransacaoCartao> ObterTipoDeTransacao() => new List<TipoTransacaoCartao>()
			{
				new TipoTransacaoCartao(){Codigo = "1", Operadora = "023", Descricao = "Credito"},
				new TipoTransacaoCartao(){Codigo = "2", Operadora = "023", Descricao = "Debito"}
			};

		/// <summary>
		/// Status codes are sparse, running 4, 6, 7, 24, 87 and 89, each with its own description.
		/// </summary>
		public override List<StatusDoCreditoCartao> ObterStatusDoCredito() => new List<StatusDoCreditoCartao>()
			{
				new StatusDoCreditoCartao () {Codigo = "4", Operadora = "023", Descricao = "Aguardando Pagamento"},
				new StatusDoCreditoCartao () {Codigo = "6", Operadora = "023", Descricao = "Aprovada"},
				new StatusDoCreditoCartao () {Codigo = "7", Operadora = "023", Descricao = "Cancelada"},
				new StatusDoCreditoCartao () {Codigo = "24", Operadora = "023", Descricao = "Em Contestação"},
				new StatusDoCreditoCartao () {Codigo = "87", Operadora = "023", Descricao = "Em Monitoramento"},
				new StatusDoCreditoCartao () {Codigo = "89", Operadora = "023", Descricao = "Reprovada"},
			};

		/// <summary>
		/// nameof(Yapay) becomes the text "Yapay" at compile time, so renaming that namespace
		/// segment changes this value.
		/// </summary>
		public override Dictionary<string, string> ObterOperadoras() => new Dictionary<string, string>()
			{
				{"023", nameof(Yapay)}
			};
	}

}
