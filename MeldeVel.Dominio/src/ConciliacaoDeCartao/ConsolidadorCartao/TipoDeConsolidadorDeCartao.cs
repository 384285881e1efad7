/*
 * Code and description pair for a consolidator type.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao
{
    public class TipoDeConsolidadorDeCartao
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
