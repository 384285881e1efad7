/*
 * Numeric code with its description for a card contract status.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao
{
    public class StatusDoContratoDeCartao
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
