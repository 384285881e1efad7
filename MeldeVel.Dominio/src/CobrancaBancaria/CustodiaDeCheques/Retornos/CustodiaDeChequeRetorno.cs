/*
 * Maps one row of the IV_IB_CustodiaDeChequeRetorno table through LinqToDB. The row is the header
 * of a cheque custody return file. It holds a status stored as an integer, file dates, an error
 * flag and the processing user. Its occurrences sit in a list in memory only.
 */
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    [Table("IV_IB_CustodiaDeChequeRetorno")]
    public class CustodiaDeChequeRetorno
    {
        public CustodiaDeChequeRetorno()
        {
            // The list starts empty so callers can add occurrences without a null check; as a
            // NotColumn property it is never filled by a plain table read.
            Ocorrencias = new List<CustodiaDeChequeRetornoOcorrencia>();
        }

        #region Chave primária...
        [PrimaryKey, Identity]
        [Column("Codigo")]
        public int Codigo { get; set; }
        #endregion

        #region Status...
        [Column]
        public int Status { get; set; }

        /// <summary>
        /// Wraps the stored integer in both directions; an integer with no matching enum member is
        /// still cast and returned, with no error.
        /// </summary>
        [NotColumn]
        public CustodiaDeChequeRetornoStatusEnum StatusEnum
        {
            get => (CustodiaDeChequeRetornoStatusEnum)Status;
            set => Status = (int)value;
        }
        #endregion

        #region Demais campos...
        [Column]
        public int ContratoId { get; set; }

        [Column]
        public string Descricao { get; set; }

        [Column]
        public DateTime DataArquivo { get; set; }

        [Column]
        public DateTime? DataArquivoRetorno { get; set; }

        [Column]
        public bool ErroProcessamento { get; set; }

        [Column]
        public string UsuarioProcesso { get; set; }
        #endregion

        #region Navegação...
        /// <summary>
        /// This list is not mapped, so occurrences are loaded and linked on their own, through each
        /// occurrence's RetornoId.
        /// </summary>
        [NotColumn]
        public List<CustodiaDeChequeRetornoOcorrencia> Ocorrencias { get; set; }
        #endregion
    }
}
