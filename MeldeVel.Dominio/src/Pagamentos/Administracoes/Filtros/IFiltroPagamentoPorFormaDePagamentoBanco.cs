/*
 * Payment filter contract carrying one int bank payment form code as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorFormaDePagamentoBanco : IFiltroPagamento
    {
        int FormaDePagamentoBanco { get; set; }
    }
}
