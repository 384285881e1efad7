/*
 * Declares a lookup of one SboTransacaoBoleto by transaction number.
 */
namespace MeldeVel.Dominio.Sbo.TransacaoBoletos
{
    public interface ITodosOsSboTransacaoBoleto
    {
        SboTransacaoBoleto ObterPor(int numeroTrasacao);
    }
}
