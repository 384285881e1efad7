/*
 * Holds one operator transaction type: an id, consolidator and operator codes, its own code and a
 * description, all settable.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeTransacao
{
    public class TipoDeTransacaoDaOperadora
    {
        public int Id { get; set; }
        
        public string ConsolidadorCodigo { get; set; }

        public string OperadoraCodigo { get; set; }

        public string Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
