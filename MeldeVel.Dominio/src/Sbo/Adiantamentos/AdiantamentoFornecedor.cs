/*
 * Maps a supplier advance header from the ODPO table with LinqToDB, keyed by DocEntry. It also
 * carries its lines and a balance that the mapping does not touch. The constructor starts Linhas
 * as an empty list so callers can add lines directly.
 */
using System;
using System.Collections.Generic;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.Adiantamentos
{
    [Table("ODPO")]
    public class AdiantamentoFornecedor
    {
        public AdiantamentoFornecedor()
        {
            Linhas = new List<AdiantamentoFornecedorLinha>();
        }
        [Column("ObjType")]
        public int TipoDocumento { get; set; }
        [Column("DocEntry", IsPrimaryKey = true)]
        public int DocumentoId { get; set; }
        [Column("DocNum")]
        public int Numero { get; set; }
        [Column("CardCode")]
        public string ParceiroCodigo { get; set; }
        [Column("CardName")]
        public string ParceiroNome { get; set; }
        [Column("DocStatus")]
        public string Status { get; set; }
        [Column("CANCELED")]
        public string Cancelado { get; set; }
        [Column("DocDate")]
        public DateTime DataDocumento { get; set; }
        [Column("DocDueDate")]
        public DateTime DataVencimento { get; set; }
        [Column("DocTotal")]
        public decimal ValorTotal { get; set; }
        [Column("PaidSumSc")]
        public decimal ValorPago { get; set; }
        [Column("DpmApplSc")]
        public decimal ValorBaixado { get; set; }
        [NotColumn]
        public List<AdiantamentoFornecedorLinha> Linhas { get; set; }
        /// <summary>
        /// Saldo is a plain settable value, not computed from ValorPago, ValorBaixado or Linhas in
        /// this class.
        /// </summary>
        [NotColumn]
        public decimal Saldo { get; set; }
    }
}
