/*
 * Maps a cheque row of the OCHH table with LinqToDB, covering bank details, business partner,
 * amount, currency, user and the deposit that holds the cheque. The Canceled and Converted columns
 * store yes/no strings, which EhCancelado and EhPreDatado read by comparing them with the string
 * SimNaoClasse gives for SimNaoEnum.Sim. The members marked NotColumn (branch, bank ledger
 * account, deposit date, note) are not stored in the table and only travel with the object.
 */
using System;

namespace MeldeVel.Dominio.Sbo.DepositosCheque
{
    using MeldeVel.Dominio.Comum;
    using LinqToDB.Mapping;

    [Table(Name = "OCHH")]
    public class DepositoChequeSap
    {
        /// <summary>
        /// Marked as identity, so LinqToDB leaves this key out of inserts and the database assigns
        /// it.
        /// </summary>
        [Column("CheckKey", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column("CheckNum")]
        public int NumeroCheque { get; set; }

        [Column("BankCountr")]
        public string PaisBanco { get; set; }

        [Column("BankCode")]
        public string NumeroBanco { get; set; }

        [Column("Branch")]
        public string Agencia { get; set; }

        [Column("AcctNum")]
        public string Conta { get; set; }

        [Column("CashCheck")]
        public string ContaContabil { get; set; }

        [Column("CheckDate")]
        public DateTime Data { get; set; }

        [Column("Details")]
        public string Detalhes { get; set; }

        [Column("CardCode")]
        public string CodigoParceiro { get; set; }

        [Column("CardName")]
        public string NomeParceiro { get; set; }

        [Column("RcptDate")]
        public DateTime? DataRecido { get; set; }

        [Column("RcptNum")]
        public int CotasAReceberId { get; set; }

        [Column("CheckSum")]
        public decimal ValorCheque { get; set; }

        [Column("Canceled")]
        public string CanceladoId { get; set; }

        /// <summary>
        /// Plain string equality, so null or any value other than the Sim string counts as not
        /// cancelled; EhPreDatado below works the same way.
        /// </summary>
        public bool EhCancelado => CanceladoId == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim);

        [Column("Converted")]
        public string PreDatadoId { get; set; }

        public bool EhPreDatado => PreDatadoId == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim);

        [Column("DpstAbs")]
        public int? DeptId { get; set; }

        /// <summary>
        /// Unmapped alias over the nullable DpstAbs column: reading it while DeptId is null throws
        /// InvalidOperationException, so check DeptId first.
        /// </summary>
        [NotColumn]
        public int DepositoId
        {
            get => DeptId.Value;
            set => DeptId = value;
        }

        [Column("Currency")]
        public string Moeda { get; set; }

        [Column("UserID")]
        public int UsuarioId { get; set; }

        [NotColumn]
        public int FilialId { get; set; }

        [NotColumn]
        public string ContaContabilBanco { get; set; }

        [NotColumn]
        public DateTime DataDeposito { get; set; }

        [NotColumn]
        public string Observacao { get; set; }
    }
}
