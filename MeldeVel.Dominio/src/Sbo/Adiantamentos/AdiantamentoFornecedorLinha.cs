/*
 * Maps one line of a supplier advance from DPO15, keyed by DocEntry then LineNum as a two-part
 * primary key, and derives the open balance in memory.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.Adiantamentos
{
    [Table("DPO15")]
    public class AdiantamentoFornecedorLinha
    {
        [Column("ObjType")]
        public int TipoDocumento { get; set; }
        [Column("DocEntry", IsPrimaryKey = true, PrimaryKeyOrder =0)]
        public int DocumentoId { get; set; }
        [Column("LineNum", IsPrimaryKey = true, PrimaryKeyOrder =1)]
        public int LinhaId { get; set; }
        [Column("BaseNetSc")]
        public decimal Valor { get; set; }
        [Column("PaidNetSc")]
        public decimal ValorPago { get; set; }
        [Column("DpApplNetS")]
        public decimal ValorBaixado { get; set; }
        /// <summary>
        /// Example: ValorPago 100 and ValorBaixado 30 give Saldo 70.
        /// </summary>
        [NotColumn]
        public decimal Saldo => ValorPago - ValorBaixado;
    }
}
