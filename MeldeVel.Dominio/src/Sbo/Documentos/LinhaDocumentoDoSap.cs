/*
 * Maps one item line of a document, keyed by DocEntry, ObjType and LineNum in that key order.
 * ServicoDocumentoSap attaches a line to its header by comparing both DocumentoId and
 * TipoDocumento, so a line is attached only when both values match the header.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public class LinhaDocumentoDoSap
    {
        /// <summary>
        /// IsIdentity on the key columns tells LinqToDB these values come from the database, so
        /// they are left out when it generates inserts.
        /// </summary>
        [Column("DocEntry", IsPrimaryKey = true, IsIdentity = true, PrimaryKeyOrder = 0)]
        public int DocumentoId { get; set; }

        [Column("ObjType", IsPrimaryKey = true, IsIdentity = true, PrimaryKeyOrder = 1)]
        public int TipoDocumento { get; set; }

        [Column("LineNum", IsPrimaryKey = true, IsIdentity = true, PrimaryKeyOrder = 2)]
        public int LinhaId { get; set; }

        [Column("LineStatus")]
        public string Status { get; set; }

        [Column("ItemCode")]
        public string ItemCodigo { get; set; }

        [Column("Dscription")]
        public string ItemNome { get; set; }

        [Column("Currency")]
        public string SiglaMoeda { get; set; }

        [Column("Quantity")]
        public decimal Quantidade { get; set; }

        [Column("Price")]
        public decimal ValorUnitario { get; set; }

        [Column("LineTotal")]
        public decimal ValorTotal { get; set; }
    }
}
