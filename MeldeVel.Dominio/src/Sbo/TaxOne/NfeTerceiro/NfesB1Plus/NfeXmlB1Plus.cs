/*
 * Maps a LinqToDB entity for the XML payloads of one document, keyed by Code and carrying document
 * id, object type and three XML strings.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus
{
    [Table("@LGNFEXML")]
    public class NfeXmlB1Plus
    {
        [Column(Name = "Code", IsPrimaryKey = true)]
        public string Codigo { get; set; }
        
        /// <summary>
        /// U_DocEntry and U_ObjType use the same column names as in NfeB1Plus.
        /// </summary>
        [Column("U_DocEntry")]
        public int DocumentoId { get; set; }

        [Column("U_ObjType")]
        public string DocumentoTipo { get; set; }

        [Column("U_XMLNFe")]
        public string XmlNfe { get; set; }

        [Column("U_XMLRecibo")]
        public string XmlRecibo { get; set; }

        [Column("U_XMLCancelamento")]
        public string XmlCancelamento { get; set; }

      
    }
}
