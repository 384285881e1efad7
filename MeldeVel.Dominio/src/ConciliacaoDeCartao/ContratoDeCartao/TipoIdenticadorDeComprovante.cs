/*
 * Numeric code with its description for a receipt identifier type.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao
{
    public class TipoIdenticadorDeComprovante
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
