/*
 * Maps a LinqToDB row of IV_IB_CustodiaDeChequeRetornoLancamento. The row ties a return-file
 * header, through RetornoId, to an accounting entry with its debit and credit totals.
 */
using LinqToDB.Mapping;
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    [Table("IV_IB_CustodiaDeChequeRetornoLancamento")]
    public class CustodiaDeChequeRetornoLancamento
    {
        #region Chave primária...
        [PrimaryKey, Identity]
        [Column("Codigo")]
        public int Codigo { get; set; }
        #endregion
        #region Demais campos...
        [Column]
        public int RetornoId { get; set; } // Código do cabeçalho do arquivo de retorno.
        [Column]
        public int LancamentoContabilId { get; set; }
        [Column]
        public decimal TotalDebito { get; set; }
        [Column]
        public decimal TotalCredito { get; set; }
        /// <summary>
        /// Nullable, so a row can be stored before any entry date is known.
        /// </summary>
        [Column]
        public DateTime? DataLancamento { get; set; }
        #endregion
    }
}
