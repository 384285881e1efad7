/*
 * Supplies Safrapay's lookup tables for card transaction types, credit statuses and the operator
 * itself, as overrides of TabelasOperadoraCartao. Every method builds a new collection on each
 * call, so a caller can add to or change what it gets without affecting later callers. Every entry
 * carries Operadora "009", which is also the only key in the dictionary from ObterOperadoras and
 * ties the tables to that operator.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    public partial class TabelasDaSafrapay : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns the transaction-type table keyed by Codigo. Descriptions are kept exactly as
        /// written, some padded with trailing spaces and some not, and nothing here trims them.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            // The numbered installment codes are CP, then zero, then the count: count 2 gives CP02
            // and count 10 gives CP010. A lookup must use that exact string rather than a fixed
            // two-digit form.
            return new List<TipoTransacaoCartao>()
            {
                new TipoTransacaoCartao{ Codigo = "CRAV", Operadora = "009", Descricao = "CREDITO À VISTA                " },
                new TipoTransacaoCartao{ Codigo = "CSJ1", Operadora = "009", Descricao = "CREDITO PARCELADO S/ JUROS 2-6 " },
                new TipoTransacaoCartao{ Codigo = "CSJ2", Operadora = "009", Descricao = "CREDITO PARCELADO S/ JUROS >6  " },
                new TipoTransacaoCartao{ Codigo = "CPCJ", Operadora = "009", Descricao = "CREDITO PARCELADO C/ JUROS     " },
                new TipoTransacaoCartao{ Codigo = "DBAV", Operadora = "009", Descricao = "DEBITO À VISTA                 " },
                new TipoTransacaoCartao{ Codigo = "DBIN", Operadora = "009", Descricao = "PIX" },
                new TipoTransacaoCartao{ Codigo = "DBPF", Operadora = "009", Descricao = "DEBITO CARNE - PAGTO FATURA    " },
                new TipoTransacaoCartao{ Codigo = "DEBT", Operadora = "009", Descricao = "DÉBITO (#)                     " },
                new TipoTransacaoCartao{ Codigo = "CRED", Operadora = "009", Descricao = "CRÉDITO (#)                    " },
                new TipoTransacaoCartao{ Codigo = "CPSJ", Operadora = "009", Descricao = "CRÉDITO PARCELADO SEM JUROS " },
                new TipoTransacaoCartao{ Codigo = "CP02", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 2" },
                new TipoTransacaoCartao{ Codigo = "CP03", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 3" },
                new TipoTransacaoCartao{ Codigo = "CP04", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 4" },
                new TipoTransacaoCartao{ Codigo = "CP05", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 5" },
                new TipoTransacaoCartao{ Codigo = "CP06", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 6" },
                new TipoTransacaoCartao{ Codigo = "CP07", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 7" },
                new TipoTransacaoCartao{ Codigo = "CP08", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 8" },
                new TipoTransacaoCartao{ Codigo = "CP09", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 9" },
                new TipoTransacaoCartao{ Codigo = "CP010", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 10" },
                new TipoTransacaoCartao{ Codigo = "CP011", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 11" },
                new TipoTransacaoCartao{ Codigo = "CP012", Operadora = "009", Descricao = "CRÉDITO PARCELADO S/JUROS - 12" }
            };
        }

        /// <summary>
        /// Returns the credit-status table. Codes 0, 1, 2 and 4 equal the TipoDeLancamentoSafrapay
        /// constants for forecast, normal, early and partial settlement. There is no code 3, and
        /// code 5 has no matching constant there.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao{ Codigo = "0", Operadora = "009", Descricao = "Previsão           " },
                new StatusDoCreditoCartao{ Codigo = "1", Operadora = "009", Descricao = "Liquidação Normal  " },
                new StatusDoCreditoCartao{ Codigo = "2", Operadora = "009", Descricao = "Liquid.Antecipada  " },
                new StatusDoCreditoCartao{ Codigo = "4", Operadora = "009", Descricao = "Liquidação Parcial " },
                new StatusDoCreditoCartao{ Codigo = "5", Operadora = "009", Descricao = "Liquidada - Amortização de saldo devedor (CV)" }
            };
        }

        /// <summary>
        /// Returns a one-entry map from operator code to display name; the key equals
        /// LayoutSafrapayV0020.OperadoraCodigo.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>() { { "009", "Safrapay" } };
        }
    }
}
