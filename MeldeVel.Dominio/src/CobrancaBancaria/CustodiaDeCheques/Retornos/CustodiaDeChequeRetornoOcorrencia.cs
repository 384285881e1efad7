/*
 * Maps one occurrence row of a cheque custody return, in table
 * IV_IB_CustodiaDeChequeRetornoOcorrencia. The row carries cheque, bank, charge, partner and
 * processing data. It points to its header by RetornoId. Its devolution reasons sit in the
 * unmapped Motivos list, and each reason points back to it by OcorrenciaId.
 */
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    [Table("IV_IB_CustodiaDeChequeRetornoOcorrencia")]
    public class CustodiaDeChequeRetornoOcorrencia
    {
        public CustodiaDeChequeRetornoOcorrencia()
        {
            // Starts empty so reasons can be appended directly; being unmapped, the list is never
            // filled by a plain table read.
            Motivos = new List<CustodiaDeChequeRetornoOcorrenciaMotivo>();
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
        /// This uses CustodiaDeChequeStatusEnum, not the header's
        /// CustodiaDeChequeRetornoStatusEnum. The getter casts the stored integer without checking
        /// that it is a defined member.
        /// </summary>
        [NotColumn]
        public CustodiaDeChequeStatusEnum StatusEnum
        {
            get => (CustodiaDeChequeStatusEnum)Status;
            set => Status = (int)value;
        }
        #endregion

        #region Demais campos...
        [Column]
        public string OcorrenciaCodigo { get; set; }

        [Column]
        public DateTime DataOcorrencia { get; set; }

        [Column]
        public DateTime? DataCheque { get; set; }

        [Column]
        public DateTime? DataCredito { get; set; }

        [Column]
        public bool EhPreDatado { get; set; }

        [Column]
        public string Banco { get; set; }

        [Column]
        public string Agencia { get; set; }

        [Column]
        public string ContaBancaria { get; set; }

        [Column]
        public int ChequeId { get; set; }

        [Column]
        public int NumeroDoCheque { get; set; }

        [Column]
        public int CodigoCheque { get; set; }

        [Column]
        public decimal ValorCheque { get; set; }

        [Column]
        public decimal ValorJuros { get; set; }

        [Column]
        public decimal ValorIof { get; set; }

        [Column]
        public decimal ValorOutrasTaxas { get; set; }

        [Column]
        public bool Identificado { get; set; }

        [Column]
        public string ParceiroCodigo { get; set; }

        [Column]
        public string ParceiroNome { get; set; }

        [Column]
        public bool Processado { get; set; }

        [Column]
        public string OcorrenciaDescricao { get; set; }

        [Column]
        public string OcorrenciaNome { get; set; }

        [Column]
        public string LogDoProcessamento { get; set; }

        /// <summary>
        /// The internal setter lets only code in this assembly assign it; as a non-nullable int it
        /// reads 0 until then.
        /// </summary>
        [Column]
        public int DepositoId { get; internal set; } // Preenchido apenas quando perfaz a operação.

        [Column]
        public int RetornoId { get; set; } // Cabeçalho da ocorrência.
        #endregion

        #region Navegação...
        /// <summary>
        /// Not a column, so the reasons are loaded on their own and matched by their OcorrenciaId
        /// to this Codigo.
        /// </summary>
        [NotColumn]
        public List<CustodiaDeChequeRetornoOcorrenciaMotivo> Motivos { get; set; }
        #endregion
    }
}
