/*
 * Holds one movement row of the PagSeguro movimentos response, with every value kept as raw text
 * so RetornoPagSeguroV20 can trim, parse and convert it while building card transactions. Rows
 * arrive in RetornoSucessoPagSeguroV20.detalhes, and the one non-text member, tipoLancamento, is
 * filled in after deserialization.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro.Versao20.Retorno
{
    [DelimitedRecord(",")]
    public class DetalhesTransacaoPagSeguroV20
    {
        public string movimento_api_codigo { get; set; }
        public string tipo_registro { get; set; }
        public string estabelecimento { get; set; }
        public string data_inicial_transacao { get; set; }
        public string hora_inicial_transacao { get; set; }
        public string data_venda_ajuste { get; set; }
        public string hora_venda_ajuste { get; set; }
        /// <summary>
        /// Only codes "1", "2", "3", "5" and "6" are converted; "2" and "3" are kept only from rows
        /// fetched with movement type 2.
        /// </summary>
        public string tipo_evento { get; set; }
        public string tipo_transacao { get; set; }
        public string codigo_transacao { get; set; }
        public string codigo_venda { get; set; }
        /// <summary>
        /// Amounts are parsed with Convert.ToDecimal after the dot is swapped for a comma.
        /// </summary>
        public string valor_total_transacao { get; set; }
        public string valor_parcela { get; set; }
        /// <summary>
        /// The value "U" keeps the net and sale amounts whole instead of dividing them by the
        /// installment count.
        /// </summary>
        public string pagamento_prazo { get; set; }
        public string plano { get; set; }
        public string parcela { get; set; }
        public string quantidade_parcela { get; set; }
        public string data_prevista_pagamento { get; set; }
        public string data_movimentacao { get; set; }
        public string taxa_parcela_comprador { get; set; }
        public string tarifa_boleto_compra { get; set; }
        public string valor_original_transacao { get; set; }
        public string taxa_parcela_vendedor { get; set; }
        public string taxa_intermediacao { get; set; }
        public string tarifa_intermediacao { get; set; }
        public string tarifa_boleto_vendedor { get; set; }
        public string taxa_rep_aplicacao { get; set; }
        public string valor_liquido_transacao { get; set; }
        public string status_pagamento { get; set; }
        /// <summary>
        /// The code "11" makes the identifier come from codigo_venda and fills Tid from tx_id.
        /// </summary>
        public string meio_pagamento { get; set; }
        public string instituicao_financeira { get; set; }
        public string canal_entrada { get; set; }
        public string leitor { get; set; }
        public string meio_captura { get; set; }
        public string num_logico { get; set; }
        public string nsu { get; set; }
        public string cartao_bin { get; set; }
        public string cartao_holder { get; set; }
        public string codigo_autorizacao { get; set; }
        public string codigo_cv { get; set; }
        public string numero_serie_leitor { get; set; }
        public string tx_id { get; set; }
        public string taxa_antecipacao { get; set; }
        public string valor_liquido_antecipacao { get; set; }
        public string identificador_revenda { get; set; }
        public string cod_banco { get; set; }
        public string banco_agencia { get; set; }
        public string conta_banco { get; set; }
        /// <summary>
        /// Set to the movement type of the request that returned the row, 1 or 2; 1 maps to Debito
        /// and 2 to Credito.
        /// </summary>
        public int tipoLancamento;
    }
}
