/*
 * Maps one reason attached to a return occurrence, keeping the reason code, its description and
 * the resulting title status as an integer.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    [Table (Name = "IV_IB_AdministracaoDeCreditoRetornoOcorrenciaMotivo")]
    public class AdminCreditoRetornoOcorrenciaMotivo
    {
        [Column ("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column]
        public int OcorrenciaId { get; set; }

        [Column]
        public string Motivo { get; set; }

        [Column]
        public string Descricao { get; set; }

        [Column]
        public int StatusTitulo { get; set; }

        /// <summary>
        /// Enum view over StatusTitulo; casting in both directions does no validation.
        /// </summary>
        [NotColumn]
        public AdminCreditoStatusEnum StatusTituloEnum { get => (AdminCreditoStatusEnum)StatusTitulo; set => StatusTitulo = (int)value; }
    }
}
