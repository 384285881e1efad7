/*
 * Maps external reconciliation headers to table OMTH, keyed by match number and account code
 * together. Tipo and Linha are unmapped, so code must set them.
 */
using LinqToDB.Mapping;
using MeldeVel.Infra.Conciliacao;

namespace MeldeVel.Dominio.Sbo.ReconciliacoesExternas
{
    public class ReconciliacaoExternaLinhaSap
    {
        public string ContaContabil { get; set; }

        public string ParceiroCodigo { get; set; }

        public int SequenciaExtrato { get; set; }

        public int TransacaoId { get; set; }

        public int TransacaoLinhaId { get; set; }

        public string Referencia { get; set; }
    }

    [Table("OMTH")]
    public class ReconciliacaoExternaSap
    {
        [Column("MatchNum")]
        [PrimaryKey]
        public int ReconciliacaoId { get; set; }

        [Column("MthAcctCod")]
        [PrimaryKey]
        public string ContaContabil { get; set; }

        [NotColumn]
        public int Tipo { get; set; }
        /// <summary>
        /// Casts Tipo to the enum and back with no range check; for example, a Tipo of 7 reads as
        /// (TipoReconcilicaoExternaEnum)7 even if no member has that value.
        /// </summary>
        [NotColumn]
        public TipoReconcilicaoExternaEnum TipoEnum { get => (TipoReconcilicaoExternaEnum)Tipo; set => Tipo = (int) value; }

        [NotColumn]
        public ReconciliacaoExternaLinhaSap Linha { get; set; }
}
}
