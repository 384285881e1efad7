/*
 * Maps VisaoFluxo and its child selection records to database tables through LinqToDB attributes.
 * VisaoFluxo holds the scalar settings and the boolean filter flags as columns. Each flag's
 * selections live in a separate child table, whose rows point back to the parent through
 * VisaoFluxoId. The child lists on VisaoFluxo are marked NotColumn, so they are not read or
 * written with the parent row, and the constructor starts each one as an empty list. The
 * enum-typed properties are unmapped views over int columns, so only the integer code is stored.
 */
#region Imports

using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

using TipoAnalise = MeldeVel.Dominio.AnalisesFinanceiras.Enums.TipoAnaliseFluxoFinanceiroEnum;
using TipoFluxo = MeldeVel.Dominio.AnalisesFinanceiras.Enums.TipoFluxoFinanceiroEnum;
using TipoIntervalo = MeldeVel.Dominio.AnalisesFinanceiras.Enums.TipoIntervaloFluxoFinanceiroEnum;

#endregion Imports

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    /// <summary>
    /// Only properties marked Column are read and written for IV_IB_VisaoFluxo. The NotColumn enum
    /// wrappers and lists exist only in memory.
    /// </summary>
    [Table("IV_IB_VisaoFluxo")]
    public class VisaoFluxo
    {
        #region Construtores

        /// <summary>
        /// Every child list starts empty rather than null. The validator's Any() checks depend on
        /// this, and callers can add items without a null check.
        /// </summary>
        public VisaoFluxo()
        {
            Filiais = new List<VisaoFluxoFilial>();

            Agrupamentos = new List<VisaoFluxoAgrupamento>();

            Usuarios = new List<VisaoFluxoUsuario>();

            ContasCaixa = new List<VisaoFluxoContaCaixa>();

            CategoriasFinanceira = new List<VisaoFluxoCategoriaFinanceira>();

            ItemsFluxo = new List<VisaoFluxoItemFluxo>();

            StatusBoleto = new List<VisaoFluxoStatusBoleto>();

            SituacoesBoleto = new List<VisaoFluxoSituacaoBoleto>();

            Projetos = new List<VisaoFluxoProjeto>();

            ContasParaDesconsiderar = new List<VisaoFluxoContasParaDesconsiderar>();

            TipoDeDocumentos = new List<VisaoFluxoTipoDeDocumento>();
        }

        #endregion Construtores

        #region Colunas/Propriedades

        /// <summary>
        /// IsIdentity marks Id as generated by the database on insert. Every child table below uses
        /// the same key layout.
        /// </summary>
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public string Descricao { get; set; }

        [Column]
        public bool Inativo { get; set; }

        [Column]
        public int TipoAnalise { get; set; }

        /// <summary>
        /// This is an unmapped view over the TipoAnalise column: reading casts the stored int, and
        /// writing stores the enum's int value. A stored code with no matching member comes back as
        /// an undefined enum value, not an error.
        /// </summary>
        [NotColumn]
        public TipoAnalise TipoAnaliseEnum
        {
            get => (TipoAnalise)TipoAnalise;
            set => TipoAnalise = (int)value;
        }

        [Column]
        public int TipoIntervalo { get; set; }

        [NotColumn]
        public TipoIntervalo TipoIntervaloEnum
        {
            get => (TipoIntervalo)TipoIntervalo;
            set => TipoIntervalo = (int)value;
        }

        [Column]
        public DateTime PeriodoInicio { get; set; }

        [Column]
        public DateTime PeriodoFinal { get; set; }

        [Column]
        public int TipoFluxo { get; set; }

        [NotColumn]
        public TipoFluxo TipoFluxoEnum
        {
            get => (TipoFluxo)TipoFluxo;
            set => TipoFluxo = (int)value;
        }

        [Column]
        public int TipoMovimentoFluxo { get; set; }

        [NotColumn]
        public Enums.TipoMovimentoFluxoFinanceiroEnum TipoMovimentoFluxoEnum
        {
            get => (Enums.TipoMovimentoFluxoFinanceiroEnum)TipoMovimentoFluxo;
            set => TipoMovimentoFluxo = (int)value;
        }

        /// <summary>
        /// The flag works as a pair with Filiais. When FiltraFilial is true, the validator requires
        /// at least one Filiais entry, but only if the company has multiple branches enabled.
        /// </summary>
        [Column]
        public bool FiltraFilial { get; set; }

        [NotColumn]
        public List<VisaoFluxoFilial> Filiais { get; set; }

        /// <summary>
        /// This is stored as an int rather than a bool and exposed through ConsideraContaCaixaEnum.
        /// The validator rejects 0.
        /// </summary>
        [Column]
        public int ConsideraContaCaixa { get; set; }

        [NotColumn]
        public Enums.ConsiderarContaCaixaFluxoFinanceiroEnum ConsideraContaCaixaEnum
        {
            get => (Enums.ConsiderarContaCaixaFluxoFinanceiroEnum)ConsideraContaCaixa;
            set => ConsideraContaCaixa = (int)value;
        }

        /// <summary>
        /// Each flag from here to FiltrarPorTipoDeDocumento pairs, in the same order, with one
        /// NotColumn list below. The validator fails any flag set to true whose list is empty.
        /// </summary>
        [Column]
        public bool AgrupaFluxoPor { get; set; }

        [Column]
        public bool RestringirUsuario { get; set; }

        [Column]
        public bool FiltrarPorContaCaixa { get; set; }

        [Column]
        public bool FiltrarPorCategoriaFinanceira { get; set; }

        [Column]
        public bool FiltrarPorItensFluxoDeCaixa { get; set; }

        [Column]
        public bool FiltrarPorStatusDoBoleto { get; set; }

        [Column]
        public bool FiltrarPorSituacaoBoleto { get; set; }

        [Column]
        public bool FiltrarPorProjeto { get; set; }

        [Column]
        public bool FiltrarPorContasParaDesconsiderar { get; set; }

        [Column]
        public bool FiltrarPorTipoDeDocumento { get; set; }

        /// <summary>
        /// These lists are not mapped, so LinqToDB leaves them out of reads and writes of this
        /// table. Their rows are stored in the child tables, keyed by VisaoFluxoId.
        /// </summary>
        [NotColumn]
        public List<VisaoFluxoAgrupamento> Agrupamentos { get; set; }

        [NotColumn]
        public List<VisaoFluxoUsuario> Usuarios { get; set; }

        [NotColumn]
        public List<VisaoFluxoContaCaixa> ContasCaixa { get; set; }

        [NotColumn]
        public List<VisaoFluxoCategoriaFinanceira> CategoriasFinanceira { get; set; }

        [NotColumn]
        public List<VisaoFluxoItemFluxo> ItemsFluxo { get; set; }

        [NotColumn]
        public List<VisaoFluxoStatusBoleto> StatusBoleto { get; set; }

        [NotColumn]
        public List<VisaoFluxoSituacaoBoleto> SituacoesBoleto { get; set; }

        [NotColumn]
        public List<VisaoFluxoProjeto> Projetos { get; set; }

        [NotColumn]
        public List<VisaoFluxoContasParaDesconsiderar> ContasParaDesconsiderar { get; set; }

        [NotColumn]
        public List<VisaoFluxoTipoDeDocumento> TipoDeDocumentos { get; set; }

        [Column]
        public bool SuprimirNivelConta { get; set; }

        #endregion Colunas/Propriedades
    }

    [Table("IV_IB_VisaoFluxoAgrupamento")]
    public class VisaoFluxoAgrupamento
    {
        /// <summary>
        /// Child rows get their own identity key. VisaoFluxoId, the next property, links each row
        /// to its parent and must hold the parent's Id, which exists only after the parent is
        /// inserted.
        /// </summary>
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        [Column]
        public int TipoAgrupamento { get; set; }

        [Column]
        public int Ordem { get; set; }

        [Column]
        public int CorDoFundo { get; set; }
    }

    [Table("IV_IB_VisaoFluxoCategoriaFinanceira")]
    public class VisaoFluxoCategoriaFinanceira
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        /// <summary>
        /// CategoriaId is a string key, unlike the int keys used by the branch and flow-item rows.
        /// </summary>
        [Column]
        public string CategoriaId { get; set; }

        [Column]
        public string CategoriaNome { get; set; }
    }

    [Table("IV_IB_VisaoFluxoContaCaixa")]
    public class VisaoFluxoContaCaixa
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        [Column]
        public string ContaContabil { get; set; }

        [Column]
        public string ContaContabilNome { get; set; }

        /// <summary>
        /// SaldoConta is NotColumn, so it is never stored or loaded with the row and stays 0 until
        /// code sets it.
        /// </summary>
        [NotColumn]
        public decimal SaldoConta { get; set; }
    }

    /// <summary>
    /// This has the same shape as VisaoFluxoContaCaixa without the balance. Its rows list the
    /// accounts for the ContasParaDesconsiderar filter.
    /// </summary>
    [Table("IV_IB_VisaoFluxoContasParaDesconsiderar")]
    public class VisaoFluxoContasParaDesconsiderar
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        [Column]
        public string ContaContabil { get; set; }

        [Column]
        public string ContaContabilNome { get; set; }
    }

    [Table("IV_IB_VisaoFluxoFilial")]
    public class VisaoFluxoFilial
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        [Column]
        public int FilialId { get; set; }

        [Column]
        public string FilialNome { get; set; }
    }

    [Table("IV_IB_VisaoFluxoItemFluxo")]
    public class VisaoFluxoItemFluxo
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        [Column]
        public int ItemFluxoId { get; set; }

        [Column]
        public string ItemFluxoNome { get; set; }
    }

    [Table("IV_IB_VisaoFluxoProjeto")]
    public class VisaoFluxoProjeto
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        [Column]
        public string Projeto { get; set; }

        [Column]
        public string ProjetoNome { get; set; }
    }

    /// <summary>
    /// Only the selected code is kept, in SituacaoId; there is no descriptive text column.
    /// </summary>
    [Table("IV_IB_VisaoFluxoSituacaoBoleto")]
    public class VisaoFluxoSituacaoBoleto
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        [Column]
        public int SituacaoId { get; set; }
    }

    [Table("IV_IB_VisaoFluxoStatusBoleto")]
    public class VisaoFluxoStatusBoleto
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        [Column]
        public int StatusId { get; set; }
    }

    /// <summary>
    /// VisaoFluxoId is declared last here, but mapping is by name, so the order has no effect. It
    /// still links each row to its parent VisaoFluxo.
    /// </summary>
    [Table("IV_IB_VisaoFluxoTipoDeDocumento")]
    public class VisaoFluxoTipoDeDocumento
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int TipoDocumento { get; set; }

        [Column]
        public string Descricao { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }
    }

    /// <summary>
    /// Usuario is stored as a string, so the RestringirUsuario selection keeps text rather than a
    /// numeric key.
    /// </summary>
    [Table("IV_IB_VisaoFluxoUsuario")]
    public class VisaoFluxoUsuario
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public int VisaoFluxoId { get; set; }

        [Column]
        public string Usuario { get; set; }
    }
}
