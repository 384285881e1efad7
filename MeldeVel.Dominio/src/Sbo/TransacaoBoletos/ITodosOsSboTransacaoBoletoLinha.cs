/*
 * Declares a lookup of one SboTransacaoBoletoLinha by boleto number.
 */
namespace MeldeVel.Dominio.Sbo.TransacaoBoletos
{
    public interface ITodosOsSboTransacaoBoletoLinha
    {
        SboTransacaoBoletoLinha ObterPor(int numeroBoleto);
    }
}
