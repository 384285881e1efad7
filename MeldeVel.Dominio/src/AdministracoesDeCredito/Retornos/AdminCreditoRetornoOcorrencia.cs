/*
 * Maps one occurrence of a credit administration return to its table. Each scalar property is a
 * column. The Motivos and ErrosRetorno lists are in-memory children that the mapping neither loads
 * nor saves.
 */
using System;
using System.Collections.Generic;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    [Table (Name = "IV_IB_AdministracaoDeCreditoRetornoOcorrencia")]
    public class AdminCreditoRetornoOcorrencia
    {
        public AdminCreditoRetornoOcorrencia()
        {
            // Both child lists start empty so code can add reasons and errors right away. They
            // stay empty unless something else fills them, since neither is a mapped column.
            this.Motivos = new List<AdminCreditoRetornoOcorrenciaMotivo>();
            this.ErrosRetorno = new List<AdminCreditoRetornoErro>();
        }

        [Column ("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int      Codigo           { get; set; }

        [Column]
        public int      StatusId         { get; set; }

        [NotColumn]
        public AdminCreditoStatusEnum StatusEnum { get => (AdminCreditoStatusEnum)StatusId; set => this.StatusId = (int)value; }

        [Column]
        public string   CodigoOperacao   { get; set; }

        [Column]
        public DateTime DataOcorrencia   { get; set; }

        /// <summary>
        /// Nullable, unlike DataOcorrencia, so the column can hold NULL when there is no date. The
        /// same holds for DataVencimento, DataEmissao and DataTerminoContrato.
        /// </summary>
        [Column]
        public DateTime? DataCompromisso  { get; set; }

        [Column]
        public string   DocumentoId      { get; set; }

        [Column]
        public int      BoletoId         { get; set; }

        /// <summary>
        /// Decimal keeps monetary amounts exact, with no binary rounding.
        /// </summary>
        [Column]
        public decimal  ValorCompromisso { get; set; }

        [Column]
        public bool     Identificado     { get; set; }

        [Column]
        public string   ParceiroCodigo   { get; set; }

        [Column]
        public string   ParceiroNome     { get; set; }

        [Column]
        public bool     Processado       { get; set; }

        [Column]
        public string   OcorrenciaNome   { get; set; }

        [Column]
        public string   OcorrenciaCodigo { get;  set; }

        [Column]
        public string   LogDoProcessamento { get; set; }

        /// <summary>
        /// The setter is internal: code outside this assembly can read the value, but only code
        /// inside it can assign it.
        /// </summary>
        [Column]
        public int      DepositoId       { get; internal set; }

        [Column]
        public int      RetornoId        { get; set; }

        [Column]
        public DateTime? DataVencimento   { get; set; }

        [Column]
        public string     NossoNumero      { get; set; }

        [Column]
        public string    CodigoNaturesa   { get; set; }

        [Column]
        public DateTime? DataEmissao      { get; set; }

        [Column]
        public DateTime? DataTerminoContrato { get; set; }

        [Column]
        public string    SerialDaNf       { get; set; }

        [NotColumn]
        public List<AdminCreditoRetornoOcorrenciaMotivo> Motivos { get; set; }

        /// <summary>
        /// Same internal-setter rule as DepositoId.
        /// </summary>
        [Column]
        public string    InscricaoSacado  { get; internal set; }
        [Column]
        public int       ParcelaId        { get; set; }
        [Column]
        public string    ReservadoSerasa1 { get; set; }
        [Column]
        public string    ReservadoSerasa2 { get; set; }
        [Column]
        public string    ReservadoSerasa3 { get; set; }

        /// <summary>
        /// A single error code column, separate from the ErrosRetorno list, which can hold several
        /// errors for the same occurrence.
        /// </summary>
        [Column]
        public string    ErroCodigo { get; set; }

        /// <summary>
        /// Código do Erro referenciando para excessões de desconto
        ///        V00 = PARCELA REAJUSTADA
        ///        V01 = DESCONTO CONCEDIDO FORA DA FAIXA.
        ///              REJITAR O MOVIMENTO
        ///        V11 = JUROS CONCEDIDO FORA DA FAIXA.
        ///              REJEITAR O MOVIMENTO
        ///        V21 = DESCONTO + JUROS FORA DA FAIXA.
        ///              REJEITAR O MOVIMENTO
        ///        V41 = JUROS FORA DA FAIXA.
        ///              REJEITAR O MOVIMENTO
        ///        V31 = PARCELA COM DESCONTOS FORA DA FAIXA
        ///              CALCULADO SOBRE O VALOR ATUAL.
        ///        ZZZ = ERRO IRRECUPERÁVEL  
        /// </summary>
        [NotColumn]
        public List<AdminCreditoRetornoErro> ErrosRetorno { get; set; }
    }
}
