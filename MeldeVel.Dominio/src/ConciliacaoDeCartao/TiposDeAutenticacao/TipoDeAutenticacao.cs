/*
 * Pairs a numeric authentication type code with its description.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.TiposDeAutenticacao
{
    public class TipoDeAutenticacao
    {
        public int Codigo { get; set; }
        
        public string Descricao { get; set; }
    }
}
