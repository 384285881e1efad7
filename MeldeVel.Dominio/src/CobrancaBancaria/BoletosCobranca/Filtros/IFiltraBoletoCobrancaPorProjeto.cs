/*
 * Boleto filter contract with one project string as its criterion.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorProjeto : IFiltraBoletoCobranca
    {
        string Projeto { get; set; }
    }
}
