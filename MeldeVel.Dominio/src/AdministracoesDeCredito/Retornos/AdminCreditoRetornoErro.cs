/*
 * Maps one error row of return processing to its table, with the title status stored as an
 * integer.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    [Table (Name = "IV_IB_AdministracaoDeCreditoRetornoErro")]
    public class AdminCreditoRetornoErro
    {
        [Column ("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column]
        public int OcorrenciaId { get; set; }

        [Column]
        public string ErroCodigo { get; set; }

        [Column]
        public string Descricao { get; set; }

        [Column]
        public int StatusTitulo { get; set; }

        /// <summary>
        /// Typed view over StatusTitulo. The plain casts in both directions accept any integer,
        /// named or not.
        /// </summary>
        [NotColumn]
        public AdminCreditoStatusEnum StatusTituloEnum { get => (AdminCreditoStatusEnum)StatusTitulo; set => StatusTitulo = (int)value; }
    }
}
