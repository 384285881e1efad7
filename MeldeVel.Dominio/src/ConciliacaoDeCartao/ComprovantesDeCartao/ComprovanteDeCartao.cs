/*
 * LinqToDB mapping of a card receipt row in IV_IB_ComprovanteDeCartao, carrying its payment and
 * sale movement ids, bank details, cancellation and chargeback data, recognition state and sale
 * summary data. Every property is a mapped column, so each one is read and written with the row.
 */
using LinqToDB.Mapping;
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao
{
    [Table("IV_IB_ComprovanteDeCartao")]
    public class ComprovanteDeCartao
    {
        /// <summary>
        /// Id is both part of the key and an identity, so the database generates it on insert.
        /// Together with ComprovanteId the key is composite, so a key lookup or update needs both
        /// values.
        /// </summary>
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column(IsPrimaryKey = true)]
        public int ComprovanteId { get; set; }

        [Column]
        public int MovimentoPagamentoId { get; set; }

        [Column]
        public int ConciliadoManual { get; set; }

        [Column]
        public string Comprovante { get; set; }

        [Column]
        public string Parcela { get; set; }

        [Column]
        public string Banco { get; set; }

        [Column]
        public string Agencia { get; set; }

        [Column]
        public string ContaCorrente { get; set; }

        /// <summary>
        /// Every date here is nullable, so a row with no due, cancellation, process, recognition or
        /// summary date keeps null instead of DateTime.MinValue.
        /// </summary>
        [Column]
        public System.DateTime? DataDeVencimento { get; set; }

        [Column]
        public int MovimentoVendaId { get; set; }

        [Column]
        public System.DateTime? DataCancelamento { get; set; }

        [Column]
        public string MotivoCancelamento { get; set; }

        [Column]
        public string OrigemCancelamento { get; set; }

        [Column]
        public string NumeroDoProcessoDeChargeBack { get; set; }

        [Column]
        public System.DateTime? DataDoProcesso { get; set; }

        [Column]
        public System.DateTime? DataReconhecimento { get; set; }

        [Column]
        public int Reconhecido { get; set; }

        [Column]
        public string NumeroDoDocNsu { get; set; }

        [Column]
        public string NumeroDoResumoDeVenda { get; set; }

        [Column]
        public System.DateTime? DataDoResumoDeVenda { get; set; }
    }
}
