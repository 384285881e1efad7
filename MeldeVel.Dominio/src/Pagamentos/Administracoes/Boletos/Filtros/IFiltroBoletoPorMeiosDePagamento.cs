/*
 * Boleto filter contract taking a list of int payment means, so several can be given at once.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorMeiosDePagamento : IFiltroBoleto
    {
        List<int> MeiosDePagamento { get; set; }
    }
}
