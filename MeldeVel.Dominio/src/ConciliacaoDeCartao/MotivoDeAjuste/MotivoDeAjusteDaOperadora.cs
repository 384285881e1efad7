/*
 * Holds one card operator's adjustment reason as plain text fields. The reconciliation service
 * finds records by OperadoraCodigo and Codigo and copies ContaContabil and
 * ContaContabilContraPartida onto reconciled movements.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste
{
    public class MotivoDeAjusteDaOperadora
    {
        public string Id { get; set; }
        public string ConsolidadorCodigo { get; set; }
        public string OperadoraCodigo { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string TipoDeAjuste { get; set; }
        public string ContaContabil { get; set; }
        public string ContaContabilNome { get; set; }
        public string ContaContabilContraPartida { get; set; }
        public string ContaContabilContraPartidaNome { get; set; }
        public string ContaContabilExterior { get; set; }
    }
}
