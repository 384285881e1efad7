/*
 * Supplies the fixed PagSeguro lookup tables that the card reconciliation base class
 * TabelasOperadoraCartao asks for: card brands, products, capture types, adjustment reasons and
 * types, transaction types, credit statuses and the operator list. Every row is tagged with
 * operator code "022", the single key returned by ObterOperadoras, so rows can be tied to that
 * operator. Each method builds a new list on every call, and products are derived from the brand
 * list rather than written out separately.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro
{
	/// <summary>
	/// Holds no state; every table is rebuilt from literals whenever one of its methods is called.
	/// </summary>
	public class TabelasDaPagSeguro : TabelasOperadoraCartao
	{
		/// <summary>
		/// Ten brands, each with Codigo equal to Descricao. The list is new on each call, so a
		/// caller that edits it changes nothing that later callers see.
		/// </summary>
		public override List<BandeiraCartao> ObterBandeiras() => new List<BandeiraCartao>
		{
			 new BandeiraCartao()
			{
				Codigo = "MASTERCARD",
				Operadora = "022",
				Descricao = "MASTERCARD"
			},
			  new BandeiraCartao()
			{
				Codigo = "VISA",
				Operadora = "022",
				Descricao = "VISA"
			},
			   new BandeiraCartao()
			{
				Codigo = "ELO",
				Operadora = "022",
				Descricao = "ELO"
			},
			    new BandeiraCartao()
			{
				Codigo = "CABAL",
				Operadora = "022",
				Descricao = "CABAL"
			},
			     new BandeiraCartao()
			{
				Codigo = "HIPER",
				Operadora = "022",
				Descricao = "HIPER"
			},
				new BandeiraCartao()
			{
				Codigo = "HIPERCARD",
				Operadora = "022",
				Descricao = "HIPERCARD"
			},
				  new BandeiraCartao()
			{
				Codigo = "AMEX",
				 Operadora = "022",
				Descricao = "AMEX"
			},
				   new BandeiraCartao()
			{
				Codigo = "VOLUS",
				 Operadora = "022",
				Descricao = "VOLUS"
			},
					  new BandeiraCartao()
			{
				Codigo = "UP",
				 Operadora = "022",
				Descricao = "UP"
			},
						 new BandeiraCartao()
			{
				Codigo = "BACEN",
				 Operadora = "022",
				Descricao = "BACEN"
			}
		};

		/// <summary>
		/// Products mirror brands one to one: each brand yields a product with the same code,
		/// description and operator. The ten brands give ten products, so VISA becomes a VISA
		/// product under "022".
		/// </summary>
		public override List<ProdutoDoCartao> ObterProdutos()
		{
			var produtos = new List<ProdutoDoCartao>();
			// Calls the overridable ObterBandeiras, so a subclass that overrides the brand list
			// changes the products as well.
			var listaDeBandeiras = ObterBandeiras();

			listaDeBandeiras.ForEach(b =>
			{
				produtos.Add(new ProdutoDoCartao
				{
					Codigo = b.Codigo,
					Descricao = b.Descricao,
					Operadora = b.Operadora
				});
			});

			return produtos;
		}

		public override List<TipoCapturaCartao> ObterTipoDeCaptura() => new List<TipoCapturaCartao>
		{
			 new TipoCapturaCartao()
			{
				// Capture type codes are strings numbered 1 to 5.
				Codigo = "1",
				Descricao = "Chip",
				Operadora = "022"
			},
			  new TipoCapturaCartao()
			{
				Codigo = "2",
				Descricao = "Tarja",
				Operadora = "022"
			},
			   new TipoCapturaCartao()
			{
				Codigo = "3",
				Descricao = "Não presencial",
				Operadora = "022"
			},  new TipoCapturaCartao()
			{
				Codigo = "4",
				Descricao = "TEF",
				Operadora = "022"
			},  new TipoCapturaCartao()
			{
				Codigo = "5",
				Descricao = "QR Code",
				Operadora = "022"
			}
		};

		public override List<MotivoAjusteCartao> ObterMotivosDeAjuste() => new List<MotivoAjusteCartao>
		{
			 new MotivoAjusteCartao()
			{
				// Adjustment reasons use codes 2 and 3. These are the same codes as the credit and
				// debit adjustment types and the matching credit statuses.
				Codigo = "2",
				Descricao = "Ajuste a Crédito",
				Operadora = "022"
			},
			  new MotivoAjusteCartao()
			{
				Codigo = "3",
				Descricao = "Ajuste a Débito",
				Operadora = "022"
			}

		};

		public override List<TipoAjusteCartao> ObterTipoDeAjuste() => new List<TipoAjusteCartao>
		{
			 new TipoAjusteCartao()
			{
				Codigo = "2",
				Descricao = "Crédito",
				Operadora = "022"
			},
			  new TipoAjusteCartao()
			{
				Codigo = "3",
				Descricao = "Débito",
				Operadora = "022"
			}

		};

		/// <summary>
		/// Pairs each adjustment reason with the type that has the same code: reason 2 (credit
		/// adjustment) with type 2 (credit), and reason 3 (debit adjustment) with type 3 (debit). A
		/// reason or type added elsewhere without a row here stays unpaired.
		/// </summary>
		public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() => new List<TipoMotivoAjusteCartao>
		{
			new TipoMotivoAjusteCartao()
			{
				MotivoAjuste = "2",
				TipoAjuste = "2",
				Operadora = "022"

			},
			 new TipoMotivoAjusteCartao()
			{
				MotivoAjuste = "3",
				TipoAjuste = "3",
				Operadora = "022"

			}

		};

		public override List<TipoTransacaoCartao> ObterTipoDeTransacao() => new List<TipoTransacaoCartao>
		{
			 new TipoTransacaoCartao()
			{
				// Transaction type codes run from 1 to 15 with no gaps.
				Codigo = "1",
				Descricao = "Pagamento",
				Operadora = "022"
			},
			  new TipoTransacaoCartao()
			{
				Codigo = "2",
				Descricao = "Transferência Contas PagSeguro",
				Operadora = "022"
			},
			   new TipoTransacaoCartao()
			{
				Codigo = "3",
				Descricao = "Adição de fundos",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "4",
				Descricao = "Transferência outros bancos",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "5",
				Descricao = "Cobrança",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "6",
				Descricao = "Doação",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "7",
				Descricao = "Bônus",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "8",
				Descricao = "Repasse de Bônus",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "9",
				Descricao = "Operacional",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "10",
				Descricao = "Doação política",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "11",
				Descricao = "Assinatura",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "12",
				Descricao = "Bônus de Campanhas",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "13",
				Descricao = "Pagamento secundário",
				Operadora = "022"

			},  new TipoTransacaoCartao()
			{
				Codigo = "14",
				Descricao = "Validadora",
				Operadora = "022"
			},  new TipoTransacaoCartao()
			{
				Codigo = "15",
				Descricao = "Wallet",
				Operadora = "022"
			}
		};

		public override List<StatusDoCreditoCartao> ObterStatusDoCredito() => new List<StatusDoCreditoCartao>
		{
			 new StatusDoCreditoCartao()
			{
				// Credit status codes are 1, 2, 3, 5 and 6, with no 4. Codes 2 and 3 carry the
				// same descriptions as the adjustment reasons.
				Codigo = "1",
				Descricao = "Venda ou Pagamento",
				Operadora = "022"
			},
			  new StatusDoCreditoCartao()
			{
				Codigo = "2",
				Descricao = "Ajuste a Crédito",
				Operadora = "022"
			},
			   new StatusDoCreditoCartao()
			{
				Codigo = "3",
				Descricao = "Ajuste a Débito",
				Operadora = "022"
			},  new StatusDoCreditoCartao()
			{
				Codigo = "5",
				Descricao = "Chargeback",
				Operadora = "022"
			},  new StatusDoCreditoCartao()
			{
				Codigo = "6",
				Descricao = "Cancelamento",
				Operadora = "022"
			}
		};

		/// <summary>
		/// Single entry: "022" is the operator code stamped on every row above, mapped to its
		/// display name.
		/// </summary>
		public override Dictionary<string, string> ObterOperadoras() => new Dictionary<string, string>
		{
			   {"022","PagSeguro - API"},
		};
	}
}
