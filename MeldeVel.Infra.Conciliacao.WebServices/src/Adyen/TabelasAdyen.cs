/*
 * Supplies the fixed lookup tables for the card operator whose code is "019": card brands,
 * products, capture type, adjustment reasons and types with their pairing, transaction types,
 * credit statuses and the operator name. Every method builds and returns a new list or dictionary
 * on each call, so a caller that changes what it receives does not affect later calls. All entries
 * carry Operadora "019", the same key that ObterOperadoras maps to "Adyen". Descriptions are
 * literal strings, and some have trailing spaces, so any comparison against them should trim
 * first.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Adyen
{
    public class TabelasAdyen : TabelasOperadoraCartao
    {
        /// <summary>
        /// Maps internal brand codes "1" to "4" to the lowercase brand identifiers in
        /// CodigoExterno; a lookup by the external identifier "mc", for example, yields internal
        /// code "2".
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>
            {
                new BandeiraCartao{Codigo = "1",Operadora="019",Descricao = $"{"Visa      "}", CodigoExterno="visa"},
                new BandeiraCartao{Codigo = "2",Operadora="019",Descricao = $"{"Master    "}", CodigoExterno="mc"},
                new BandeiraCartao{Codigo = "3",Operadora="019",Descricao = $"{"Boleto    "}", CodigoExterno="boleto"},
                new BandeiraCartao{Codigo = "4",Operadora="019",Descricao = $"{"Amex      "}", CodigoExterno="amex"},                                                                
            };
        }


        /// <summary>
        /// Pairs each internal product code with an external product identifier; "boleto" appears
        /// both here and among the brands, with internal code "3" in both tables.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao{Codigo = "1",Operadora="019",Descricao = $"{"Visa Credito        "}",CodigoExterno="visaclassic"},
                new ProdutoDoCartao{Codigo = "2",Operadora="019",Descricao = $"{"Visa Debito         "}",CodigoExterno="visadebit"},
                new ProdutoDoCartao{Codigo = "3",Operadora="019",Descricao = $"{"Boleto              "}",CodigoExterno="boleto"},
                new ProdutoDoCartao{Codigo = "4",Operadora="019",Descricao = $"{"Master Corporate    "}",CodigoExterno="mccorporate"},                
            };
        }

        /// <summary>
        /// Only one capture type, code "1", is defined, so taking the first entry always yields it.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao> {new TipoCapturaCartao{Codigo = "1",Operadora="019",Descricao = $"{"E-Commerce          "}"}};
        }

        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao> {new MotivoAjusteCartao{Codigo = "0",Operadora="019",Descricao = $"{"Outros "}"}};
        }

        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao> {new TipoAjusteCartao{Codigo = "0",Operadora="019",Descricao = $"{"Outros"}"}};
        }

        /// <summary>
        /// Links adjustment reason "0" to adjustment type "0", which are the single entries
        /// returned by ObterMotivosDeAjuste and ObterTipoDeAjuste.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao
                {
                    MotivoAjuste = "0",
                    Operadora = "019",
                    TipoAjuste = "0"
                },
            };
        }


        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao
                {
                    Codigo = "1",
                    Operadora = "019",
                    Descricao = $"Credito",
                },
                    new TipoTransacaoCartao
                {
                    Codigo = "2",
                    Operadora = "019",
                    Descricao = $"Debito",
                },

            };
        }

        /// <summary>
        /// Credit statuses "1" and "2" match the constants in TipoStatusCreditoAdyen; "3" marks a
        /// cancelled credit and has no constant there.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                 new StatusDoCreditoCartao
                 {
                    Codigo = "1",
                    Operadora = "019",
                    Descricao = $"Agendado",
                },
                  new StatusDoCreditoCartao
                 {
                    Codigo = "2",
                    Operadora = "019",
                    Descricao = $"Pago",
                },
                  new StatusDoCreditoCartao
                 {
                    Codigo = "3",
                    Operadora = "019",
                    Descricao = $"Cancelado",
                }
            };
        }

        /// <summary>
        /// A single-entry dictionary keyed by operator code, so looking up "019" gives "Adyen".
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string >
            {
                {"019","Adyen"}
            };
        }
    }
}
