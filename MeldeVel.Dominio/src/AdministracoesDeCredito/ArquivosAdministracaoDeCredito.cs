/*
 * Maps one row of IV_IB_ArquivosAdministracaoDeCredito for LinqToDB, keeping each boleto's
 * remittance, partner, amount and status data as plain columns. The enum-typed properties marked
 * NotColumn are views over the integer columns. Their getters cast the stored int and their
 * setters write the cast back, so only the integer is persisted.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using LinqToDB.Mapping;
using System;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    [Table(Name = "IV_IB_ArquivosAdministracaoDeCredito")]
    public class ArquivosAdministracaoDeCredito
    {
        /// <summary>
        /// LinqToDB leaves identity columns out of inserts, so the database assigns Codigo.
        /// </summary>
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column]
        public int BoletoId { get; set; }
        [Column]
        public string DocumentoId { get; set; }
        [Column]
        public int? AdminCreditoStatus { get; set; }
        [NotColumn]
        public AdminCreditoStatusEnum AdminCreditoStatusEnum { get => (AdminCreditoStatusEnum)AdminCreditoStatus.Value; set => AdminCreditoStatus = (int)value; }
        [Column]
        public int BoletoStatus { get; set; }
        [NotColumn]
        public StatusDeBoletoEnum BoletoStatusEnum { get => (StatusDeBoletoEnum)BoletoStatus; set => BoletoStatus = (int)value; }
        [Column]
        public int ConvenioId { get; set; }
        [Column]
        public DateTime? DataDeposito { get; set; }
        [Column]
        public string ParceiroCodigo { get; set; }
        [Column]
        public string ParceiroNome { get; set; }
        [Column]
        public int ContasAReceberId { get; set; }
        [Column]
        public decimal ValorBoleto { get; set; }
        /// <summary>
        /// With an internal setter, code outside this assembly can read RemessaId but not assign
        /// it; RetornoId below works the same way.
        /// </summary>
        [Column]
        public int RemessaId { get; internal set; }
        [Column]
        public DateTime DataRemessa { get; set; }
        [Column]
        public int EmpresaId { get; set; }
        [Column]
        public string NossoNumero { get; set; }
        [Column]
        public int ParcelaId { get; set; }
        [Column]
        public decimal ValorDaParcela { get; set; }
        [Column]
        public int TipoDocumentoId { get; set; }
        [NotColumn]
        public TipoDeDocumentoDeBoletoEnum TipoDeDocumentoEnum { get => (TipoDeDocumentoDeBoletoEnum)TipoDocumentoId; set => TipoDocumentoId = (int)value; }
        [Column]
        public DateTime DataDocumento { get; set; }
        [Column]
        public DateTime BoletoVencimento { get; set; }
        [Column]
        public int? TipoMovimentoId { get; set; }
        /// <summary>
        /// Like AdminCreditoStatusEnum, this getter and Operacao's unwrap the nullable id with
        /// .Value and throw while it is null.
        /// </summary>
        [NotColumn]
        public EnumTipoDeMovimentoGenerico TipoMovimento { get => (EnumTipoDeMovimentoGenerico)TipoMovimentoId.Value; set => TipoMovimentoId = (int)value; }
        [Column]
        public int? OperacaoId { get; set; }
        [NotColumn]
        public EnumTipoDeOperacao Operacao { get => (EnumTipoDeOperacao)OperacaoId.Value; set => OperacaoId = (int)value; }
        [Column]
        public int RetornoId { get; internal set; }
        [Column]
        public string SerialDaNf { get; set; }
        [Column]
        public string InscricaoSacado { get; set; }
        [Column]
        public bool NaoIdentificado { get; set; }
        [Column]
        public string ReservadoSerasa1 { get; set; }
        [Column]
        public string ReservadoSerasa2 { get; set; }
        [Column]
        public string ReservadoSerasa3 { get; set; }
    }
}
