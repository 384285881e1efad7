/*
 * Boleto filter contract carrying a single int contract code as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorContrato : IFiltroBoleto
    {
        int CodigoDoContrato { get; set; }
    }
}
