/*
 * Boleto filter contract carrying one int bank payment form code as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorFormaDePagamentoBanco : IFiltroBoleto
    {
        int FormaDePagamentoBanco { get; set; }
    }
}
