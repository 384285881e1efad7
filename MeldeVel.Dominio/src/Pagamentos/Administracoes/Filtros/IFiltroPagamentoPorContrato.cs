/*
 * Payment filter contract carrying a single int contract code as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorContrato : IFiltroPagamento
    {
        int CodigoDoContrato { get; set; }
    }
}
