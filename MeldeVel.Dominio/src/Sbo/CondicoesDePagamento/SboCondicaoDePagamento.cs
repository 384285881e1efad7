/*
 * Plain holder for a payment term's code, description, discount and interest rates and installment
 * count, with no mapping attributes.
 */
namespace MeldeVel.Dominio.Sbo.CondicoesDePagamento
{
    public class SboCondicaoDePagamento
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public decimal PercentualDesconto { get; set; }
        public decimal PercentualJuros { get; set; }
        public int NumeroPrestacao { get; set; }
        public string CodigoDesconto { get; set; }
    }
}
