/*
 * Analysis filter carrying one transaction account as a string, ContaTransacao.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorUmaContaTransacao : IFiltroAnaliseVisaoFluxo
    {
        string ContaTransacao { get; set; }
    }
}
