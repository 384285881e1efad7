/*
 * Maps one link between an agreement (ConvenioCodigo) and a branch (FilialCodigo). When an
 * agreement is saved, the service requires exactly one of its links to have FilialPadrao set.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito
{
    [Table(Name = "IV_IB_ConvenioAdministracaoDeCreditoFilial")]
    public class ConvenioAdminCreditoFilial
    {
        [Column(Name = "Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column]
        public int ConvenioCodigo { get; set; }
        [Column]
        public int FilialCodigo { get; set; }
        [Column]
        public string EmpresaNome { get; set; }
        [Column]
        public bool FilialPadrao { get; set; }
    }
}
