/*
 * Supplies the fixed lookup tables for operator code "016": card brands, products, capture types,
 * adjustment reasons and types with their pairing, transaction types, credit statuses and the
 * operator name. Every override builds a new list or dictionary on each call and keeps no state
 * between calls, so a caller may change what it gets without affecting later calls. All codes are
 * strings. The transaction-type and credit-status codes equal the constants in
 * TipoTransacaoPagarMe and TipoStatusCreditoPagarMe.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe
{
    public class TabelasDaPagarMe : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns seven entries with Codigo "1" to "7". Besides card brands, the list holds
        /// boleto, PIX and TED. CodigoExterno carries the lowercase name, so Codigo "5" pairs with
        /// "elo".
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>()
            {
                new BandeiraCartao()
                {
                    // Descricao values are right-padded with spaces to ten characters; "VISA" is
                    // stored as "VISA" followed by six spaces. Any comparison against a
                    // description must trim it or match the padding.
                    Codigo = "1",
                    Operadora = "016",
                    Descricao = "VISA      ",
                    CodigoExterno = "visa"
                },
                 new BandeiraCartao()
                {
                    Codigo = "2",
                    Operadora = "016",
                    Descricao = "Mastercard",
                    CodigoExterno = "mastercard"
                },
                  new BandeiraCartao()
                {
                    Codigo = "3",
                    Operadora = "016",
                    Descricao = "Boleto    ",
                    CodigoExterno = "boleto"
                },
                   new BandeiraCartao()
                {
                    Codigo = "4",
                    Operadora = "016",
                    Descricao = "PIX       ",
                    CodigoExterno = "pix"
                },
                    new BandeiraCartao()
                {
                    Codigo = "5",
                    Operadora = "016",
                    Descricao = "Elo       ",
                    CodigoExterno = "elo"
                },
                     new BandeiraCartao()
                {
                    Codigo = "6",
                    Operadora = "016",
                    Descricao = "TED       ",
                    CodigoExterno = "ted"
                },
                      new BandeiraCartao()
                {
                    Codigo = "7",
                    Operadora = "016",
                    Descricao = "Hipercard ",
                    CodigoExterno = "hipercard"
                }
            };

        }
        /// <summary>
        /// Holds the same seven entries, in the same order, as ObterBandeiras. A product therefore
        /// shares Codigo and CodigoExterno with its brand, for example "2" with "mastercard".
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>()
            {
                new ProdutoDoCartao()
                {
                    // Here Descricao is padded to eleven characters, one more than in the brand
                    // table. The same name, such as "PIX", is a different string in the two
                    // tables.
                    Codigo = "1",
                    Operadora = "016",
                    Descricao = "VISA       ",
                    CodigoExterno = "visa"
                },
                 new ProdutoDoCartao()
                {
                    Codigo = "2",
                    Operadora = "016",
                    Descricao = "Mastercard ",
                    CodigoExterno = "mastercard"
                },
                  new ProdutoDoCartao()
                {
                    Codigo = "3",
                    Operadora = "016",
                    Descricao = "Boleto     ",
                    CodigoExterno = "boleto"
                },
                   new ProdutoDoCartao()
                {
                    Codigo = "4",
                    Operadora = "016",
                    Descricao = "PIX        ",
                    CodigoExterno = "pix"
                },
                    new ProdutoDoCartao()
                {
                    Codigo = "5",
                    Operadora = "016",
                    Descricao = "Elo        ",
                    CodigoExterno = "elo"
                },
                     new ProdutoDoCartao()
                {
                    Codigo = "6",
                    Operadora = "016",
                    Descricao = "TED        ",
                    CodigoExterno = "ted"
                },
                      new ProdutoDoCartao()
                {
                    Codigo = "7",
                    Operadora = "016",
                    Descricao = "Hipercard  ",
                    CodigoExterno = "hipercard"
                }
            };
        }
        /// <summary>
        /// Holds a single capture type, code "1", whose description carries trailing spaces.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>()
            {
                new TipoCapturaCartao()
                {
                    Codigo = "1",
                    Operadora = "016",
                    Descricao = "E-Commerce          "
                }
            };
        }
        /// <summary>
        /// Holds a single reason, code "0", whose description ends with a space.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>()
            {
                new MotivoAjusteCartao()
                {
                    Codigo = "0",
                    Operadora = "016",
                    Descricao = "Outros "
                }
            };
        }
        /// <summary>
        /// Holds a single adjustment type, code "0". Its description has no padding, unlike the
        /// reason table.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>()
            {
                new TipoAjusteCartao()
                {
                    Codigo = "0",
                    Operadora = "016",
                    Descricao = "Outros"
                }
            };
        }
        /// <summary>
        /// Pairs reason "0" with type "0", which are the only entries in ObterMotivosDeAjuste and
        /// ObterTipoDeAjuste.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>()
            {
                new TipoMotivoAjusteCartao()
                {
                    MotivoAjuste = "0",
                    Operadora = "016",
                    TipoAjuste = "0"
                }
            };
        }
        /// <summary>
        /// Codes "1" and "2" equal TipoTransacaoPagarMe.TipoTransacaoCredito and
        /// TipoTransacaoDebito.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>()
            {
                new TipoTransacaoCartao()
                {
                    Codigo = "1",
                    Operadora = "016",
                    Descricao = "Credito"
                },
                new TipoTransacaoCartao()
                {
                    Codigo = "2",
                    Operadora = "016",
                    Descricao = "Debito"
                }
            };
        }
        /// <summary>
        /// Codes "1" and "2" equal TipoStatusCreditoPagarMe.StatusCreditoAgendado and
        /// StatusCreditoPago.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>()
            {
                new StatusDoCreditoCartao()
                {
                    Codigo = "1",
                    Operadora = "016",
                    Descricao = "Agendado"
                },
                new StatusDoCreditoCartao()
                {
                    Codigo = "2",
                    Operadora = "016",
                    Descricao = "Pago"
                }
            };
        }
        /// <summary>
        /// The key is the same "016" that every entry above carries as Operadora, so an entry's
        /// Operadora can be looked up here. The stored name ends with a space.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>()
            {
                ["016"] = "Pagar Me "
            };
        }
    }
}
