/*
 * Maps a row of table OCRH for LinqToDB, each property bound to the named column, so a record can
 * be loaded, changed and written back; cancellation and chargeback fields share the row with the
 * payment and sale references.
 */
using LinqToDB.Mapping;
using System;
 
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao
{
    [Table(Name = "OCRH")]
    public class ComprovanteCartaoAtualizar
    {
        /// <summary>
        /// Primary key and identity: the database assigns the value, so LinqToDB leaves it out of
        /// inserts and uses it to find the row on update.
        /// </summary>
        [Column(Name = "AbsId", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set;}

        [Column(Name = "U_MovPagamentoId")]
        public int MovimentoPagamentoId { get; set; }

        /// <summary>
        /// Held as int, not bool, so the column's integer value passes through unchanged.
        /// </summary>
        [Column(Name = "U_ConciliadoMan")]
        public int ConciliadoManual { get; set;}

        [Column(Name = "U_Comprovante")]
        public string Comprovante { get; set; }

        [Column(Name = "U_Parcela")]
        public string Parcela { get; set; }

        [Column(Name = "U_Banco")]
        public string Banco { get; set;}

        [Column(Name = "U_Agencia")]
        public string Agencia { get; set; }

        [Column(Name = "U_ContaCorrente")]
        public string ContaCorrente { get; set; }

        [Column(Name = "U_DataDeVencimento")]
        public DateTime?  DataDeVencimento { get; set; }

        [Column(Name = "U_MovVendaId")]
        public int MovimentoVendaId { get; set; }

        //Cancelamento

        [Column(Name = "U_DataCancelamento")]
        public DateTime?  DataCancelamento { get; set; }

        [Column(Name = "U_MotivoCancelamento")]
        public string MotivoCancelamento { get; set; }

        [Column(Name = "U_OrigemCancelamento")]
        public string OrigemCancelamento { get; set;}

        //Chargeback
        [Column(Name = "U_NrProcessoCbk")]
        public string NumeroDoProcessoDeChargeBack { get;  set;}

        /// <summary>
        /// Unlike the other dates this is not nullable, so an unset value is written as
        /// default(DateTime) rather than null.
        /// </summary>
        [Column(Name = "U_DataDoProcesso")]
        public DateTime  DataDoProcesso { get; set; }

        [Column(Name = "U_DataReconhecimento")]
        public DateTime?  DataReconhecimento { get; set; }

        [Column(Name = "U_Reconhecido")]
        public int  Reconhecido { get;  set; }
        
        [Column(Name = "U_NumeroDocNsu")]
        public string NumeroDoDocNsu { get; set; }

        [Column(Name = "U_NumeroRvRo")]
        public string NumeroDoResumoDeVenda { get; set; }

        [Column(Name = "U_DataDoRvRo")]
        public DateTime?  DataDoResumoDeVenda { get; set; }
    }
}
