/*
 * Boleto filter contract carrying one int payment type as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorTipoPagamento : IFiltroBoleto
    {
        int TipoDePagamento { get; set; }
    }
}
