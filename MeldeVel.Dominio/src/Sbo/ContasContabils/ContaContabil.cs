/*
 * Maps general ledger accounts from OACT, plus a small OACP row and a set of account type codes.
 * Stored Y/N text columns are exposed through boolean properties that read "Y" as true and write
 * "Y" or "N" back. Validity and frozen periods are checked against today's date.
 */
namespace MeldeVel.Dominio.Sbo.ContasContabils
{
    using System;
    using Comum;
    using LinqToDB.Mapping;

    [Table(Name = "OACT")]
    public class ContaContabilDoSap
    {
        [Column("AcctCode", IsPrimaryKey = true)]
        public string Codigo { get; set; }

        [Column("AcctName")]
        public string Nome { get; set; }

        [Column("Levels")]
        public int Nivel { get; set; }

        [Column("ActType")]
        public string Tipo { get; set; }

        [Column("ValidFor")]
        public string Ativo { get; set; }

        [Column("ValidFrom")]
        public DateTime? DataInicioAtivacao { get; set; }

        [Column("ValidTo")]
        public DateTime? DataFimAtivacao { get; set; }

        [Column("FrozenFor")]
        public string Inativo { get; set; }

        [Column("FrozenFrom")]
        public DateTime? DataInicioInativacao { get; set; }

        [Column("FrozenTo")]
        public DateTime? DataFimInativacao { get; set; }

        [Column("CurrTotal")]
        public double Saldo { get; set; }

        [Column("BPLId")]
        public int CodigoFilial { get; set; }

        [Column("VATRegNum")]
        public string CnpjFilial { get; set; }

        [Column("CfwRlvnt")]
        public string RelevanteNoFluxoDeCaixa { get; set; }

        /// <summary>
        /// True only when Ativo equals the Sim string from SimNaoClasse and today falls inside the
        /// window. A null start or end leaves that side open; the start date counts as valid and
        /// the end date does not. For example, ValidTo set to today gives false, while ValidTo set
        /// to tomorrow gives true. DateTime.Today has no time part, so a start later than midnight
        /// today is still treated as in the future.
        /// </summary>
        public bool EstaAtivo
        {
            get
            {
                return Ativo == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) &&
                        (DataInicioAtivacao == null || DataInicioAtivacao <= DateTime.Today) && (DataFimAtivacao == null || DataFimAtivacao > DateTime.Today);
            }
        }

        /// <summary>
        /// Follows the same rule as EstaAtivo for the frozen flag and dates. An account can
        /// therefore test active and inactive at once when both flags and both windows match.
        /// </summary>
        public bool EstaInativo
        {
            get
            {
                return Inativo == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) &&
                    (DataInicioInativacao == null || DataInicioInativacao <= DateTime.Today) &&
                    (DataFimInativacao == null || DataFimInativacao > DateTime.Today);

            }
        }

        [NotColumn]
        public bool EhReleventeFluxoCaixa
        {
            get
            {
                return RelevanteNoFluxoDeCaixa == "Y";
            }
        }

        [Column("LocManTran")]
        public string ContaControle { get; set; }

        /// <summary>
        /// Any stored text other than "Y", including null, reads as false; setting the property
        /// writes only "Y" or "N".
        /// </summary>
        [NotColumn]
        public bool EhContaControle
        {
            get
            {
                return ContaControle == "Y";
            }
            set
            {
                ContaControle = value ? "Y" : "N";
            }
        }

        [Column("Postable")]
        public string ContaTitulo { get; set; }

        [NotColumn]
        public bool EhContaTitulo
        {
            get
            {
                return ContaTitulo == "Y";
            }
            set
            {
                ContaTitulo = value ? "Y" : "N";
            }
        }

        [Column("Finanse")]
        public string ContaCaixa { get; set; }

        [NotColumn]
        public bool EhContaCaixa
        {
            get
            {
                return ContaCaixa == "Y";
            }
            set
            {
                ContaCaixa = value ? "Y" : "N";
            }
        }

        /// <summary>
        /// Reads the opposite of the stored flag: it is true when Ativo is "N", and setting it to
        /// true writes "N". A null Ativo reads false here and also false in EstaAtivo.
        /// </summary>
        [NotColumn]
        public bool ColunaAtiva
        {
            get
            {
                return Ativo == "N";
            }
            set
            {
                Ativo = value ? "N" : "Y";
            }
        }

    }

    [Table(Name = "OACP")]
    public class ContaDeteminacaoRazaoSap
    {
        [Column("AbsEntry", IsPrimaryKey = true)]
        public int Codigo { get; set; }

        [Column("PeriodCat")]
        public string Periodo { get; set; }

        [Column("LinkAct_1")]
        public string ContaRebimentoNacional { get; set; }

        [Column("LinkAct_2")]
        public string ContaRebimentoCheque { get; set; }
    }

    /// <summary>
    /// Single-letter account type codes kept as string constants rather than an enum.
    /// </summary>
    public class TipoDeContaContabilDoSap
    {
        public const string ContaReceitas = "I";
        public const string ContaDespesas = "E";
        public const string ContaOutros = "N";
    }
}
