/*
 * Maps a LinqToDB entity for a configuration row: key Code, two path columns and a branch id.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus
{
    [Table("@LGNFECONF")]
    public class NfeConfigB1Plus
    {
        [Column(Name = "Code", IsPrimaryKey = true)]
        public string Codigo { get; set; }

        [Column("U_PathDANFE")]
        public string CaminhoDanfe { get; set; }

        [Column("U_PathPDF")]
        public string CaminhoPdf { get; set; }

        /// <summary>
        /// Branch id is held as a string here, so comparing it with int branch ids elsewhere needs
        /// a conversion.
        /// </summary>
        [Column("U_BPLId")]
        public string FilialId { get; set; }

    }
}
