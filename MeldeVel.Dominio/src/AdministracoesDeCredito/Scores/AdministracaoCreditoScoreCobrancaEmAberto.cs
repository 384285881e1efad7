/*
 * Maps rows of a LinqToDB table holding an open receivable installment, and computes in memory how
 * many days it is overdue from its due date and either its settlement date or today.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreCobrancaEmAberto")]
    public class AdministracaoCreditoScoreCobrancaEmAberto
    {
        /// <summary>
        /// Identity primary key generated by the database, so LinqToDB leaves it out of inserts.
        /// </summary>
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int ScoreCodigo { get; set; }
        [Column] public int FilialId { get; set; }
        [Column] public int DocumentoId { get; set; }
        [Column] public int TipoDocumento { get; set; }
        [Column] public int SerieDoDocumento { get; set; }
        [Column] public string ParceiroCodigo { get; set; }
        [Column] public string ParceiroNome { get; set; }
        [Column] public int ParcelaId { get; set; }
        [Column] public DateTime DataDocumento { get; set; }
        [Column] public DateTime DataVencimento { get; set; }
        [Column] public DateTime? DataDaBaixa { get; set; }
        [Column] public string FormaDePagamento { get; set; }
        [Column] public int ContratoId { get; set; }
        [Column] public string NossoNumero { get; set; }
        [Column] public decimal SaldoParcela { get; set; }

        /// <summary>
        /// A null DataDaBaixa falls back to midnight of the current local date, so the count for an
        /// unsettled row grows each day.
        /// </summary>
        [NotColumn]
        private DateTime DataParaCalculo => DataDaBaixa ?? DateTime.Today;

        /// <summary>
        /// The cast truncates toward zero. For example, a row due on the 10th and settled on the
        /// 25th gives 15, and one settled on the 5th gives -5.
        /// </summary>
        [NotColumn]
        private int AxiliarDiasEmAtraso => (int)(DataParaCalculo - DataVencimento).TotalDays;

        /// <summary>
        /// Rows settled early or not yet due are clamped to 0.
        /// </summary>
        [NotColumn]
        public int DiasAtraso => (AxiliarDiasEmAtraso <= 0 ? 0 : AxiliarDiasEmAtraso);

        /// <summary>
        /// This property and the next three are unmapped, so LinqToDB never loads or saves them.
        /// </summary>
        [NotColumn] public string TipoDocumentoDescricao { get; set; }
        [NotColumn] public string ContratoDescricao { get; set; }
        [NotColumn] public string FormaPagamentoDescricao { get; set; }
        [NotColumn] public string FilialDescricao { get; set; }
    }
}
