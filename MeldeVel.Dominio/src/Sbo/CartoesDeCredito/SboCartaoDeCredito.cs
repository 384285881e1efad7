/*
 * Two plain records with no behavior: a card with its description and accounting account, and a
 * card payment method with a CartaoId and a Parcelado string.
 */
namespace MeldeVel.Dominio.Sbo.CartoesDeCredito
{
    public class SboCartaoDeCredito
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public string ContaContabil { get; set; }
    }

    public class SboMetodoPagamentoCartao
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public int CartaoId { get; set; }
        public string Parcelado { get; set; }
    }
}
