/*
 * Adds an instalment filter with two flags, one for instalments with a linked payment and one for
 * those without.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Parcelas.Filtros
{
    public interface IFiltroPorPagamentoVinculado : IFiltroDaParcela
    {
        bool ComPagamentoVinculado { get; set; }
        bool SemPagamentoVinculado { get; set; }
    }
}
