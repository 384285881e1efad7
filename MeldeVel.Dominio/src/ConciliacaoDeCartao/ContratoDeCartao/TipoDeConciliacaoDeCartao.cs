/*
 * Numeric code with its description for a card conciliation type.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao
{
    public class TipoDeConciliacaoDeCartao
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
