/*
 * Maps a LinqToDB entity to the table named in the Table attribute. Code is the primary key, and
 * the other properties map to U_-prefixed columns that hold return and status codes, document
 * reference, model, key, generation date, receipt and protocol.
 */
using System;
using LinqToDB.Mapping;


namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus
{
    [Table("@LGNFEREF")]
    public class NfeB1Plus
    {
        /// <summary>
        /// The only column marked as primary key, so LinqToDB identifies an object of this class by
        /// it when updating or deleting.
        /// </summary>
        [Column(Name = "Code", IsPrimaryKey = true)]
        public string Codigo { get; set; }
        
        [Column("U_CodRet")]
        public string CodRetorno { get; set; }

        /// <summary>
        /// Status code is an int, while the return code above is a string.
        /// </summary>
        [Column("U_CodStat")]
        public int StatusNfe { get; set; }

        [Column("U_DocEntry")]
        public int DocumentoId { get; set; }

        [Column("U_ObjType")]
        public string DocumentoTipo { get; set; }

        [Column("U_Model")]
        public int Modelo { get; set; }

        [Column("U_Chave")]
        public string Chave { get; set; }

        [Column("U_DtaGeracao")]
        public DateTime DataGeracao { get; set; }

        [Column("U_Recibo")]
        public string Recibo { get; set; }

        [Column("U_Protocolo")]
        public string Protocolo { get; set; }
    }
}
