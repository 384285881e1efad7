/*
 * Payment filter contract taking a list of int payment means, so several can be given at once.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorMeiosDePagamento : IFiltroPagamento
    {
        List<int> MeiosDePagamento { get; set; }
    }
}
