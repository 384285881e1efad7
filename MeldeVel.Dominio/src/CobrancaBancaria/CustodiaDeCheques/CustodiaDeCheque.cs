/*
 * Maps one row of the IV_IB_CustodiaDeCheque table through LinqToDB attributes: Column properties
 * are read and written by name, and NotColumn ones exist only in memory. A row holds a cheque's
 * bank details, amount, currency and dates, plus integer ids linking it to a contract, deposit,
 * remittance, branch and postings.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques
{
    [Table(Name = "IV_IB_CustodiaDeCheque")]
    public class CustodiaDeCheque
    {
        [NotColumn] public string LogErro { get; set; }

        /// <summary>
        /// Identity column, so the database assigns the value on insert.
        /// </summary>
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int CodigoCheque { get; set; }
        [Column] public int NumeroCheque { get; set; }
        [Column] public string PaisBanco { get; set; }
        [Column] public string NumeroBanco { get; set; }
        [Column] public string Agencia { get; set; }
        [Column] public string Conta { get; set; }
        [Column] public string ContaContabil { get; set; }
        [Column] public int StatusId { get; set; }
        /// <summary>
        /// A plain cast in both directions, so an integer with no matching enum member, such as 99,
        /// still round-trips unchanged through StatusId.
        /// </summary>
        [NotColumn] public CustodiaDeChequeStatusEnum Status { get { return (CustodiaDeChequeStatusEnum)StatusId; } set { StatusId = (int)value; } }
        [Column] public int ContratoId { get; set; }
        [Column] public DateTime DataCheque { get; set; }
        /// <summary>
        /// Nullable dates may be stored as NULL, while non-nullable ones such as DataCheque hold
        /// DateTime.MinValue until set.
        /// </summary>
        [Column] public DateTime? DataCredito { get; set; }
        [Column] public DateTime? DataDeposito { get; set; }
        [Column] public string Detalhes { get; set; }
        [Column] public string CodigoParceiro { get; set; }
        [Column] public string NomeParceiro { get; set; }
        [Column] public DateTime? DataRecibo { get; set; }
        [Column] public int CotasAReceberId { get; set; }
        [Column] public decimal ValorCheque { get; set; }
        [Column] public bool EhPreDatado { get; set; }
        [Column] public int DepositoId { get; set; }
        [Column] public string Moeda { get; set; }
        /// <summary>
        /// The setter is internal, so code outside this assembly can only read RemessaId.
        /// </summary>
        [Column] public int RemessaId { get; internal set; }
        [Column] public int FilialId { get; set; }
        [Column] public DateTime DataRemessa { get; set; }
        [Column] public string AgenciaEntrega { get; set; }
        [Column] public int LancamentoCustodiaId { get; set; }
        [Column] public DateTime? LancamentoCustodiaData { get; set; }
        [Column] public int LancamentoCompensacaoId { get; set; }
        [Column] public string CodigoDeBarra { get; set; }
        [Column] public string AgenciaContrato { get; set; }
        [Column] public string ContaContrato { get; set; }
        [Column] public int LancamentoEstrono { get; set; }

        public CustodiaDeCheque()
        {
        }
    }
}
