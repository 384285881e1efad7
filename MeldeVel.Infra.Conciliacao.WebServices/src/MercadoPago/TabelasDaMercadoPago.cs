/*
 * Each method builds a new list or dictionary on every call, so a caller can change what it gets
 * without affecting later results. Every row carries the same acquirer constant. The brand and
 * product tables hold the same five codes, descriptions and external codes row for row, so one
 * payment method type resolves to the same number in both. The capture, transaction-type and
 * credit-status tables are fixed lists with no external code.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.MercadoPago
{
    /// <summary>
    /// Code tables of Mercado Pago (acquirer "323"), from the codes RetornoMercadoPago writes: the
    /// brand and product are found by the payment method type (CodigoExterno), the transaction
    /// type is "1" for credit and "2" for debit, and every movement carries credit status "2".
    /// </summary>
    public class TabelasDaMercadoPago : TabelasOperadoraCartao
    {
        /// <summary>
        /// Set on every row and used as the key of ObterOperadoras, so changing it moves all the
        /// tables to another acquirer code together.
        /// </summary>
        private const string Operadora = "323";

        /// <summary>
        /// CodigoExterno holds the payment method type text; for example "pix" resolves to Codigo
        /// "3".
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>
            {
                new BandeiraCartao { Codigo = "1", Operadora = Operadora, Descricao = "Cartão de crédito", CodigoExterno = "credit_card" },
                new BandeiraCartao { Codigo = "2", Operadora = Operadora, Descricao = "Cartão de débito", CodigoExterno = "debit_card" },
                new BandeiraCartao { Codigo = "3", Operadora = Operadora, Descricao = "Pix", CodigoExterno = "pix" },
                new BandeiraCartao { Codigo = "4", Operadora = Operadora, Descricao = "Boleto", CodigoExterno = "boleto" },
                new BandeiraCartao { Codigo = "5", Operadora = Operadora, Descricao = "TED", CodigoExterno = "ted" },
            };
        }

        /// <summary>
        /// Keep this in step with ObterBandeiras: for example "debit_card" gives "2" in both
        /// tables.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao { Codigo = "1", Operadora = Operadora, Descricao = "Cartão de crédito", CodigoExterno = "credit_card" },
                new ProdutoDoCartao { Codigo = "2", Operadora = Operadora, Descricao = "Cartão de débito", CodigoExterno = "debit_card" },
                new ProdutoDoCartao { Codigo = "3", Operadora = Operadora, Descricao = "Pix", CodigoExterno = "pix" },
                new ProdutoDoCartao { Codigo = "4", Operadora = Operadora, Descricao = "Boleto", CodigoExterno = "boleto" },
                new ProdutoDoCartao { Codigo = "5", Operadora = Operadora, Descricao = "TED", CodigoExterno = "ted" },
            };
        }

        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao> { new TipoCapturaCartao { Codigo = "1", Operadora = Operadora, Descricao = "Online" } };
        }

        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao { Codigo = "1", Operadora = Operadora, Descricao = "Crédito" },
                new TipoTransacaoCartao { Codigo = "2", Operadora = Operadora, Descricao = "Débito" },
            };
        }

        /// <summary>
        /// A single entry, so no other credit status code resolves for this acquirer.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao> { new StatusDoCreditoCartao { Codigo = "2", Operadora = Operadora, Descricao = "Liberado" } };
        }

        /// <summary>
        /// Maps the acquirer code to its display name; a lookup by any other code finds nothing
        /// here.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string> { [Operadora] = "Mercado Pago" };
        }
    }
}
