/*
 * Payment filter contract carrying one int payment type as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorTipoPagamento : IFiltroPagamento
    {
        int TipoDePagamento { get; set; }
    }
}
