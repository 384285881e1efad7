/*
 * Maps one row of IV_IB_ArquivosAdministracaoDeCreditoHistorico for LinqToDB, recording a message,
 * a user and a timestamp against a boleto's remittance and document. Status and TipoMovimento are
 * NotColumn views that cast the integer columns to and from their enums.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    [Table(Name = "IV_IB_ArquivosAdministracaoDeCreditoHistorico")]
    public class ArquivosAdministracaoDeCreditoHistorico
    {
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column]
        public int BoletoId { get; set; }
        [Column]
        public string DocumentoId { get; set; }
        [Column]
        public int ConvenioId { get; set; }
        [Column]
        public int RemessaId { get; internal set; }
        [Column]
        public System.DateTime DataRemessa { get; set; }
        [Column]
        public string Mensagem { get; set; }
        [Column]
        public string Usuario { get; set; }
        [Column]
        public System.DateTime DataHistorico { get; set; }
        [Column]
        public int TipoDocumentoId { get; set; }
        [Column]
        public int CotasAReceberId { get; set; }
        [Column]
        public int EmpresaId { get; set; }
        /// <summary>
        /// Unlike the nullable column in the main table, this int cannot be null, so Status never
        /// throws. A row with no status set reads back as (AdminCreditoStatusEnum)0.
        /// </summary>
        [Column]
        public int AdminCreditoStatus { get; set; }
        [NotColumn]
        public AdminCreditoStatusEnum Status { get => (AdminCreditoStatusEnum)AdminCreditoStatus; set => AdminCreditoStatus = (int)value; }
        [Column]
        public int TipoMovimentoId { get; set; }
        [NotColumn]
        public Infra.Arquivos.AdministracoesDeCredito.Enums.EnumTipoDeMovimentoGenerico TipoMovimento { get => (Infra.Arquivos.AdministracoesDeCredito.Enums.EnumTipoDeMovimentoGenerico)TipoMovimentoId; set => TipoMovimentoId = (int)value; }



    }

}
