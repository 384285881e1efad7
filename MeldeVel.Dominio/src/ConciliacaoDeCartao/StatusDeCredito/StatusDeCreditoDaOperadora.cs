/*
 * Holds one credit status entry of a card operator: an id, consolidator and operator codes, a code
 * and a description.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeCredito
{
    public class StatusDeCreditoDaOperadora
    {
        public int Id { get; set; }

        public string ConsolidadorCodigo { get; set; }

        public string OperadoraCodigo { get; set; }

        public string Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
