/*
 * Deserialization target for a successful Itaú SisPag payment query. Data handles responses that
 * wrap the payload: the converter returns Data when present, and otherwise the object itself. From
 * this shape, only dados_pagamento is mapped onto the document, including status, identifiers,
 * amount, date and rejection reasons. Property names are snake_case so they match the JSON keys.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoItau.SisPagV10.Retornos
{
    public class RetornoSucessoConsultaSisPagItauV10
    {
        /// <summary>
        /// Filled only when the JSON nests the payload under Data. Otherwise it stays null and the
        /// outer object carries the fields.
        /// </summary>
        public RetornoSucessoConsultaSisPagItauV10 Data { get; set; }
        public ContaDebitoSisPagItauV10 dados_debito { get; set; }
        public DadosPagamentoSisPagV10 dados_pagamento { get; set; }
        public List<HistoricoPagamentoSisPagItauV10> historico_pagamento { get; set; }
    }

    public class ContaDebitoSisPagItauV10
    {
        public string numero_agencia_debito { get; set; }
        public string numero_conta_debito { get; set; }
        public string nome_empresa_debito { get; set; }
        public string cnpj_debito { get; set; }
    }

    public class DadosPagamentoSisPagV10
    {
        public string id_pagamento { get; set; }
        public string cod_tipo_pessoa { get; set; }
        public string cpf_cnpj_favorecido { get; set; }
        public string cod_banco_favorecido { get; set; }
        public string nome_banco_favorecido { get; set; }
        public string numero_agencia_favorecido { get; set; }
        public string numero_conta_favorecido { get; set; }
        public string nome_favorecido { get; set; }
        public decimal valor_pagamento { get; set; }
        public string numero_lote { get; set; }
        public string numero_lancamento { get; set; }
        public string referencia_empresa { get; set; }
        /// <summary>
        /// Non-nullable, so a missing date leaves DateTime.MinValue, which is then copied to
        /// DataPagamento.
        /// </summary>
        public DateTime data_pagamento { get; set; }
        /// <summary>
        /// Status text that ObterStatusRetornoPix translates into Agendado, Liquidado or Rejeitado.
        /// </summary>
        public string status { get; set; }
        public string descricao_pagamento { get; set; }
        public string identificacao_comprovante { get; set; }
        public string codigo_isbp { get; set; }
        public string descricao_finalidade { get; set; }
        public string modalidade_pagto { get; set; }
        public string tipo_pagamento { get; set; }
        public string indicador_motivo { get; set; }
        /// <summary>
        /// Per-modality detail blocks are typed as object, and none of them are mapped onto the
        /// document.
        /// </summary>
        public object dados_ted { get; set; }
        public object dados_doc { get; set; }
        public object dados_darf { get; set; }
        public object dados_cheque { get; set; }
        public object dados_op { get; set; }
        public object dados_gps { get; set; }
        public object dados_iptu_inss { get; set; }
        public object dados_gare_icms_sp { get; set; }
        public object dados_gare_icms_sp_importacao { get; set; }
        public object dados_gnre_icms_sp_importacao { get; set; }
        public object dados_ipva { get; set; }
        public object dados_fgts { get; set; }
        public object dados_dpvat { get; set; }
        public object dados_licenciamento { get; set; }
        public object dados_multa { get; set; }
        public object dados_trib_cod_barras { get; set; }
        /// <summary>
        /// Each descricao_motivo is appended to ErrosPagamento when the mapped status is Rejeitado.
        /// </summary>
        public List<MotivoRejeicaoSisPagItauV10> motivo_rejeicao { get; set; }
    }

    public class MotivoRejeicaoSisPagItauV10
    {
        public string descricao_motivo { get; set; }
    }

    public class HistoricoPagamentoSisPagItauV10
    {
        public string status { get; set; }
        public string data { get; set; }
        public string nome_operador { get; set; }
        public string cod_operador { get; set; }
        public string cpf_operador { get; set; }
    }
}
