/*
 * Holds one line tying a boleto number to a transaction id and boleto id.
 */
namespace MeldeVel.Dominio.Sbo.TransacaoBoletos
{
    public class SboTransacaoBoletoLinha
    {
        public int NumeroBoleto { get; set; }

        public int TransacaoId { get; set; }

        public int BoletoId { get; set; }
    }
}
