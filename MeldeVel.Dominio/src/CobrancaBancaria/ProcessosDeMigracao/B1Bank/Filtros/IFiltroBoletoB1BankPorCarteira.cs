/*
 * Adds a single CarteiraCodigo string to the B1Bank boleto filter contract.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public interface IFiltroBoletoB1BankPorCarteira : IFiltroBoletoB1Bank
    {
        string CarteiraCodigo { get; set; }
    }
}
