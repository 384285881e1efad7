/*
 * Holds one operator capture type: an id, consolidator and operator codes, its own code and a
 * description.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeCaptura
{
    public class TipoDeCapturaDaOperadora
    {
        public int Id { get; set; }

        public string ConsolidadorCodigo { get; set; }

        public string OperadoraCodigo { get; set; }

        public string Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
