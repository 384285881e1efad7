/*
 * Maps a LinqToDB entity for a service invoice reference row: key Code, document reference, NFSe
 * and RPS numbers, access key, link, return and status codes, model, protocol and protocol date.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus
{
    [Table("@LGONFSREF")]
    public class NfseB1Plus
    {
        [Column(Name = "Code", IsPrimaryKey = true)]
        public string Codigo { get; set; }

        [Column("U_DocEntry")]
        public int DocumentoId { get; set; }

        /// <summary>
        /// Maps U_ObjType, which the sibling classes call DocumentoTipo.
        /// </summary>
        [Column("U_ObjType")]
        public string TipoDocumento { get; set; }

        /// <summary>
        /// NumeroNfse and NumeroRps are strings read from the serial columns, not numeric types.
        /// </summary>
        [Column("U_SerialNFSe")]
        public string NumeroNfse { get; set; }

        [Column("U_Chave")]
        public string ChaveAcesso { get; set; }

        [Column("U_SerialRPS")]
        public string NumeroRps { get; set; }

        [Column("U_LinkNFS")]
        public string LinkNfse { get; set; }

        [Column("U_CodRet")]
        public string CodRetorno { get; set; }

        /// <summary>
        /// Status and Modelo are ints, while CodRetorno is a string.
        /// </summary>
        [Column("U_CodStat")]
        public int Status { get; set; }

        [Column("U_Model")]
        public int Modelo { get; set; }

        [Column("U_Protocolo")]
        public string Protocolo { get; set; }

        [Column("U_DtaProt")]
        public DateTime DataProtocolo { get; set; }
    }
}
