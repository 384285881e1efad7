/*
 * Supplies the fixed code tables the card reconciliation uses to read WynkPay data: transaction
 * types, credit status codes and the single operator. Each override builds a new collection from
 * literals on every call, so nothing is shared or cached between calls. The tables are linked only
 * by the operator code "017", which every row carries and which ObterOperadoras holds as its one
 * key.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public partial class TabelasDaWynkPay : TabelasOperadoraCartao
    {
        /// <summary>
        /// Codes are matched as exact text and are not all four characters long: installment counts
        /// 2 to 9 use four (CP02), while 10 to 12 use five (CP010). Some descriptions are padded
        /// with trailing spaces and others, such as the PIX row, are not, so their lengths differ
        /// and any comparison on description text depends on those spaces.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            // Each call builds a new list, so callers may change the result without touching later
            // lookups. Every entry carries operator code "017", which must match the key in
            // ObterOperadoras.
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao() {Codigo = "CRAV", Operadora = "017", Descricao = "CREDITO À VISTA                "},
                new TipoTransacaoCartao() {Codigo = "CSJ1", Operadora = "017", Descricao = "CREDITO PARCELADO S/ JUROS 2-6 "},
                new TipoTransacaoCartao() {Codigo = "CSJ2", Operadora = "017", Descricao = "CREDITO PARCELADO S/ JUROS >6  "},
                new TipoTransacaoCartao() {Codigo = "CPCJ", Operadora = "017", Descricao = "CREDITO PARCELADO C/ JUROS     "},
                new TipoTransacaoCartao() {Codigo = "DBAV", Operadora = "017", Descricao = "DEBITO À VISTA                 "},
                new TipoTransacaoCartao() {Codigo = "DBIN", Operadora = "017", Descricao = "PIX"},
                new TipoTransacaoCartao() {Codigo = "DBPF", Operadora = "017", Descricao = "DEBITO CARNE - PAGTO FATURA    "},
                new TipoTransacaoCartao() {Codigo = "DEBT", Operadora = "017", Descricao = "DÉBITO (#)                     "},
                new TipoTransacaoCartao() {Codigo = "CRED", Operadora = "017", Descricao = "CRÉDITO (#)                    "},
                new TipoTransacaoCartao() {Codigo = "CPSJ", Operadora = "017", Descricao = "CRÉDITO PARCELADO SEM JUROS "},
                new TipoTransacaoCartao() {Codigo = "CP02", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 2"},
                new TipoTransacaoCartao() {Codigo = "CP03", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 3"},
                new TipoTransacaoCartao() {Codigo = "CP04", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 4"},
                new TipoTransacaoCartao() {Codigo = "CP05", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 5"},
                new TipoTransacaoCartao() {Codigo = "CP06", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 6"},
                new TipoTransacaoCartao() {Codigo = "CP07", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 7"},
                new TipoTransacaoCartao() {Codigo = "CP08", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 8"},
                new TipoTransacaoCartao() {Codigo = "CP09", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 9"},
                new TipoTransacaoCartao() {Codigo = "CP010", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 10"},
                new TipoTransacaoCartao() {Codigo = "CP011", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 11"},
                new TipoTransacaoCartao() {Codigo = "CP012", Operadora = "017", Descricao = "CRÉDITO PARCELADO S/JUROS - 12"}
            };
        }
        /// <summary>
        /// Status codes are single-digit strings compared as text, so a value written as "01" would
        /// not match "1". Five rows are returned, all for operator "017".
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            // Codes 0, 1, 2 and 4 share values with the constants in TipoDeLancamentoWynkPay; code
            // 3 is absent, so a status 3 in a file finds no entry here.
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao() {Codigo = "0", Operadora = "017", Descricao = "Previsão           "},
                new StatusDoCreditoCartao() {Codigo = "1", Operadora = "017", Descricao = "Liquidação Normal  "},
                new StatusDoCreditoCartao() {Codigo = "2", Operadora = "017", Descricao = "Liquid.Antecipada  "},
                new StatusDoCreditoCartao() {Codigo = "4", Operadora = "017", Descricao = "Liquidação Parcial "},
                new StatusDoCreditoCartao() {Codigo = "5", Operadora = "017", Descricao = "Liquidada - Amortização de saldo devedor (CV)"}
            };

        }

        /// <summary>
        /// The operator code is the dictionary key and the operator name is its value.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            // The single key "017" must equal the Operadora of every row in the other two tables;
            // a row with any other code would name an operator that is absent from this
            // dictionary. A new dictionary is returned each time, so a caller that adds keys
            // changes only its own copy.
            return new Dictionary<string, string>
            {
                {"017", "WynkPay"}
            };
        }
    }
}
