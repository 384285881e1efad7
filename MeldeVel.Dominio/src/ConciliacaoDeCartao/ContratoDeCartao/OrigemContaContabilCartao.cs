/*
 * Plain pair of a numeric code and a description, with no behaviour.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao
{
    public class OrigemContaContabilCartao
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
