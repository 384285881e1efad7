/*
 * Fixed lookup tables for operator 018, each overriding a table method of the base class with a
 * new list built on every call. Every entry carries Operadora "018". That value matches the code
 * the V1.0 layout reports and the single key returned by ObterOperadoras, so rows can be joined to
 * the operator by it. Because a fresh list is returned each time, callers may change it without
 * affecting later calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.BancoRendimento
{
    public class TabelasBancoRendimento : TabelasOperadoraCartao
    {
        /// <summary>
        /// Seven brands coded "1" to "7". Each Descricao is padded with trailing spaces to ten
        /// characters, so an exact match on the description must include or trim the padding.
        /// CodigoExterno holds the lowercase name; for example, code "2" pairs with "mastercard".
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>
            {
                new BandeiraCartao {Codigo = "1", Operadora = "018", Descricao = "VISA      ", CodigoExterno = "visa"},
                new BandeiraCartao {Codigo = "2", Operadora = "018", Descricao = "Mastercard", CodigoExterno = "mastercard"},
                new BandeiraCartao {Codigo = "3", Operadora = "018", Descricao = "Boleto    ", CodigoExterno = "boleto"},
                new BandeiraCartao {Codigo = "4", Operadora = "018", Descricao = "PIX       ", CodigoExterno = "pix"},
                new BandeiraCartao {Codigo = "5", Operadora = "018", Descricao = "Elo       ", CodigoExterno = "elo"},
                new BandeiraCartao {Codigo = "6", Operadora = "018", Descricao = "TED       ", CodigoExterno = "ted"},
                new BandeiraCartao {Codigo = "7", Operadora = "018", Descricao = "Hipercard ", CodigoExterno = "hipercard"}
            };
        }

        /// <summary>
        /// Uses the same seven codes and external names as the brands, so brand code "5" and
        /// product code "5" both map to "elo". Descriptions here are padded to eleven characters
        /// instead of ten.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao{Codigo = "1", Operadora = "018", Descricao = "VISA       ", CodigoExterno = "visa"},
                new ProdutoDoCartao{Codigo = "2", Operadora = "018", Descricao = "Mastercard ", CodigoExterno = "mastercard"},
                new ProdutoDoCartao{Codigo = "3", Operadora = "018", Descricao = "Boleto     ", CodigoExterno = "boleto"},
                new ProdutoDoCartao{Codigo = "4", Operadora = "018", Descricao = "PIX        ", CodigoExterno = "pix"},
                new ProdutoDoCartao{Codigo = "5", Operadora = "018", Descricao = "Elo        ", CodigoExterno = "elo"},
                new ProdutoDoCartao{Codigo = "6", Operadora = "018", Descricao = "TED        ", CodigoExterno = "ted"},
                new ProdutoDoCartao{Codigo = "7", Operadora = "018", Descricao = "Hipercard  ", CodigoExterno = "hipercard"}
            };
        }

        /// <summary>
        /// A single capture type, code "1", whose description carries trailing padding.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao{Codigo = "1", Operadora = "018", Descricao = "E-Commerce          "}
            };
        }

        /// <summary>
        /// A single catch-all reason "0", which pairs with adjustment type "0" in
        /// ObterRelacaoDeMotivoDeAjusteETipoDeAjuste.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao{Codigo = "0", Operadora = "018", Descricao = "Outros "}
            };
        }

        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao{Codigo = "0", Operadora = "018", Descricao = "Outros"}
            };
        }

        /// <summary>
        /// Links reason "0" to type "0", the only entries in the two preceding tables, so this one
        /// relation row joins those two catch-all entries.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao{MotivoAjuste = "0", Operadora = "018", TipoAjuste = "0"}
            };
        }

        /// <summary>
        /// Codes match the constants in TipoTransacaoBancoRendimento: "1" is credit and "2" is
        /// debit.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao{Codigo = "1", Operadora = "018", Descricao = "Credito"},
                new TipoTransacaoCartao{Codigo = "2", Operadora = "018", Descricao = "Debito"}
            };
        }

        /// <summary>
        /// Codes "1" to "3" line up with StatusCeditoBancoRendimento, while
        /// TipoStatusCreditoBancoRendimento covers only "1" and "2".
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao{Codigo = "1", Operadora = "018", Descricao = "Agendado"},
                new StatusDoCreditoCartao{Codigo = "2", Operadora = "018", Descricao = "Pago"},
                new StatusDoCreditoCartao{Codigo = "3", Operadora = "018", Descricao = "Cancelado"}
            };
        }

        /// <summary>
        /// One entry keyed "018"; the name value ends in a trailing space that is part of the
        /// string.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                {"018", "Banco Rendimento "}
            };
        }
    }
}
