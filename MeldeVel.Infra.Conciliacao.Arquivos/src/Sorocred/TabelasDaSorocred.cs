/*
 * Supplies the Sorocred reference tables: brand, products, capture types, adjustment reasons and
 * types, transaction type, credit statuses and operator name. Every entry is tagged with operator
 * code "014". Each method builds a new list or dictionary on every call, so a caller that changes
 * a result does not affect later calls. LayoutSorocredV2C forwards its table queries here.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred
{
    public class TabelasDaSorocred : TabelasOperadoraCartao
    {
        /// <summary>
        /// The brand code comes from TipoBandeiraSorocred, so the only brand is "SC".
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>
            {
                new BandeiraCartao {Codigo = TipoBandeiraSorocred.Sorocred, Operadora = "014", Descricao = "Sorocred"},
            };
        }

        /// <summary>
        /// Product codes reuse the TipoDeProdutoSorocred constants. Each description is padded with
        /// trailing spaces to eight characters, for example "Debito  ".
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao {Codigo = TipoDeProdutoSorocred.ProdutoCredito,    Operadora = "014", Descricao = "Credito "},
                new ProdutoDoCartao {Codigo = TipoDeProdutoSorocred.ProdutoDebito,     Operadora = "014", Descricao = "Debito  "},
                new ProdutoDoCartao {Codigo = TipoDeProdutoSorocred.ProdutoVoucher,    Operadora = "014", Descricao = "Voucher "},
                new ProdutoDoCartao {Codigo = TipoDeProdutoSorocred.ProdutoCredWeb,Operadora = "014", Descricao = "CredWEB "},
            };
        }

        /// <summary>
        /// Lists ten single-letter capture codes. Some letters ("W", "V", "C", "D") match product
        /// codes, but they belong to a separate table and mean different things here.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao {Codigo = "P", Operadora = "014", Descricao = "POS"},
                new TipoCapturaCartao {Codigo = "W", Operadora = "014", Descricao = "Internet"},
                new TipoCapturaCartao {Codigo = "U", Operadora = "014", Descricao = "URA"},
                new TipoCapturaCartao {Codigo = "A", Operadora = "014", Descricao = "Arquivo"},
                new TipoCapturaCartao {Codigo = "V", Operadora = "014", Descricao = "POS Virtual"},
                new TipoCapturaCartao {Codigo = "T", Operadora = "014", Descricao = "PDV"},
                new TipoCapturaCartao {Codigo = "C", Operadora = "014", Descricao = "Celular"},
                new TipoCapturaCartao {Codigo = "D", Operadora = "014", Descricao = "TEF Discado"},
                new TipoCapturaCartao {Codigo = "M", Operadora = "014", Descricao = "Manual"},
                new TipoCapturaCartao {Codigo = "I", Operadora = "014", Descricao = "PDV ou POS"},
            };
        }

        /// <summary>
        /// Only one reason, "00", is defined. The relation table pairs it with both adjustment
        /// types.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao {Codigo = "00", Operadora = "014", Descricao = "Outros Crédito"},
            };
        }

        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao {Codigo = "1", Operadora = "014", Descricao = "Crédito"},
                new TipoAjusteCartao {Codigo = "2", Operadora = "014", Descricao = "Débito"},
                };
        }

        /// <summary>
        /// Links reason "00" to both type "1" (credit) and type "2" (debit), so an adjustment of
        /// either kind may carry that reason.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao {MotivoAjuste = "00", Operadora = "014", TipoAjuste = "1"},
                new TipoMotivoAjusteCartao {MotivoAjuste = "00", Operadora = "014", TipoAjuste = "2"},
            };
        }

        /// <summary>
        /// A single catch-all code "00" stands for every transaction.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao {Codigo = "00", Operadora = "014", Descricao = "Todas"},
            };
        }

        /// <summary>
        /// Codes "0", "1" and "2" match the TipoLancamentoSorocred values. Each description is
        /// padded with spaces to 19 characters, for example "Liquidação Normal  ".
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao {Codigo = "0", Operadora = "014", Descricao = "Previsão           "},
                new StatusDoCreditoCartao {Codigo = "1", Operadora = "014", Descricao = "Liquidação Normal  "},
                new StatusDoCreditoCartao {Codigo = "2", Operadora = "014", Descricao = "Liquid.Antecipada  "},
            };
        }

        /// <summary>
        /// Maps operator code "014", the code that every other table entry carries, to its display
        /// name.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                {"014", "Sorocred"},
            };
        }
    }
}
