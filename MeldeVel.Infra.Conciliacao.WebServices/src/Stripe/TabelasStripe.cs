/*
 * Supplies the fixed Stripe lookup tables that the reconciliation layer reads: card brands,
 * products, capture types, adjustment reasons and types, transaction types, credit statuses and
 * the operator name. Each override builds and returns a new list or dictionary on every call, so a
 * caller can sort or mutate the result without affecting later calls. Every entry carries
 * Operadora "025", the same code used as the key in ObterOperadoras and as the operator code of
 * the Stripe layout. Codes are strings, so they order lexically ("16" sorts before "3") and must
 * be compared as strings.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe
{
    /// <summary>
    /// Implements the base TabelasOperadoraCartao contract with hard-coded data only; nothing here
    /// reads configuration or calls the API.
    /// </summary>
    public class TabelasStripe : TabelasOperadoraCartao
    {
        /// <summary>
        /// Maps internal brand codes to Stripe brand identifiers through CodigoExterno; a lookup by
        /// the Stripe value "mc", for example, yields Codigo "4".
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>()
            {
                new BandeiraCartao()
                {
                    // Descricao values keep their trailing spaces, so exact comparisons or
                    // displays of the description see the padding, for example "Visa" does not
                    // equal "Visa      ".
                    Codigo = "3",
                    Operadora = "025",
                    Descricao = "Visa      ",
                    CodigoExterno = "visa"
                },
                new BandeiraCartao()
                {
                    Codigo = "4",
                    Operadora = "025",
                    Descricao = "Master card    ",
                    CodigoExterno = "mc"
                },
                new BandeiraCartao()
                {
                    Codigo = "5",
                    Operadora = "025",
                    Descricao = "American Express      ",
                    CodigoExterno = "amex"
                },
                new BandeiraCartao()
                {
                    Codigo = "16",
                    Operadora = "025",
                    Descricao = "Elo    ",
                    CodigoExterno = "elo"
                },
                new BandeiraCartao()
                {
                    Codigo = "20",
                    Operadora = "025",
                    Descricao = "Hiper card    ",
                    CodigoExterno = "hipercard"
                },
                new BandeiraCartao()
                {
                    Codigo = "25",
                    Operadora = "025",
                    Descricao = "Hiper (Itaú)    ",
                    CodigoExterno = "hiper"
                }
            };
        }

        /// <summary>
        /// Returns the same six code, description and CodigoExterno pairs as ObterBandeiras, built
        /// as ProdutoDoCartao instead, so products and brands stay aligned one to one.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>()
            {
                new ProdutoDoCartao()
                {
                    // Changing a code here without the matching change in ObterBandeiras breaks
                    // the one-to-one alignment between the two tables.
                    Codigo = "3",
                    Operadora = "025",
                    Descricao = "Visa      ",
                    CodigoExterno = "visa"
                },
                new ProdutoDoCartao()
                {
                    Codigo = "4",
                    Operadora = "025",
                    Descricao = "Master card    ",
                    CodigoExterno = "mc"
                },
                new ProdutoDoCartao()
                {
                    Codigo = "5",
                    Operadora = "025",
                    Descricao = "American Express      ",
                    CodigoExterno = "amex"
                },
                new ProdutoDoCartao()
                {
                    Codigo = "16",
                    Operadora = "025",
                    Descricao = "Elo    ",
                    CodigoExterno = "elo"
                },
                new ProdutoDoCartao()
                {
                    Codigo = "20",
                    Operadora = "025",
                    Descricao = "Hiper card    ",
                    CodigoExterno = "hipercard"
                },
                new ProdutoDoCartao()
                {
                    Codigo = "25",
                    Operadora = "025",
                    Descricao = "Hiper (Itaú)    ",
                    CodigoExterno = "hiper"
                }
            };
        }

        /// <summary>
        /// Lists capture types, which include the card brands plus non-card methods (codes 6, 7, 8,
        /// 23 and 27) and carry no CodigoExterno, so entries can only be matched by Codigo.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>()
            {
                new TipoCapturaCartao()
                {
                    // Entries are not in numeric order ("23" follows "25"), so any consumer that
                    // relies on ordering must sort them itself.
                    Codigo = "3",
                    Operadora = "025",
                    Descricao = "Visa      "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "4",
                    Operadora = "025",
                    Descricao = "Master card    "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "5",
                    Operadora = "025",
                    Descricao = "American Express      "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "6",
                    Operadora = "025",
                    Descricao = "Boleto Bancário          "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "7",
                    Operadora = "025",
                    Descricao = "Itaú Shopline          "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "8",
                    Operadora = "025",
                    Descricao = "Pagamento com Saldo          "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "16",
                    Operadora = "025",
                    Descricao = "Elo    "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "20",
                    Operadora = "025",
                    Descricao = "Hiper card    "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "25",
                    Operadora = "025",
                    Descricao = "Hiper (Itaú)    "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "23",
                    Operadora = "025",
                    Descricao = "Transf. Online Banco do Brasil          "
                },
                new TipoCapturaCartao()
                {
                    Codigo = "27",
                    Operadora = "025",
                    Descricao = "Pix"
                }
            };
        }

        /// <summary>
        /// Exposes a single catch-all reason with code "0", so every adjustment resolves to it.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>()
            {
                new MotivoAjusteCartao()
                {
                    // Descricao here keeps a trailing space, unlike the "Outros" entry in
                    // ObterTipoDeAjuste.
                    Codigo = "0",
                    Operadora = "025",
                    Descricao = "Outros "
                }
            };
        }

        /// <summary>
        /// Exposes a single adjustment type with code "0", the type that
        /// ObterRelacaoDeMotivoDeAjusteETipoDeAjuste links to reason "0".
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>()
            {
                new TipoAjusteCartao()
                {
                    Codigo = "0",
                    Operadora = "025",
                    Descricao = "Outros"
                }
            };
        }

        /// <summary>
        /// Links adjustment reasons to adjustment types by code; the only pair joins reason "0" to
        /// type "0".
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>()
            {
                new TipoMotivoAjusteCartao()
                {
                    // The MotivoAjuste and TipoAjuste values must match codes returned by
                    // ObterMotivosDeAjuste and ObterTipoDeAjuste, or the relation points at
                    // entries that do not exist.
                    MotivoAjuste = "0",
                    Operadora = "025",
                    TipoAjuste = "0"
                }
            };
        }

        /// <summary>
        /// Offers two transaction types, credit "1" and debit "2"; any other code has no entry in
        /// this table.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>()
            {
                new TipoTransacaoCartao()
                {
                    // Descriptions are written without accents or padding, unlike the brand table.
                    Codigo = "1",
                    Operadora = "025",
                    Descricao = "Credito"
                },
                new TipoTransacaoCartao()
                {
                    Codigo = "2",
                    Operadora = "025",
                    Descricao = "Debito"
                }
            };
        }

        /// <summary>
        /// Lists the internal credit statuses with sparse codes (4, 6, 7, 24, 87, 89); unlike the
        /// brand table, these entries carry no CodigoExterno.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>()
            {
                new StatusDoCreditoCartao()
                {
                    // A lookup for a code not in this list, such as "5", finds no status.
                    Codigo = "4",
                    Operadora = "025",
                    Descricao = "Aguardando Pagamento"
                },
                new StatusDoCreditoCartao()
                {
                    Codigo = "6",
                    Operadora = "025",
                    Descricao = "Aprovada"
                },
                new StatusDoCreditoCartao()
                {
                    Codigo = "7",
                    Operadora = "025",
                    Descricao = "Cancelada"
                },
                new StatusDoCreditoCartao()
                {
                    Codigo = "24",
                    Operadora = "025",
                    Descricao = "Em Contestação"
                },
                new StatusDoCreditoCartao()
                {
                    Codigo = "87",
                    Operadora = "025",
                    Descricao = "Em Monitoramento"
                },
                new StatusDoCreditoCartao()
                {
                    Codigo = "89",
                    Operadora = "025",
                    Descricao = "Reprovada"
                }
            };
        }

        /// <summary>
        /// Names the single operator; its key "025" is the Operadora value stamped on every entry
        /// above.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            // The dictionary initializer throws if the same key is added twice, so any new
            // operator added here needs a distinct code.
            return new Dictionary<string, string>()
            {
                ["025"] = "Stripe"
            };
        }
    }
}
